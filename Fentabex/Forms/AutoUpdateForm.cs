/*
 * Downloads the newest release as a zip archive, unpacks it into a fixed temp folder and hands the
 * copy step to an Update.vbs script in the application folder, showing progress in a small dialog.
 * Loading the form queues DownloadAndUpdate on a thread-pool thread, which starts an asynchronous
 * WebClient download. DownloadFileCompleted then runs extraction and the script launch in that
 * order. The wc, downloadTemp and extractTemp fields carry state between these steps, and all
 * control updates are marshalled back through FormUtil.InvokeAsGuiThread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;
using Common.Util;
using Ionic.Zip;

namespace Fentabex.Forms
{
  public class AutoUpdateForm : Form
  {
    /// <summary>
    /// Holds the active download client only while a transfer is running; it is reset to null on
    /// completion so the cancel button has nothing left to cancel.
    /// </summary>
    WebClient wc;
    string downloadTemp;
    string extractTemp;

    private IContainer components;
    private Button buttonCancel;
    private ProgressBarEx progressBarEx1;
    private Label label1;

    public AutoUpdateForm()
    {
      if (!DesignMode)
      {
        ThreadUtil.CheckIfRunAsGuiThread();
      }

      InitializeComponent();

      // Clears the placeholder 50 and "50/100" that InitializeComponent puts on the bar for the
      // designer.
      progressBarEx1.Value = 0;
      progressBarEx1.Text = "";
    }

    private void AutoUpdateForm_Load (object sender, EventArgs e)
    {
      // Runs the version lookup and download setup off the GUI thread, so the dialog can appear
      // and respond while they run.
      System.Threading.ThreadPool.QueueUserWorkItem(DownloadAndUpdate);
    }

    void DownloadAndUpdate (object o)
    {
      ThreadUtil.MarkThread("DownloadAndUpdate");

      extractTemp = Path.Combine(Path.GetTempPath(), "Fentabex.NewVersion");

      var newestVersion = NewVersionChecker.GetNewestVersion();
      var downloadUrl = "http://updates.example/dl/Fentabex" + newestVersion + ".zip";
      downloadUrl = downloadUrl.Replace(".0.zip", ".zip"); // ver4.3.0.0は.0不要

      // Keeps the name after the last slash, so the archive is saved as, for example,
      // Fentabex4.3.0.zip in the temp folder, and any earlier copy is deleted first.
      downloadTemp = Path.Combine(Path.GetTempPath(), downloadUrl.Substring(downloadUrl.LastIndexOf("/") + 1));
      if (File.Exists(downloadTemp))
      {
        Log.Debug("以前にダウンロードしたファイルを削除します。" + downloadTemp);
        FileUtil.Delete(downloadTemp);
      }

      // Only errors thrown while starting the download are caught here; errors during the transfer
      // reach DownloadFileCompleted through e.Error.
      try
      {
        FormUtil.InvokeAsGuiThread(this, () => label1.Text = "最新版をダウンロードしています。");

        wc = new WebClient();
        wc.DownloadProgressChanged += DownloadProgressChanged;
        wc.DownloadFileCompleted += DownloadFileCompleted;
        wc.DownloadFileAsync(new Uri(downloadUrl), downloadTemp);
      }
      catch (Exception ex)
      {
        Log.Error("ダウンロードに失敗しました。", ex);
      }
    }

    void DownloadProgressChanged (object sender, DownloadProgressChangedEventArgs e)
    {
      // The cast applies before the division, so byte counts become whole kilobytes, for example
      // 3145728 bytes gives 3072. Both values are read before marshalling so the GUI lambda uses
      // fixed numbers.
      var max = (int)e.TotalBytesToReceive / 1024;
      var cur = (int)e.BytesReceived / 1024;
      FormUtil.InvokeAsGuiThread(this, () =>
      {
        progressBarEx1.Maximum = max;
        progressBarEx1.Value = cur;
        progressBarEx1.Text = cur + "KB/" + max + "KB";
      });
    }

    /// <summary>
    /// CancelAsync makes WebClient raise DownloadFileCompleted with Cancelled set, and that handler
    /// closes the form.
    /// </summary>
    private void buttonCancel_Click (object sender, EventArgs e)
    {
      try
      {
        if (wc != null)
          wc.CancelAsync();
      }
      catch { }
    }

    void DownloadFileCompleted (object sender, AsyncCompletedEventArgs e)
    {
      // Moves the client into a local and clears the field before disposing it, so a later cancel
      // click sees null.
      var client = wc;
      wc = null;
      if (client != null)
        client.Dispose();

      // Each outcome ends by closing the form. Cancellation and download errors return early, and
      // a failed extraction also skips UpdateFiles.
      if (e.Cancelled)
      {
        Log.Info("ダウンロードをキャンセルしました。");
        FormUtil.InvokeAsGuiThread(this, () => Close());
        return;
      }

      if (e.Error != null)
      {
        Log.Error("ファイルのダウンロードでエラーが発生しました。", e.Error);
        AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "お知らせ", "ファイルのダウンロードでエラーが発生しました。", e.Error.Message);
        FormUtil.InvokeAsGuiThread(this, () => Close());
        return;
      }

      Log.Info("ダウンロードが完了しました。" + downloadTemp);

      try
      {
        ExtractFiles();
      }
      catch (Exception ex)
      {
        Log.Error("ダウンロードしたファイルを解凍できませんでした。", ex);
        AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "お知らせ", "ダウンロードしたファイルを解凍できませんでした。", ex.Message);
        FormUtil.InvokeAsGuiThread(this, () => Close());
        return;
      }

      try
      {
        UpdateFiles();
      }
      catch (Exception ex)
      {
        Log.Error("ファイルの更新に失敗しました。", ex);
        AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "お知らせ", "ファイルの更新に失敗しました。", ex.Message);
        FormUtil.InvokeAsGuiThread(this, () => Close());
        return;
      }

      FormUtil.InvokeAsGuiThread(this, () => Close());
    }

    void ExtractFiles ()
    {
      extractTemp = Path.Combine(Path.GetTempPath(), "Fentabex.NewVersion");
      if (Directory.Exists(extractTemp))
      {
        Log.Debug("以前のフォルダを削除します。" + extractTemp);
        Directory.Delete(extractTemp, true);
      }

      FormUtil.InvokeAsGuiThread(this, () => label1.Text = "ファイルを展開しています。");

      var options = new ReadOptions();
      // Entry names in the archive are decoded as Shift-JIS.
      options.Encoding = Encoding.GetEncoding("Shift-JIS");

      using (ZipFile zip = ZipFile.Read(downloadTemp, options))
      {
        zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
        zip.ExtractAll(extractTemp);
        Log.Info("ファイルを解凍しました。" + extractTemp);
      }

      // Reached only after a successful extraction, so the downloaded archive remains if unpacking
      // fails.
      File.Delete(downloadTemp);
    }

    void UpdateFiles ()
    {
      FormUtil.InvokeAsGuiThread(this, () => label1.Text = "ファイルを更新しています。");

      // Each path is quoted so folders with spaces arrive as single script arguments, for example
      // "<temp>\Fentabex.NewVersion\*" and "<app>\". The script is started and not waited on, and
      // the form closes right after.
      var wscript = "\"" + Program.ApplicationFolder + "\\Update.vbs\"";
      var sourceFolder = "\"" + extractTemp + "\\*\"";
      var destinationFolder = "\"" + Program.ApplicationFolder + "\\\"";
      var args = sourceFolder + " " + destinationFolder;
      System.Diagnostics.Process.Start(wscript, args);
    }

    protected override void Dispose (bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The Load handler wired at the end is what starts the whole update sequence.
    /// </summary>
    private void InitializeComponent ()
    {
      buttonCancel = new Button();
      progressBarEx1 = new ProgressBarEx();
      label1 = new Label();
      SuspendLayout();
      //
      // buttonCancel
      //
      buttonCancel.Location = new Point(104, 83);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new Size(75, 23);
      buttonCancel.TabIndex = 1;
      buttonCancel.Text = "キャンセル";
      buttonCancel.UseVisualStyleBackColor = true;
      buttonCancel.Click += new EventHandler(buttonCancel_Click);
      //
      // progressBarEx1
      //
      progressBarEx1.ColorBackGround = Color.White;
      progressBarEx1.ColorBarBorder = Color.FromArgb(170, 240, 170);
      progressBarEx1.ColorBarCenter = Color.FromArgb(10, 150, 10);
      progressBarEx1.ColorText = Color.Black;
      progressBarEx1.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      progressBarEx1.GradientStyle = ProgressBarEx.GradientMode.VerticalCenter;
      progressBarEx1.Location = new Point(30, 49);
      progressBarEx1.Margin = new Padding(0);
      progressBarEx1.Maximum = 100;
      progressBarEx1.Minimum = 0;
      progressBarEx1.Name = "progressBarEx1";
      progressBarEx1.Size = new Size(223, 21);
      progressBarEx1.SteepDistance = ((byte)(0));
      progressBarEx1.SteepWidth = ((byte)(1));
      progressBarEx1.TabIndex = 2;
      progressBarEx1.Text = "50/100";
      progressBarEx1.TextShadow = true;
      progressBarEx1.TextShadowAlpha = ((byte)(0));
      progressBarEx1.Value = 50;
      //
      // label1
      //
      label1.Location = new Point(30, 15);
      label1.Name = "label1";
      label1.Size = new Size(223, 23);
      label1.TabIndex = 3;
      label1.Text = "label1";
      //
      // AutoUpdateForm
      //
      AutoScaleDimensions = new SizeF(6F, 12F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(284, 118);
      Controls.Add(label1);
      Controls.Add(progressBarEx1);
      Controls.Add(buttonCancel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "AutoUpdateForm";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "自動更新";
      Load += new EventHandler(AutoUpdateForm_Load);
      ResumeLayout(false);
    }
  }
}
