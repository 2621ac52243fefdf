using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DorvaTor.View.COMMON
{
    /// <summary>
    /// A window section's caption: TekstOkna in bold above the part it names.
    /// </summary>
    public class OkiennyNagłówek : UserControl
    {
        public static readonly DependencyProperty TekstOknaProperty =
            DependencyProperty.Register(nameof(TekstOkna), typeof(string), typeof(OkiennyNagłówek), new PropertyMetadata(string.Empty));

        public string TekstOkna
        {
            get { return (string)GetValue(TekstOknaProperty); }
            set { SetValue(TekstOknaProperty, value); }
        }

        public OkiennyNagłówek()
        {
            TextBlock tekst = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(2) };
            // The binding's source is the control itself, not its DataContext, so the caption
            // follows TekstOkna whichever view model the header sits under.
            tekst.SetBinding(TextBlock.TextProperty, new Binding(nameof(TekstOkna)) { Source = this });
            Content = tekst;
        }
    }
}
