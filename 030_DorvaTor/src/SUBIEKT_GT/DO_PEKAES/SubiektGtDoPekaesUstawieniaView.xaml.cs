using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_PEKAES
{
    /// <summary>
    /// The Pekaes settings window; its caller passes the packaging dictionary's values, offered as
    /// the default packaging symbol (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoPekaesUstawieniaView : DXWindow
    {
        public SubiektGtDoPekaesUstawieniaView(List<WartoscSlownika> opakowania)
        {
            InitializeComponent();

            DataContext = new SubiektGtDoPekaesUstawieniaViewModel(opakowania);
        }
    }

    public class SubiektGtDoPekaesUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoPekaesUstawieniaViewModel(List<WartoscSlownika> opakowania)
        {
            // Loaded once and edited in place through the bindings; written only on Zapisz.
            Ustawienia = SubiektGtDoPekaesUstawienia.Odczytaj();
            DostepneSymboleOpakowan = opakowania != null ? opakowania.Select(x => x.Nazwa).ToList().ToObservableCollection() : new ObservableCollection<string>();
        }

        public SubiektGtDoPekaesUstawienia Ustawienia { get; }

        public ObservableCollection<string> DostepneSymboleOpakowan { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
