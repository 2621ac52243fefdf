/*
 * DevExpress window for a buffer's data. The code-behind only sets the supplied view model as
 * DataContext, so its behaviour comes from the XAML bindings and the view model.
 */
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW
{
    public partial class DaneBuforaView : DXWindow
    {
        /// <summary>
        /// The view model has to be ready before construction, because bindings resolve against it
        /// as soon as it becomes the DataContext.
        /// </summary>
        public DaneBuforaView(DaneBuforaViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
