/*
 * Prepares a WZA consignment in two service calls: first the list is saved with the carrier, then
 * its label is fetched in the format chosen by a carrier field. Injected dependencies supply the
 * settings, account choice, field values, history, storage and packaging mapping, and the
 * constructor throws on any null one. A successful first call writes a history record and messages
 * before the label is requested. As a result, a later label failure still leaves the consignment
 * in history.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoWza
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly IWzaZEtykietatora _api;
        private readonly IWyborKonta _wyborKonta;
        private readonly IZawartoscPola _pola;
        private readonly IHistoriaSlownikKrajow _sloKrajow;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly ModelSTD.OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService _mapowanieRodzajuOpakowania;

        public DoWza(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IWzaZEtykietatora api, IWyborKonta wyborKonta, IZawartoscPola pola, IHistoriaSlownikKrajow sloKrajow, IZapisywanieDanychListu zapisywarka, ModelSTD.OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania)
        {
            _bazaUstawien = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
            _api = api ?? throw new ArgumentNullException(nameof(api));
            _wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));
            _pola = pola ?? throw new ArgumentNullException(nameof(pola));
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
            _mapowanieRodzajuOpakowania = mapowanieRodzajuOpakowania ?? throw new ArgumentNullException(nameof(mapowanieRodzajuOpakowania));
        }

        /// <summary>
        /// Every path past the account check returns a state built from the save result. Both the
        /// converter and _api.ZapiszList receive the same error container.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami Przygotuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var uzyskaneKonta= _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaWza>(RodzajUstawienia.WzaKonta);

            var kontoDlaMetody = _wyborKonta.Wybierz(uzyskaneKonta, guidPrzewoznika);
            // With no account there is no conversion and no API call; the error state carries the
            // guid and method.
            if (kontoDlaMetody == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            var wybraneKonto = (KontoWza)kontoDlaMetody;
            // Created before conversion, and used only after a successful save to read the
            // label-format field.
            var sprawdz = new SprawdzService(_pola, wybraneKonto, bledyPrzetwarzania, metoda);

            var konwerter = new ListWzaEtykietaKonwerter(metoda, wybraneKonto, _pola, bledyPrzetwarzania, _mapowanieRodzajuOpakowania, _bazaUstawien);
            var list = konwerter.GetList(parametry);
            var resultStan = _api.ZapiszList(list, wybraneKonto, bledyPrzetwarzania);
            // TylkoEtykietaTermiczna also counts as a saved consignment, so it too gets a dispatch
            // stamp and a history record.
            if (resultStan.Status == StatusPrzygotowaniaListu.PrzygotowanoList || resultStan.Status == StatusPrzygotowaniaListu.TylkoEtykietaTermiczna)
            {
                list.SetNadanie(resultStan.NumerListu, DateTime.Now);
                list.ID = _historiaListow.DodajList(list);

                resultStan.IdListuHistoria = list.ID;
                resultStan.NadanyList = list;
                resultStan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);
                // The messages saved here come from the save call only; the label request and
                // response are added later, to the returned state.
                _zapisywarka.ZapiszKomunikaty(list.ID, resultStan.GetStanKomunikacji());

                // For a thermal-only result no label is fetched, and no label file is stored for
                // the history record.
                if (resultStan.Status == StatusPrzygotowaniaListu.TylkoEtykietaTermiczna)
                {
                    return new StanPrzygotowaniaListuZEtykietami(resultStan);
                }

                // When the format field is not set, the A4 page size is requested.
                var formatEtykiet = sprawdz.CzyUstawione(IdPolaPrzewoznika.WzaFormatEtykiety) ? 
                    (int)sprawdz.WezEnum<FormatEtykietyWza>(IdPolaPrzewoznika.WzaFormatEtykiety) : 
                    (int)FormatEtykietyWza.A4;

                // The label is requested separately, for the already saved list, in the chosen
                // format.
                var resultEtykieta = _api.PobierzEtykiete(list, wybraneKonto, (FormatEtykietyWza)formatEtykiet);
                if (resultEtykieta.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // The fetched file is stored under the history id and also added to the
                    // returned state's files.
                    _zapisywarka.ZapiszEtykiete(list.ID, resultEtykieta.Plik);

                    var stanOdpowiedzi = new StanPrzygotowaniaListuZEtykietami(resultStan);
                    stanOdpowiedzi.Pliki.Add(resultEtykieta.Plik);
                    stanOdpowiedzi.ZapiszRequestResponse(resultEtykieta.Request, resultEtykieta.Response);

                    return stanOdpowiedzi;
                }
                else
                {
                    // A failed fetch turns the result into a communication error, but the history
                    // record and its id stay in place. The fetch errors are appended, and the file
                    // is still added as returned.
                    var stanOdpowiedzi = new StanPrzygotowaniaListuZEtykietami(resultStan) {Status = StatusPrzygotowaniaListu.BladKomunikacyjny};
                    stanOdpowiedzi.Bledy.AddRange(resultEtykieta.Bledy);
                    stanOdpowiedzi.Pliki.Add(resultEtykieta.Plik);
                    stanOdpowiedzi.ZapiszRequestResponse(resultEtykieta.Request, resultEtykieta.Response);

                    return stanOdpowiedzi;
                }
            }
            else
            {
                // Any other save status is passed on with no history record, messages or label
                // request.
                return new StanPrzygotowaniaListuZEtykietami(resultStan);
            }
        }
    }
}
