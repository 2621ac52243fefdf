/*
 * Opens a DevExpress window bound to the given view model and focuses its method search field,
 * which exists only after InitializeComponent has run.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON;
using System.Windows.Controls;

namespace DorvaTor.View.KONFIGURACJA
{
    public partial class KonfiguracjaMetodView : DXWindow
    {
        public KonfiguracjaMetodView(KonfiguracjaMetodViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;

            PoleWyczukiwaniaMetody.Focus();
        }
    }
}
