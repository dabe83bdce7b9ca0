using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly:AssemblyTitle("DVR_Portal_2-1")]
[assembly:AssemblyDescription("")]
[assembly:AssemblyConfiguration("")]
[assembly:AssemblyCompany("Basler Electric")]
[assembly:AssemblyProduct("DVR_Portal_2-1")]
[assembly:AssemblyCopyright("Copyright © 2017")]
[assembly:AssemblyTrademark("")]
[assembly:AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly:ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly:Guid("d542a77b-fc04-490d-bfa8-7724b35a6c21")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly:AssemblyVersion("2.1.4.0")]
[assembly:AssemblyFileVersion("2.1.4.0")]
