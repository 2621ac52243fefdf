/*
 * Runs the Suus export of one shipment for the label module. It selects the Suus account for the
 * carrier guid, converts the source parameters into a Suus consignment and sends it through the
 * injected API. It then records the consignment in history and downloads and stores the printout.
 * Each failing stage returns a state at once, so nothing is written to history before the API
 * confirms the consignment. Unlike DoSchenker, the final state after the download is assembled
 * here rather than through factory methods.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSuus
    {
        private readonly IBazaUstawien _ustawienia;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly IZawartoscPola _pola;
        private readonly ISuusZEtykietatora _api;
        private readonly IHistoriaSlownikKrajow _sloKrajow;
        private readonly IWyborKonta _wyborKonta;
        private readonly IZapisywanieDanychListu _zapisywarka;

        public DoSuus(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IZawartoscPola pola, ISuusZEtykietatora api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow, IZapisywanieDanychListu zapisywarka)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _pola = pola;
            _historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
             _api = api ?? throw new ArgumentNullException(nameof(api));
            _wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
        }

        public StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry,
            MetodaEksportuEnum metoda, string guidPrzewoznika,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (parametry == null)
            {
                throw new ArgumentNullException(nameof(parametry));
            }
            if (bledyPrzetwarzania == null)
            {
                throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            }

            // Accounts come from settings, filtered to the Suus interface; _wyborKonta picks one
            // of them using guidPrzewoznika, and no match gives an error state instead of an
            // exception.
            var kontaPrzewoznika = new KontaPrzewoznikaService(_ustawienia, MetodyEksportu.Instance);
            var dostepneKontaDoPrze = kontaPrzewoznika.Pobierz(InterfejsPrzewoznika.Suus);
            var konto = _wyborKonta.Wybierz(dostepneKontaDoPrze, guidPrzewoznika);

            if (konto == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // The cast assumes every account listed for the Suus interface is a KontoSuus; any
            // other type throws InvalidCastException.
            var kontoSuus = (KontoSuus)konto;

            // The converter reads field values from _pola directly and records problems in
            // bledyPrzetwarzania, which ZapiszList then checks before contacting Suus.
            var list = ListSuusEtykietaKonwerter.GetList(parametry, kontoSuus, _pola,
                bledyPrzetwarzania, metoda);

            var resultList = _api.ZapiszList(list, kontoSuus, bledyPrzetwarzania);
            // Any status other than PrzygotowanoList, including conversion errors, is returned
            // without touching history or labels.
            if (resultList.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new StanPrzygotowaniaListuZEtykietami(resultList);
            }

            // The number and send time are set before DodajList so that the stored record includes
            // them. The returned ID then becomes the key for the saved messages and the label.
            list.SetNadanie(resultList.NumerListu, System.DateTime.Now);
            list.ID = _historiaListow.DodajList(list);
            resultList.IdListuHistoria = list.ID;
            resultList.NadanyList = list;
            resultList.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);
            _zapisywarka.ZapiszKomunikaty(list.ID, resultList.GetStanKomunikacji());

            // No format is passed here; DoSuusBezView.Drukuj always asks for the label printout.
            var resultDoc = _api.Drukuj(resultList.NumerListu, kontoSuus);
            if (resultDoc.Status == DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad)
            {
                // The consignment already exists at the carrier, so a failed download keeps the
                // prepared result. Its status is changed to PrzygotowanoListBladPobrania, and any
                // download errors are appended to the result's errors.
                var wynikZBledem = new StanPrzygotowaniaListuZEtykietami(resultList);
                wynikZBledem.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
                if (resultDoc.Bledy.Any())
                {
                    wynikZBledem.Bledy.AddRange(resultDoc.Bledy);
                }
                return wynikZBledem;
            }
            // On success the single downloaded file is added to the result's files, and that whole
            // file list is saved under the history ID.
            var wynikPoprawny = new StanPrzygotowaniaListuZEtykietami(resultList);
            wynikPoprawny.Pliki.Add(resultDoc.Plik);
            _zapisywarka.ZapiszEtykiete(list.ID, wynikPoprawny.Pliki);
            return wynikPoprawny;
        }
    }
}
