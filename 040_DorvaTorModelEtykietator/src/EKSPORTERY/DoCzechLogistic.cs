/*
 * Exports one parcel to Czech Logistic. It picks the carrier account from the current profile's
 * settings, builds a ListCzechLogistic from the source parameters and registers it through the
 * injected API. On success it records the list in history and downloads its label. Conversion and
 * registration share the error container held in _bledyPrzetwarzania, so errors found while
 * building the list decide, inside the API, whether registration goes ahead. The history ID
 * returned by DodajList is the key under which both the communication log and the label are saved.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoCzechLogistic
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly ICzechLogisticZEtykietatora _api;
        private readonly IWyborKonta _wyborKonta;
        private readonly IHistoriaSlownikKrajow _sloKrajow;
        private readonly IZawartoscPola _pola;
        /// <summary>
        /// Shared error sink: GetList and the converter add to it and _api.ZapiszList reads it, and
        /// nothing here clears it, so it gathers errors from every step of one export.
        /// </summary>
        private readonly IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
        private readonly IZapisywanieDanychListu _zapisywarka;

        /// <summary>
        /// Null dependencies are rejected with ArgumentNullException at construction, so Eksportuj
        /// uses them without checks; zapisywarka is stored as given.
        /// </summary>
        public DoCzechLogistic(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, ICzechLogisticZEtykietatora api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZapisywanieDanychListu zapisywarka)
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

        /// <summary>
        /// Returns a verification-error state when no account matches guidPrzewoznika. Otherwise it
        /// returns the API's state, extended with the label file when both registration and the
        /// label download succeed.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string idSposobuDostawy, string guidPrzewoznika)
        {
            KontaCzechLogistic kontaZbiorcze = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaCzechLogistic>(RodzajUstawienia.CzechLogisticKonta);
            IKontoDostepowe kontoBaza = _wyborKonta.Wybierz(kontaZbiorcze, guidPrzewoznika);

            if (kontoBaza == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledowWeryfikacji($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // The cast throws InvalidCastException if account selection returns an account of
            // another type.
            KontoCzechLogistic kontoPelne = (KontoCzechLogistic) kontoBaza;
            ListCzechLogistic list = GetList(parametry, metoda, idSposobuDostawy, kontoPelne, _bledyPrzetwarzania);
            StanPrzygotowaniaListu stan = _api.ZapiszList(list, kontoPelne, _bledyPrzetwarzania);

            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The tracking number and send time are set before DodajList so the history record
                // holds them; the ID that DodajList returns is then written back onto the list.
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                list.ID = _historiaListow.DodajList(list);

                stan.IdListuHistoria = list.ID;
                stan.NadanyList = list;
                stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);
                // The communication log is stored under the history ID, so this call must follow
                // DodajList.
                _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());

                StanPrzygotowaniaListuZEtykietami stanKontynuacyjny = new StanPrzygotowaniaListuZEtykietami(stan);
                StanOdpowiedziPobraniaPliku plik = _api.PobierzEtykiete(stan.NumerListu, kontoPelne);

                // A null response and a Blad status both count as failure. The list stays in
                // history and its ID stays in the state; only the status turns to Blad, and the
                // download's errors are copied when a response exists.
                if (plik == null || plik.Status == StatusPobraniaEtykiety.Blad)
                {
                    stanKontynuacyjny.Status = StatusPrzygotowaniaListu.Blad;

                    if (plik != null)
                    {
                        stanKontynuacyjny.Bledy.AddRange(plik.Bledy);
                    }

                    return stanKontynuacyjny;
                }

                _zapisywarka.ZapiszEtykiete(list.ID, plik.Plik);
                stanKontynuacyjny.Pliki.Add(plik.Plik);

                return stanKontynuacyjny;
            }

            // Registration failed or was refused by the error check, so the API's state is wrapped
            // unchanged and nothing is written to history.
            return new StanPrzygotowaniaListuZEtykietami(stan);
        }

        /// <summary>
        /// Builds the list with ListCzechLogisticKonwerter, then applies the delivery method chosen
        /// in mapping for the CzechLogistic method only. Problems are not thrown; they go into
        /// _bledyPrzetwarzania and surface when the API checks the container. Example: metoda
        /// CzechLogistic with idSposobuDostawy "  " adds the "wymagane" error and returns the list
        /// with no delivery method applied.
        /// </summary>
        private ListCzechLogistic GetList(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string idSposobuDostawy, KontoCzechLogistic kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzaniaKontener)
        {
            ListCzechLogistic listCzechLogistic = ListCzechLogisticKonwerter.GetList(parametry, kontoPelne, _pola, _bledyPrzetwarzania, metoda);

            if (metoda == MetodaEksportuEnum.CzechLogistic)
            {
                if (string.IsNullOrWhiteSpace(idSposobuDostawy))
                {
                    _bledyPrzetwarzania.Add($"Dla metody {metoda} wymagane jest wskazanie sposobu dostawy w mapowaniu.");
                }
                else
                {
                    // The delivery-method dictionary is obtained from the settings base on each
                    // call; a null from Znajdz is reported as an unknown identifier.
                    SposobDostawyCzechLogistic sposobDostawy = SposobyDostawyCzechLogisticFactory.Get(_bazaUstawien).Znajdz(idSposobuDostawy);

                    if (sposobDostawy == null)
                    {
                        _bledyPrzetwarzania.Add("W słowniku sposobów dostawy PAXY nie znaleziono pozycji o identyfikatorze: " + idSposobuDostawy);
                    }
                    else
                    {
                        listCzechLogistic.ZeSposobuDostawy(sposobDostawy);
                    }
                }
            }

            return listCzechLogistic;
        }
    }
}
