using System.Reflection;

// Application.ProductName and ProductVersion, shown in the About dialog, are read from these
// attributes.
[assembly: AssemblyTitle("Communicator Custom States")]
[assembly: AssemblyProduct("Communicator Custom States")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
