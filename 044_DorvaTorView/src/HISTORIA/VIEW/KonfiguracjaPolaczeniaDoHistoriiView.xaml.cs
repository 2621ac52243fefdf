/*
 * Window for editing the history connection settings. The parameterless constructor gives it a
 * view model that opens the default settings store. The other constructor binds it to a view model
 * the caller built, so the window works with whatever store that view model holds.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.HISTORIA.VIEWMODEL;

namespace DorvaTor.View.HISTORIA.VIEW
{
    /// <summary>
    /// Interaction logic for KonfiguracjaPolaczeniaDoHistoriiView.xaml
    /// </summary>
    public partial class KonfiguracjaPolaczeniaDoHistoriiView : DXWindow
    {
        public KonfiguracjaPolaczeniaDoHistoriiView()
        {
            InitializeComponent();
            DataContext = new KonfiguracjaPolaczeniaDoHistoriiViewModel();
        }

        /// <summary>
        /// The window over the given view model.
        /// </summary>
        public KonfiguracjaPolaczeniaDoHistoriiView(KonfiguracjaPolaczeniaDoHistoriiViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
