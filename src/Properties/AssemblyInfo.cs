using System.Reflection;
using System.Runtime.InteropServices;

// General information about the assembly. Application.ProductName and ProductVersion, shown in the
// About dialog, are read from these attributes.
[assembly: AssemblyTitle("Communicator Custom States")]
[assembly: AssemblyDescription("Edits the custom presence states of the messaging client")]
[assembly: AssemblyProduct("Communicator Custom States")]
[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
