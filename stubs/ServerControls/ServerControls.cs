// Stand-in for ServerControls.dll, the product's web controls. No code here calls them, but
// compiled C# applets reference <ServerApplication.Path>/bin/ServerControls.dll and mcs refuses a
// missing reference, so this builds an assembly of that name with no members.
[assembly: System.Reflection.AssemblyDescription("Stand-in for the product's web controls (ServerControls.dll): an empty assembly with no members, so that applets referencing bin/ServerControls.dll compile.")]
