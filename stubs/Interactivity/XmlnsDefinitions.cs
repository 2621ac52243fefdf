// Stand-in for System.Windows.Interactivity (not served by NuGet): the XAML schema of the interactivity library.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]
