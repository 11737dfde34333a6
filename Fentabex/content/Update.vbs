' Update.vbs: installs a downloaded new version of Fentabex. AutoUpdateForm starts it after it has
' unzipped the update package, as
'   Update.vbs "<temp>\Fentabex.NewVersion\*" "<program folder>\"
' It waits until Fentabex.exe has exited (the program keeps running after the update window closes,
' and its files cannot be replaced while it runs), copies the unzipped files and folders over the
' program folder and starts the program again from there.
Option Explicit

Dim fso, shell, source, destination, sourceFolder

Set fso = CreateObject("Scripting.FileSystemObject")
Set shell = CreateObject("WScript.Shell")

' The arguments come quoted; any quote left in them is dropped.
source = Replace(WScript.Arguments(0), """", "")
destination = Replace(WScript.Arguments(1), """", "")
If Right(destination, 1) <> "\" Then destination = destination & "\"

If IsRunning() Then
    MsgBox "Fentabex will be updated when it exits. Please exit Fentabex now." & vbCrLf & _
        "It starts again with the new version.", vbInformation, "Fentabex"
    Do While IsRunning()
        WScript.Sleep 1000
    Loop
End If

' source is "<folder>\*": CopyFile copies the files in the folder, CopyFolder its subfolders.
Set sourceFolder = fso.GetFolder(fso.GetParentFolderName(source))
If sourceFolder.Files.Count > 0 Then fso.CopyFile source, destination, True
If sourceFolder.SubFolders.Count > 0 Then fso.CopyFolder source, destination, True

' The program reads its icons and templates from its working folder.
shell.CurrentDirectory = destination
shell.Run """" & destination & "Fentabex.exe""", 1, False

' Whether a Fentabex.exe process is running.
Function IsRunning()
    Dim wmi
    Set wmi = GetObject("winmgmts:{impersonationLevel=impersonate}!\\.\root\cimv2")
    IsRunning = wmi.ExecQuery("SELECT * FROM Win32_Process WHERE Name = 'Fentabex.exe'").Count > 0
End Function
