using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("LoanCenter")]
[assembly: AssemblyProduct("LoanCenter")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("LoanCenter.Tests")]
