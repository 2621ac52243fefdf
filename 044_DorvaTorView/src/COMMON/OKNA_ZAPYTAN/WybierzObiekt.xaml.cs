using DevExpress.Xpf.Editors;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Kontroler widoku WybierzObiektView.
    /// </summary>
    public partial class WybierzObiektView : UserControl
    {
        /// <summary>
        /// Konstruktor 
        /// </summary>
        public WybierzObiektView()
        {
            // Focus goes to the list so that typing filters it at once, without the user first
            // clicking into it.
            InitializeComponent();
            //Dzięki temu działa filtracja przy pracy klawiaturą
            LbListaObiektow.Focus();
        }
    }
}
