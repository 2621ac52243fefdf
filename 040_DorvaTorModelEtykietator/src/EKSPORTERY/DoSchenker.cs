/*
 * Runs the whole Schenker export of one shipment for the label module. It picks the account for
 * the carrier guid, converts the source parameters into a Schenker consignment and sends it
 * through the injected API. It then records the sent consignment in history and fetches and stores
 * the printouts. Each stage returns a failure state at once, so history, communication messages
 * and label files are written only after the API reports the consignment as prepared. The print
 * format is read through the same field reader that was used during conversion.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONWERTERY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSchenker
    {
        private readonly IBazaUstawien _ustawienia;
        private readonly IHistoriaDodajList _historiaListow;
        /// <summary>
        /// Field-content source that is handed to SprawdzService, which reads account-specific
        /// field values for the converter and for the print format.
        /// </summary>
        private readonly IZawartoscPola _pola;
        private readonly ISchenkerZEtykietatora _api;
        private readonly IHistoriaSlownikKrajow _sloKrajow;
        private readonly IWyborKonta _wyborKonta;
        private readonly IZapisywanieDanychListu _zapisywarka;
        /// <summary>
        /// Used only by the consignment converter when building the Schenker package list.
        /// </summary>
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        public DoSchenker(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IZawartoscPola pola, ISchenkerZEtykietatora api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow, IZapisywanieDanychListu zapisywarka, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
        {
            _ustawienia = ustawienia ?? throw new System.ArgumentNullException(nameof(ustawienia));
            _pola = pola;
            _historiaListow = historiaListow ?? throw new System.ArgumentNullException(nameof(historiaListow));
            _api = api ?? throw new System.ArgumentNullException(nameof(api));
            _wyborKonta = wyborKonta ?? throw new System.ArgumentNullException(nameof(wyborKonta));
            _sloKrajow = sloKrajow ?? throw new System.ArgumentNullException(nameof(sloKrajow));
            _zapisywarka = zapisywarka ?? throw new System.ArgumentNullException(nameof(zapisywarka));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new System.ArgumentNullException(nameof(mapowanieRodzajuPaczek));
        }

        public StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry,
            MetodaEksportuEnum metoda, string guidPrzewoznika,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (parametry == null)
            {
                throw new System.ArgumentNullException(nameof(parametry));
            }
            if (bledyPrzetwarzania == null)
            {
                throw new System.ArgumentNullException(nameof(bledyPrzetwarzania));
            }

            // Accounts are loaded from settings and filtered to the Schenker carrier interface;
            // _wyborKonta then picks one of them using guidPrzewoznika.
            var kontaPrzewoznika = new KontaPrzewoznikaService(_ustawienia, MetodyEksportu.Instance);
            var dostepneKontaDoPrze = kontaPrzewoznika.Pobierz(InterfejsPrzewoznika.Schenker);
            var konto = _wyborKonta.Wybierz(dostepneKontaDoPrze, guidPrzewoznika);

            // A missing account is reported as an error state, not an exception. The message names
            // the guid and the method, for example "Brak konta o guid 'abc' dla metody X".
            if (konto == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // The cast assumes every account listed for the Schenker interface is a KontoSchenker;
            // any other type throws InvalidCastException here.
            var kontoSchenker = (KontoSchenker)konto;

            // This one reader instance serves the converter and, later, the print-format lookup,
            // so both read fields for the same account, method and error container.
            var wczytywarkaWartosciPol = new SprawdzService(_pola, konto, bledyPrzetwarzania, metoda);
            var list = ListSchenkerEtykietaKonwerter.GetList(parametry, kontoSchenker, bledyPrzetwarzania, metoda, wczytywarkaWartosciPol, _mapowanieRodzajuPaczek);

            // The error container goes along with the consignment. In DoSchenkerBezView the
            // conversion errors are checked first, so an erroneous consignment never reaches
            // Schenker. Any status other than PrzygotowanoList is wrapped and returned without
            // labels.
            var resultList = _api.ZapiszList(list, kontoSchenker, bledyPrzetwarzania);
            if (resultList.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new StanPrzygotowaniaListuZEtykietami(resultList);
            }

            // The order matters here. The returned number and the current time are set on the
            // consignment before DodajList stores it. The history ID from DodajList is then stored
            // on the result and used as the key for the saved messages and label files.
            list.SetNadanie(resultList.NumerListu, System.DateTime.Now);
            list.ID = _historiaListow.DodajList(list);
            resultList.IdListuHistoria = list.ID;
            resultList.NadanyList = list;
            resultList.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);
            _zapisywarka.ZapiszKomunikaty(list.ID, resultList.GetStanKomunikacji());

            // The format comes from the Schenker print-format field. Per DoSchenkerBase.Drukuj,
            // Etykieta fetches the label, LP fetches the waybill and EtykietaList fetches both.
            var format = wczytywarkaWartosciPol
                .WezEnum<FormatWydrukuSchenker>(IdPolaPrzewoznika.SchenkerFormatWydruku);
            var resultDoc = _api.Drukuj(resultList.NumerListu, kontoSchenker, format);
            // A failed download still returns the prepared consignment, because it is already sent
            // and in history; the download errors are attached through DlaBleduPobrania.
            if (resultDoc.Status == StatusPobraniaEtykiety.Blad)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBleduPobrania(resultList, resultDoc.Bledy);
            }

            // Label files are saved under the history ID only when the download did not fail.
            _zapisywarka.ZapiszEtykiete(list.ID, resultDoc.Pliki);
            return StanPrzygotowaniaListuZEtykietami.DlaSukcesu(resultList, resultDoc);
        }
    }
}
