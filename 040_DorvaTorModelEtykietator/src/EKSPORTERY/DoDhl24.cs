/*
 * Sends one shipment to DHL24 for an account chosen by its guid, then records the result.
 * Eksportuj reads the DHL24 account settings of the current profile and lets the account chooser
 * pick the account. It converts the source parameters into a ListDhl24 through
 * ListDhl24EtykietaKonwerter and hands that list to the injected carrier API. Only when the API
 * reports a prepared shipment is the list stamped with its number, written to history, and given
 * its messages and label under the history id. Every other outcome returns early with the API's
 * state wrapped.
 */
using System;
using DorvaTor.External.Dhl;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoDhl24
    {
        private IBazaUstawien _ustawienia;
        private IHistoriaDodajList _historiaListow;
        private IZawartoscPola _pola;
        private IDhl24ZEtykietatora _api;
        private IHistoriaSlownikKrajow _sloKrajow;
        private IWyborKonta _wyborKonta;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        public DoDhl24(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IZawartoscPola pola, IDhl24ZEtykietatora api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow, IZapisywanieDanychListu zapisywarka, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
        {
            _ustawienia = ustawienia;
            _pola = pola;
            _historiaListow = historiaListow;
            _api = api;
            _wyborKonta = wyborKonta;
            _sloKrajow = sloKrajow;
            _zapisywarka = zapisywarka;
            // Only the packaging mapping service is checked here; a null one throws
            // ArgumentNullException when the exporter is built.
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
        }

        /// <summary>
        /// Bezpośrednia komunikacja z przewoźnikiem bez danych z ustawień konta w formularzu. Konto wybierane po Guid.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var ustawieniaAplikacji = _ustawienia.PobierzUstawienieAktualnegoProfilu<UstawieniaDhl24>(RodzajUstawienia.Dhl24Konta);

            var konto = _wyborKonta.Wybierz(ustawieniaAplikacji, guidPrzewoznika);

            // If no account matches the guid, the export ends before any conversion, with an error
            // naming the guid and the method.
            if (konto == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // The chooser returns a general account, so this cast expects the DHL24 settings to
            // hold KontoDhl24 entries; any other type throws InvalidCastException.
            KontoDhl24 kontoDhl24 = (KontoDhl24)konto;

            // The converter and the API call below get the same error container, so errors
            // gathered while building the list reach the API call.
            var wrap = new ListDhl24EtykietaKonwerter(_pola, bledyPrzetwarzania,_mapowanieRodzajuPaczek, kontoDhl24);

            var list = wrap.GetList(parametry);

            var stan = _api.ZapiszList(list, kontoDhl24, bledyPrzetwarzania);

            if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new StanPrzygotowaniaListuZEtykietami(stan);
            }

            // The number and send time are set before DodajList so that the stored history entry
            // carries them.
            list.SetNadanie(stan.NumerListu, DateTime.Now);
            // DodajList returns the new history id, and the messages and label below are saved
            // under it, so this step must come first.
            list.ID = _historiaListow.DodajList(list);
            stan.IdListuHistoria = list.ID;
            stan.NadanyList = list;            
            stan.RekordHistoiiNadanegoListu =  list.GetRekordHistorii(_sloKrajow);
            
            _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
            _zapisywarka.ZapiszEtykiete(list.ID, stan.Plik);

            return new StanPrzygotowaniaListuZEtykietami(stan);
        }
    }
}
