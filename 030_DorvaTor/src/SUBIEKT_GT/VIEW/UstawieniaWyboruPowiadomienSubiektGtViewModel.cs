using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.POWIADOMIENIA.VIEWMODEL;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// How the notifications sent for a Subiekt GT document are chosen (not at all, or from its
    /// original number by the pattern and the text-to-configuration mappings over the available
    /// notification configurations); saved in the current profile.
    /// </summary>
    public class UstawieniaWyboruPowiadomienSubiektGtViewModel : UstawieniaViewModelBase
    {
        private readonly HistoriaPp _historia;

        public UstawieniaWyboruPowiadomienSubiektGtViewModel(HistoriaPp historia, List<InformacjaOKonfiguracji> dostepneKonfiguracje, IWindowService windowService)
        {
            _historia = historia;
            Ustawienia = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruPowiadomienSubiektGt>(RodzajUstawienia.SubiektGtWyborPowiadomien)
                ?? new UstawieniaWyboruPowiadomienSubiektGt();
            // The mappings are edited in the embedded mapping view model and taken back on save.
            Mapowania = new MapowanieTekstuNaKonfiguracjePowiadomieniaViewModel(
                Ustawienia.WyznaczNaPodstawieNumeruOryginaluMapowania ?? new List<DorvaTor.Model.POWIADOMIENIA.MapowanieTekstuNaKonfiguracjePowiadomienia>(),
                dostepneKonfiguracje ?? new List<InformacjaOKonfiguracji>());
        }

        public UstawieniaWyboruPowiadomienSubiektGt Ustawienia { get; }

        public MapowanieTekstuNaKonfiguracjePowiadomieniaViewModel Mapowania { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.WyznaczNaPodstawieNumeruOryginaluMapowania = Mapowania.WyswietloneMapowania.Select(x => x.Mapowanie).ToList();
            _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtWyborPowiadomien, Serializacja.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
