using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("ValvaLin")]
[assembly: AssemblyDescription("GarneRo Outlook add-in")]
[assembly: AssemblyProduct("ValvaLin")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("ValvaLin.Tests")]
