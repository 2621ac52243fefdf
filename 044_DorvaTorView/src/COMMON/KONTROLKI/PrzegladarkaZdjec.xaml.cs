/*
 * Window that shows the one image passed to its constructor and closes itself when Escape or Enter
 * is released; it handles no other key.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace DorvaTor.View.COMMON.KONTROLKI
{
    /// <summary>
    /// Interaction logic for PrzegladarkaZdjec.xaml
    /// </summary>
    public partial class PrzegladarkaZdjec
    {
        public PrzegladarkaZdjec(ImageSource image)
        {
            InitializeComponent();
            imageEdit.Source = image;
        }

        private void PrzegladarkaZdjec_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape || e.Key == Key.Return)
            {
                Close();
            }
        }
    }
}
