/*
 * Exports one eMag-sourced parcel to Czech Logistic, following the same account, registration,
 * history and label steps as the plain Czech Logistic export. The difference is how the list is
 * built: a ListCzechLogisticEMag is filled from source data plus two eMag-specific mapped fields,
 * and there is no delivery-method lookup. The error container held in _bledyPrzetwarzania is
 * filled while the list is built and read by _api.ZapiszList, which decides whether to send it.
 * The history ID from DodajList keys the saved communication log and label.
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
    public class DoCzechLogisticEMag
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly ICzechLogisticEMagZEtykietatora _api;
        private readonly IWyborKonta _wyborKonta;
        private readonly IHistoriaSlownikKrajow _sloKrajow;
        private readonly IZawartoscPola _pola;
        /// <summary>
        /// Shared error sink, filled by GetList through SprawdzService and read by _api.ZapiszList;
        /// it is not cleared here.
        /// </summary>
        private readonly IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
        private readonly IZapisywanieDanychListu _zapisywarka;

        /// <summary>
        /// Null dependencies are rejected with ArgumentNullException at construction; zapisywarka
        /// is stored as given.
        /// </summary>
        public DoCzechLogisticEMag(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, ICzechLogisticEMagZEtykietatora api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZapisywanieDanychListu zapisywarka)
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
        /// Takes no delivery-method id, because the eMag list gets none. Returns a
        /// verification-error state when no account matches guidPrzewoznika.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika)
        {
            KontaCzechLogistic kontaZbiorcze = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaCzechLogistic>(RodzajUstawienia.CzechLogisticKonta);
            IKontoDostepowe kontoBaza = _wyborKonta.Wybierz(kontaZbiorcze, guidPrzewoznika);

            if (kontoBaza == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledowWeryfikacji($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // The cast throws InvalidCastException if the selected account is not a
            // KontoCzechLogistic.
            KontoCzechLogistic kontoPelne = (KontoCzechLogistic) kontoBaza;
            ListCzechLogisticEMag list = GetList(parametry, kontoPelne, _bledyPrzetwarzania, metoda);
            StanPrzygotowaniaListu stan = _api.ZapiszList(list, kontoPelne, _bledyPrzetwarzania);

            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // Tracking number and send time are set before DodajList so the history record
                // holds them.
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                list.ID = _historiaListow.DodajList(list);

                stan.IdListuHistoria = list.ID;
                stan.NadanyList = list;
                stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);
                // The communication log is keyed by the history ID, so this call must come after
                // DodajList.
                _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());

                StanPrzygotowaniaListuZEtykietami stanKontynuacyjny = new StanPrzygotowaniaListuZEtykietami(stan);
                StanOdpowiedziPobraniaPliku plik = _api.PobierzEtykiete(stan.NumerListu, kontoPelne);

                // A null response or a Blad status marks the state Blad while the list stays
                // recorded in history; errors are copied only from a non-null response.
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

            // A failed or refused registration is wrapped as is, with no history entry.
            return new StanPrzygotowaniaListuZEtykietami(stan);
        }

        /// <summary>
        /// Builds the eMag list without a converter. A SprawdzService reads mapped field values for
        /// this account and method and is given the same error container, and the list receives the
        /// source data, the import date and the account. It then receives the eMag order ID and the
        /// eMag country code.
        /// </summary>
        private ListCzechLogisticEMag GetList(OdczytaneParametryStaleZeZrodla parametry, KontoCzechLogistic kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, MetodaEksportuEnum metoda)
        {
            SprawdzService sprawdzService = new SprawdzService(_pola, kontoPelne, bledyPrzetwarzania, metoda);
            ListCzechLogisticEMag listCzechLogistic = new ListCzechLogisticEMag
            {
                MetodaEksportu = metoda
            };

            listCzechLogistic.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, kontoPelne);
            // Both eMag fields are read as text through the field IDs specific to this method.
            listCzechLogistic.IdZamowieniaEMag = sprawdzService.GetTekst(IdPolaPrzewoznika.CzechLogisticEMagIdZamowienia);
            listCzechLogistic.KodKrajuEMag = sprawdzService.GetTekst(IdPolaPrzewoznika.CzechLogisticEMagKodKraju);
            return listCzechLogistic;
        }
    }
}
