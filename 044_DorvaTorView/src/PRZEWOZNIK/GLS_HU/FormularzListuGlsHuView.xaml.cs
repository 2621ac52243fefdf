/*
 * Sets up a three-column form in which the sender column starts hidden and a button shows or hides
 * it, while the recipient and services columns split the space 3:4.
 */
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    /// <summary>
    /// Interaction logic for FormularzListuGlsHuView.xaml
    /// </summary>
    public partial class FormularzListuGlsHuView
    {
        public FormularzListuGlsHuView()
        {
            InitializeComponent();
            // A zero-pixel width hides the sender column; the Pixel unit also serves as the
            // "hidden" marker that the click handler checks.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(3, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // If hidden, the column is opened to 2 star, so the three columns share the width
            // 2:3:4; otherwise it goes back to 0 pixels.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(2, GridUnitType.Star);
            }
            else
            {
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }
    }
}
