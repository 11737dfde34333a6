// Stand-in for Microsoft Office's shared interop assembly "Office" (version 14.0.0.0), which these
// machines lack. Fentabex.exe loads it by name before it uses Outlook sync, only to learn that Office
// is there; nothing uses its types, so it declares none. Unsigned: Mono loads it for the strong name.
using System.Reflection;

[assembly: AssemblyTitle("Office")]
[assembly: AssemblyVersion("14.0.0.0")]
