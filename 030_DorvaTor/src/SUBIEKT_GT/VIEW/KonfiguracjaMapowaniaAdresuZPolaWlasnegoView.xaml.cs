/*
 * Window bound to a view model supplied by its creator; pressing Delete clears combo boxes that
 * accept null.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DorvaTor.SUBIEKT_GT.VIEW;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class KonfiguracjaMapowaniaAdresuZPolaWlasnegoView : DevExpress.Xpf.Core.DXWindow
    {
        public KonfiguracjaMapowaniaAdresuZPolaWlasnegoView (KonfiguracjaMapowaniaAdresuZPolaWlasnegoViewModel vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
        private void ComboBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Delete) return;

            var cmb = sender as ComboBoxEdit;

            if (cmb != null)
            {
                // Combo boxes that forbid null leave Delete unhandled, so the editor processes the
                // key as usual.
                if (!cmb.AllowNullInput)
                    return;

                cmb.EditValue = null;
            }

            // Reached after clearing, or when the sender is not a ComboBoxEdit; marking the key
            // handled stops further processing of Delete.
            e.Handled = true;
        }
    }
}
