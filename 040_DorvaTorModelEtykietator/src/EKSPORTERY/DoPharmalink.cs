/*
 * Exports one shipment to Pharmalink and gathers its label printouts. Eksportuj picks the
 * Pharmalink account, converts the source parameters into a ListPharmalink and saves it through
 * the injected API. It then records the sent waybill in history, stores the API messages under the
 * new history ID and passes on to PobierzWydruki for the label files. Each step runs only after
 * the one before it succeeds. Each failure this code detects comes back as a result rather than an
 * exception; the exceptions are null arguments and an account of the wrong type.
 */
using System;

using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPharmalink
    {
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _ustawienia;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly IZawartoscPola _pola;
        private readonly ModelSTD.PRZEWOZNIK.PHARMALINK.IPharmalinkZEtykietatora _api;
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _sloKrajow;
        private readonly IWyborKonta _wyborKonta;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        public DoPharmalink(
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien ustawienia,
            IHistoriaDodajList historiaListow,
            IZawartoscPola pola,
            ModelSTD.PRZEWOZNIK.PHARMALINK.IPharmalinkZEtykietatora api,
            IWyborKonta wyborKonta,
            ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow sloKrajow,
            IZapisywanieDanychListu zapisywarka,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _pola = pola;
            _historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
            _api = api ?? throw new ArgumentNullException(nameof(api));
            _wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek;
        }

        public COMON.StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (parametry == null)
            {
                throw new ArgumentNullException(nameof(parametry));
            }

            if (bledyPrzetwarzania == null)
            {
                throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            }

            // Loads the accounts stored for the Pharmalink interface, then lets the account
            // chooser pick the one that matches the carrier GUID.
            var bazaKont = new KontaPrzewoznikaService(_ustawienia, ModelSTD.COMON.MetodyEksportu.Instance).Pobierz(ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Pharmalink);
            var kont = _wyborKonta.Wybierz(bazaKont, guidPrzewoznika);

            // When no account matches, an error state naming the GUID and the export method is
            // returned before any conversion or API call.
            if(kont == null)
            {
                return COMON.StanPrzygotowaniaListuZEtykietami.DlaBledu(string.Format("Brak konta o guid '{0}' dla metody {1}", guidPrzewoznika, metoda));
            }

            // The cast assumes the chosen account is a KontoPharmalink; any other type throws
            // InvalidCastException.
            var konto = (KontoPharmalink)kont;
            // The converter gets the same error container that the API's ZapiszList receives, so
            // problems recorded while building the list can stop the save.
            var konwerter = new ListPharmalinkEtykietaKonwerter(_pola, bledyPrzetwarzania, metoda, konto, _mapowanieRodzajuPaczek);
            var list = konwerter.GetList(parametry);            
            var stanPrzygotowan = _api.ZapiszList(list, konto, bledyPrzetwarzania);

            // Any status other than PrzygotowanoList ends the export here, before anything is
            // written to history or stored.
            if (stanPrzygotowan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new COMON.StanPrzygotowaniaListuZEtykietami(stanPrzygotowan);
            }

            // The waybill number and the local current time are set before DodajList so the
            // history entry carries them. DodajList returns the history ID, which then keys the
            // stored messages and label files.
            list.SetNadanie(stanPrzygotowan.NumerListu, DateTime.Now);
            list.ID = _historiaListow.DodajList(list);            
            stanPrzygotowan.IdListuHistoria = list.ID;
            stanPrzygotowan.NadanyList = list;
            stanPrzygotowan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);

            // This must follow DodajList because the messages are stored under list.ID.
            _zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowan.GetStanKomunikacji());

            var stanEtykiet = PobierzWydruki(metoda, bledyPrzetwarzania, konto, list.ID, stanPrzygotowan.NumerListu);

            // The waybill is already saved and in history at this point, so a label failure
            // returns the preparation state together with the download errors and leaves those
            // records in place.
            if(!stanEtykiet.CzyPobrano())
            {
                return COMON.StanPrzygotowaniaListuZEtykietami.DlaBleduPobrania(stanPrzygotowan, stanEtykiet.Bledy);
            }

            return COMON.StanPrzygotowaniaListuZEtykietami.DlaSukcesu(stanPrzygotowan, stanEtykiet);
        }

        /// <summary>
        /// Downloads the main printout in the PharmalinkFormatListu format. When
        /// PharmalinkCzyWydrukListu is set, it also downloads a second printout in
        /// PharmalinkFormatDrugiegoListu; both are fetched by waybill number. Each response is
        /// added to the combined result whether it succeeded or not, but a file is stored under
        /// idListu only when its own download succeeded. For example, with the flag on, a failed
        /// first download and a good second one give two partial results and one saved file.
        /// </summary>
        private StanLaczonyOdpowiedziPobraniaPlikow PobierzWydruki(MetodaEksportuEnum metoda, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, KontoPharmalink kontoPelne, int idListu, string numerListu)
        {
            var wynik = new StanLaczonyOdpowiedziPobraniaPlikow();
            var spr = new SprawdzService(_pola, kontoPelne, bledyPrzetwarzania, metoda);
            var format = spr.WezEnum<FormatEtykietyPharmalink>(IdPolaPrzewoznika.PharmalinkFormatListu);            
            var odp = _api.PobierzWydruk(numerListu, kontoPelne, format);

            wynik.DodajCzesciowa(odp);

            if (odp.CzyPobrano())
            {
                _zapisywarka.ZapiszEtykiete(idListu, odp.Plik);
            }

            if (spr.WezBool(IdPolaPrzewoznika.PharmalinkCzyWydrukListu))
            {
                var formatDrugiegoListu = spr.WezEnum<FormatEtykietyPharmalink>(IdPolaPrzewoznika.PharmalinkFormatDrugiegoListu);
                var odpDrugiegoListu = _api.PobierzWydruk(numerListu, kontoPelne, formatDrugiegoListu);

                wynik.DodajCzesciowa(odpDrugiegoListu);

                if (odpDrugiegoListu.CzyPobrano())
                {
                    _zapisywarka.ZapiszEtykiete(idListu, odpDrugiegoListu.Plik);
                }
            }

            return wynik;
        }
    }
}
