// Stand-in for Outlook's interop assembly "Microsoft.Office.Interop.Outlook" (version 14.0.0.0), which
// these machines lack with Outlook itself. Unsigned: Mono loads it for the strong name the program asks for.
using System.Reflection;

[assembly: AssemblyTitle("Microsoft.Office.Interop.Outlook")]
[assembly: AssemblyVersion("14.0.0.0")]
