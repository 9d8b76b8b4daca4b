using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Resources;

[assembly:AssemblyVersion("1.0.0.1")]
[assembly:InternalsVisibleTo("joinpointMS.Tests")]
