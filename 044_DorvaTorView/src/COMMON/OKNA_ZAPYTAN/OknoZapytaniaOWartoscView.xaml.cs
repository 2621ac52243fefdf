using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public partial class OknoZapytaniaOWartoscView : UserControl
    {
        public OknoZapytaniaOWartoscView()
        {
            InitializeComponent();
            TxtWartosc.Focus();
        }

        /// <summary>
        /// Enter works as a save shortcut unless the view model's AkceptujEnter is off. The cast
        /// assumes DataContext is an OknoZapytaniaOWartoscViewModel and throws if it is anything
        /// else.
        /// </summary>
        private void TxtWartosc_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                OknoZapytaniaOWartoscViewModel otx = (OknoZapytaniaOWartoscViewModel)DataContext;

                if (otx.AkceptujEnter && otx.CanZapiszExecute(null))
                {
                    otx.ZapiszExecute(null);
                }

                // Focus returns to the box either way. Non-blank text is also fully selected, so
                // the next keystroke replaces it.
                if (string.IsNullOrWhiteSpace(TxtWartosc.Text))
                {
                    TxtWartosc.Focus();
                }
                else
                {
                    TxtWartosc.Focus();
                    TxtWartosc.SelectAll();
                }

            }
        }

    }
}
