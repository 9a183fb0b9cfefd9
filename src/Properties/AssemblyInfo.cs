using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("MELNOZO")]
[assembly: AssemblyProduct("MELNOZO")]
[assembly: InternalsVisibleTo("MELNOZO.Tests")]
