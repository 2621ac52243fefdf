/*
 * Shows a DevExpress window for pairing Subiekt GT kinds with local kinds. The constructor binds
 * the window to the supplied view model and gives each of five mapping controls a source list, a
 * target list and a mappings collection taken from that model.
 */
using DevExpress.Xpf.Core;
using System.Windows;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    /// <summary>
    /// Logika interakcji dla klasy subiektGTDoZlecenieView.xaml
    /// </summary>
    public partial class SubiektGTDoZlecenieView : DXWindow
    {
        private SubiektGTDoZlecenieViewModel _vm;
        public SubiektGTDoZlecenieView(SubiektGTDoZlecenieViewModel vm)
        {
            // Must run first, because it creates the named controls such as msZlecenia; the
            // assignments below would otherwise meet null fields.
            InitializeComponent();
            this._vm = vm;
            // From here on, XAML bindings in the window resolve against this view model.
            DataContext = this._vm;
            // Each mapping control reads all three of its inputs from the same view model
            // instance.
            msZlecenia.ListaZrodlowa = vm.RodzajeDokumentowSubiektGT;
            msZlecenia.ListaDocelowa = vm.RodzajeZlecen;
            msZlecenia.Mapowania = vm.MapowanieZlecen;

            msKontrahenci.ListaZrodlowa = vm.RodzajeKontrahentaSubiektGT;
            msKontrahenci.ListaDocelowa = vm.RodzajeKontrahenta;
            msKontrahenci.Mapowania = vm.MapowanieKontrahentow;

            msAdresy.ListaZrodlowa = vm.RodzajeAdresuSubiektGT;
            msAdresy.ListaDocelowa = vm.RodzajeAdresu;
            msAdresy.Mapowania = vm.MapowanieAdresow;

            msPlatnosci.ListaZrodlowa = vm.RodzajePlatnosciSubiektGT;
            msPlatnosci.ListaDocelowa = vm.RodzajePlatnosci;
            msPlatnosci.Mapowania = vm.MapowaniePlatnosci;

            msAsortyment.ListaZrodlowa = vm.RodzajeTowaruSubiektGT;
            msAsortyment.ListaDocelowa = vm.RodzajeAsortymentu;
            msAsortyment.Mapowania = vm.MapowanieAsortymentu;
        }
    }
}
