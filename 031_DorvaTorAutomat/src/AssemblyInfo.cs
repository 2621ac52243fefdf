using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows;

[assembly: AssemblyTitle("DorvaTor.Automat")]

[assembly: AssemblyProduct("DorvaTor.Automat")]
[assembly: AssemblyCopyright("Copyright © 2014")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: NeutralResourcesLanguage("en")]


[assembly: ComVisible(false)]

[assembly: ThemeInfo(
    ResourceDictionaryLocation.None, //where theme specific resource dictionaries are located
                               //(used if a resource is not found in the page, 
                               // or application resource dictionaries)
    ResourceDictionaryLocation.SourceAssembly //where the generic resource dictionary is located
                                             //(used if a resource is not found in the page, 
                                             // app, or any theme specific resource dictionaries)
)]

[assembly: AssemblyVersion("24.8.1.0")]
