// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Printing), which NuGet does not serve.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraReports;

namespace DevExpress.Xpf.Printing
{
    /// <summary>Print previews: the report's pages laid out and shown as their text, one page below another, in a window over the owner's.</summary>
    public static class PrintHelper
    {
        public static void ShowRibbonPrintPreview(FrameworkElement owner, IReport report)
        {
            report.CreateDocument();
            var strony = new StackPanel();
            foreach (DevExpress.XtraPrinting.Page strona in report.Pages)
            {
                string tekst = string.Join("\n", strona.Teksty.OrderBy(t => t.Y).ThenBy(t => t.X).SelectMany(t => t.Linie));
                strony.Children.Add(new Border { BorderThickness = new Thickness(1), BorderBrush = System.Windows.Media.Brushes.Gray, Margin = new Thickness(10), Padding = new Thickness(20), Child = new TextBlock { Text = tekst } });
            }
            var okno = new Window { Title = "Podgląd wydruku", Width = 900, Height = 700, Content = new ScrollViewer { Content = strony } };
            okno.Owner = owner != null ? Window.GetWindow(owner) : null;
            okno.ShowDialog();
        }
    }
}
