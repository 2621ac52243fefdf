    /*
     * Code-behind for the WyznaczanieDatyView user control; its constructor only loads the
     * XAML-defined layout through InitializeComponent.
     */
    using System.Windows;
    using System.Windows.Controls;

    namespace DorvaTor.View.USTAWIENIA
    {
        /// <summary>
        /// Logika dla wyznaczanie daty
        /// </summary>
        public partial class WyznaczanieDatyView : UserControl
        {
            public WyznaczanieDatyView()
            {
                InitializeComponent();
            }
        }
    }
