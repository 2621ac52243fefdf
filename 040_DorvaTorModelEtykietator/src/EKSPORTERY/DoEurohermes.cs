/*
 * Exports one parcel to Eurohermes in a single static call that receives every collaborator as a
 * parameter. It selects the account from the current profile and builds the list with
 * ListEurohermesKonwerter, which also gets the file-settings base. It then registers the list
 * through the API. On success it records history, saves the communication log and fetches the
 * label, whose request and response are attached to the returned state whether the download works
 * or not.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoEurohermes
    {
        /// <summary>
        /// No dependency is checked for null here. The same bledyPrzetwarzania instance goes to the
        /// converter and to api.ZapiszList, which links conversion errors to registration.
        /// </summary>
        public static StanPrzygotowaniaListuZEtykietami Przygotuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IEurohermesZEtykietatora api, IWyborKonta wyborKonta, IZawartoscPola pola, IHistoriaSlownikKrajow sloKrajow, IBazaUstawienPlikowych bazaPlikowa, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZapisywanieDanychListu zapisywarka)
        {
            KontaEurohermes kontaZbiorcze = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaEurohermes>(RodzajUstawienia.EurohermesKonta);
            IKontoDostepowe kontoBaza = wyborKonta.Wybierz(kontaZbiorcze, guidPrzewoznika);

            if (kontoBaza == null)
            {
                // The error state is built directly with status Blad and a single message.
                return new StanPrzygotowaniaListuZEtykietami
                {
                    Status = StatusPrzygotowaniaListu.Blad,
                    Bledy = { $"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}" }
                };
            }

            // The cast throws InvalidCastException if the selected account is not a
            // KontoEurohermes.
            KontoEurohermes kontoPelne = (KontoEurohermes) kontoBaza;
            ListEurohermes list = ListEurohermesKonwerter.GetList(metoda, parametry, kontoPelne, pola, bazaPlikowa, bledyPrzetwarzania);
            StanPrzygotowaniaListu stan = api.ZapiszList(list, kontoPelne, bledyPrzetwarzania);

            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // Tracking number and send time are set before DodajList so they reach history;
                // the returned ID then keys the saved messages and label.
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                list.ID = historiaListow.DodajList(list);

                stan.IdListuHistoria = list.ID;
                stan.NadanyList = list;
                stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);
                zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());

                // The label is requested by the operator's list ID from the registration state,
                // converted to text, not by the tracking number.
                StanOdpowiedziPobraniaPliku etykieta = api.PobierzEtykiete(stan.IdListuOperator.ToString(), kontoPelne);

                if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    zapisywarka.ZapiszEtykiete(list.ID, etykieta.Plik);

                    StanPrzygotowaniaListuZEtykietami stanKontynuacyjny = new StanPrzygotowaniaListuZEtykietami(stan);
                    stanKontynuacyjny.Pliki.Add(etykieta.Plik);
                    stanKontynuacyjny.ZapiszRequestResponse(etykieta.Request, etykieta.Response);
                    return stanKontynuacyjny;
                }

                // Any status other than Pobrano counts as failure. The state becomes Blad and
                // still carries the response's errors, its file and the request/response pair,
                // while the list remains in history.
                StanPrzygotowaniaListuZEtykietami stanZBledami = new StanPrzygotowaniaListuZEtykietami(stan);
                stanZBledami.Status = StatusPrzygotowaniaListu.Blad;
                stanZBledami.Bledy.AddRange(etykieta.Bledy);
                stanZBledami.Pliki.Add(etykieta.Plik);
                stanZBledami.ZapiszRequestResponse(etykieta.Request, etykieta.Response);
                return stanZBledami;
            }

            return new StanPrzygotowaniaListuZEtykietami(stan);
        }
    }
}
