/*
 * Runs an OLZA Logistic export. It picks the account by guid from the current profile's OLZA
 * accounts. It builds a ListOlza from the source parameters and a delivery method looked up in the
 * OLZA dictionary. It then sends the list to the API along with the shared errors container. On
 * success the list is stamped, saved to history with its messages, and an A6 label is fetched by
 * the operator's list id. A missing or failed label leaves the saved shipment in place and returns
 * PrzygotowanoListBladPobrania with any label errors.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoOlzaLogistic
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly Model.INTERFEJSY.IHistoriaDodajList _historiaListow;
        private readonly IOlzaLogisticZEtykietatora _api;
        private readonly KONTA.IWyborKonta _wyborKonta;
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _sloKrajow;
        private readonly POLA.IZawartoscPola _pola;
        private readonly IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
        private readonly Model.INTERFEJSY.IZapisywanieDanychListu _zapisywarka;

        public DoOlzaLogistic(IBazaUstawien ustawienia, Model.INTERFEJSY.IHistoriaDodajList historiaListow, IOlzaLogisticZEtykietatora api, KONTA.IWyborKonta wyborKonta, ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow sloKrajow, POLA.IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, Model.INTERFEJSY.IZapisywanieDanychListu zapisywarka)
        {
            _bazaUstawien = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
            _api = api ?? throw new ArgumentNullException(nameof(api));
            _wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
            _pola = pola ?? throw new ArgumentNullException(nameof(pola));
            _bledyPrzetwarzania = bledyPrzetwarzania ?? throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            _zapisywarka = zapisywarka;
        }

        public StanPrzygotowaniaListuZEtykietami Eksportuj(PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, string idSposobuDostawy, string guidPrzewoznika)
        {
            var konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaOlza>(RodzajUstawienia.OlzaKonta);
            var kontoFaktyczne = _wyborKonta.Wybierz(konta, guidPrzewoznika);

            if (kontoFaktyczne == null)
            {
                // A missing account is reported as a verification error, and no list is built.
                return StanPrzygotowaniaListuZEtykietami.DlaBledowWeryfikacji($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            var konto = (KontoOlza)kontoFaktyczne;

            // GetList fills _bledyPrzetwarzania, and the same container is then handed to
            // ZapiszList.
            ListOlza list = GetList(parametry, metoda, idSposobuDostawy, konto, _bledyPrzetwarzania);

            StanPrzygotowaniaListu stan = _api.ZapiszList(list, konto, _bledyPrzetwarzania);

            if (stan.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stan.NumerListu, DateTime.Now);

                //zapisanie bazy
                list.ID = _historiaListow.DodajList(list);
                stan.IdListuHistoria = list.ID;
                stan.NadanyList = list;
                stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);

                // Messages are saved before the label request, so they stay stored even when the
                // label fails.
                _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());

                // The result is built before the label call, so both branches below adjust and
                // return this same object.
                var stanListu = new StanPrzygotowaniaListuZEtykietami(stan);

                // The label is always requested in A6 format; no print setting is read.
                StanOdpowiedziPobraniaPliku stanEtyk = _api.PobierzEtykiete(stan.IdListuOperator, konto, FormatWydrukuOlza.A6);
                // A null response counts as a failure just like an error status; errors can be
                // copied only from a non-null response.
                if (stanEtyk == null || stanEtyk.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad)
                {
                    stanListu.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;

                    if (stanEtyk != null)
                    {
                        stanListu.Bledy.AddRange(stanEtyk.Bledy);
                    }

                    return stanListu;
                }
                else
                {
                    // The label is stored under the history ID only after a successful download.
                    _zapisywarka.ZapiszEtykiete(list.ID, stanEtyk.Plik);

                    stanListu.Pliki.Add(stanEtyk.Plik);

                    return stanListu;
                }
            }

            return new StanPrzygotowaniaListuZEtykietami(stan);
        }

        /// <summary>
        /// Converts the parameters, then resolves the delivery method. Problems are recorded in
        /// _bledyPrzetwarzania instead of stopping the method, so the list can come back without
        /// delivery data.
        /// </summary>
        private ListOlza GetList(PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda,
            string idSposobuDostawy, KontoOlza kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzaniaKontener)
        {
            var list = KONWERTERY.ListOlzaEtykietaKonwerter.GetList(parametry, kontoPelne, _pola, _bledyPrzetwarzania, metoda);

            // A blank id only records an error; the dictionary lookup below still runs with that
            // id.
            if (string.IsNullOrWhiteSpace(idSposobuDostawy))
            {
                _bledyPrzetwarzania.Add(
                    $"Dla metody {metoda} wymagane jest wskazanie sposobu dostawy w mapowaniu.");
            }

            // Znajdz returns null when the id is not in the dictionary, and that case is recorded
            // as an error below.
            var sposobDostawy = SposobyDostawyOlzaLogisticFactory.Get(_bazaUstawien).Znajdz(idSposobuDostawy);

            if (sposobDostawy == null)
            {
                _bledyPrzetwarzania.Add(
                    $"W słowniku sposobów dostawy OLZA LOGISTIC nie znaleziono pozycji o identyfikatorze: " + idSposobuDostawy);

            }
            else
            {
                // The list takes its delivery data only from an entry that was found.
                list.ZeSposobuDostawy(sposobDostawy);
            }

            return list;
        }
    }
}
