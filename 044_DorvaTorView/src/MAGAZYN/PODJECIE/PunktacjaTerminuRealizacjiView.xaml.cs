/*
 * Code-behind for a user control whose constructor only loads the XAML-defined content through
 * InitializeComponent; it holds no state or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.MAGAZYN.PODJECIE
{
    /// <summary>
    /// Interaction logic for PunktacjaTerminuRealizacjiView.xaml
    /// </summary>
    public partial class PunktacjaTerminuRealizacjiView : UserControl
    {
        #region Constructors

        public PunktacjaTerminuRealizacjiView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
