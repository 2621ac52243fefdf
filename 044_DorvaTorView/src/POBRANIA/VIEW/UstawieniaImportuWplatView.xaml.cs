/*
 * Shows live previews of a fixed sample amount and of the current date and time, formatted with
 * the culture names and date format typed into the text boxes. Any exception from building a
 * culture or formatting a value is written into the preview instead, so invalid input never
 * escapes the handler.
 */
using DevExpress.Xpf.Editors;
using System;
using System.Globalization;
using System.Windows.Controls;

namespace DorvaTor.View.POBRANIA.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaImportuWplatView.xaml
    /// </summary>
    public partial class UstawieniaImportuWplatView : UserControl
    {
        public UstawieniaImportuWplatView()
        {
            InitializeComponent();
        }

        private void TxtKwota_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The same sample value is used for every preview: with "pl-PL" it appears as 5645,98,
            // and with "en-US" as 5645.98, since the general format adds no group separators.
            var decimalRawCultyre = 5645.98M;
            try
            {
                var decimalProccessedCulture = new CultureInfo(txtKwota.Text);
                tbKwota.Text = decimalRawCultyre.ToString(decimalProccessedCulture);
            }
            catch (Exception ex)
            {
                tbKwota.Text = ex.Message;
            }
        }

        private void TxtkulturaDaty_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            var currentDateTime = DateTime.Now;
            try
            {
                // Both the culture name and the format string come from user input, so either one
                // can throw and show its message.
                var dateFormatCultyre = new CultureInfo((txtkulturaDaty.Text));
                tbData.Text = currentDateTime.ToString(txtFormatDaty.Text, dateFormatCultyre);
            }
            catch (Exception ex)
            {
                tbData.Text = ex.Message;
            }
        }
    }
}
