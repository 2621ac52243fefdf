/*
 * Sends a shipment to one of two InPost services and turns the reply into a result with label
 * files. Both entry points read the current profile's account settings and let IWyborKonta pick
 * the account for the carrier guid. They then convert the read parameters into a carrier list
 * object and pass it to the injected API. The list is stamped with its number and the current time
 * and added to history only when the API reports PrzygotowanoList; every other outcome returns a
 * status with error messages. A missing account yields status Blad with a message naming the guid
 * and export method.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoInPost
    {
        /// <summary>
        /// WebTrucker path: the API call itself returns the full result, including label files, so
        /// on success this method only enriches and persists that same object and returns it.
        /// </summary>
        public static StanPrzygotowaniaListuZEtykietami DoInPostWebTrucker(OdczytaneParametryStaleZeZrodla parametry,
          MetodaEksportuEnum metoda, string guidPrzewoznika, IBazaUstawien ustawienia, IHistoriaDodajList historiaListow,
          IWebTruckerZEtykietatora api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow, IZapisywanieDanychListu zapisywarka)
        {
            var ustawieniaUzytkownika = ustawienia.PobierzUstawienieAktualnegoProfilu<UstawieniaInPost>(RodzajUstawienia.InPostKonta);
            var kontoWybrane = wyborKonta.Wybierz(ustawieniaUzytkownika, guidPrzewoznika);
            if (kontoWybrane != null)
            {
                // The cast assumes the selector returns a KontoInPsot for the InPostKonta
                // settings; any other account type throws InvalidCastException here.
                var konto = (KontoInPsot)kontoWybrane;
                var list = ListInPostKonwerter.GetListInPost(parametry, konto);
                var wynik = api.ZapiszList(list, konto);
                if (wynik.Status == DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // Stamping comes before DodajList so the history entry is written with the
                    // shipment number and local send time; the ID that DodajList returns then keys
                    // the messages and labels saved below.
                    list.SetNadanie(wynik.NumerListu, DateTime.Now);
                    list.ID = historiaListow.DodajList(list);

                    wynik.IdListuHistoria = list.ID;
                    wynik.NadanyList = list;
                    wynik.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);

                    // Messages and label files are stored under list.ID, so these calls must stay
                    // after DodajList has assigned it.
                    zapisywarka.ZapiszKomunikaty(list.ID, wynik.GetStanKomunikacji());
                    zapisywarka.ZapiszEtykiete(list.ID, wynik.Pliki);
                }
                // On a non-success status the API's own result object, with its errors, is
                // returned as is and nothing is written to history.
                return wynik;

            }
            else
            {
                var stan = new StanPrzygotowaniaListuZEtykietami
                {
                    Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad
                };
                // The message embeds the guid in quotes, followed by the name of the export method
                // enum value.
                stan.Bledy.Add(string.Format("Brak konta o guid '{0}' dla metody {1}", guidPrzewoznika, metoda));
                return stan;
            }
        }

        /// <summary>
        /// Parcel-locker path with two API calls: ZapiszList registers the shipment, then
        /// PobierzPojedynczeEtykiety fetches its label in format A6P using the number from the send
        /// reply. Unlike the WebTrucker path, the result is a new object built here.
        /// </summary>
        public static StanPrzygotowaniaListuZEtykietami DoInPostManger(OdczytaneParametryStaleZeZrodla parametry,
           MetodaEksportuEnum metoda, string guidPrzewoznika, IBazaUstawien ustawienia, IHistoriaDodajList historiaListow,
           IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IPaczkomatyZEtykietatora api, IWyborKonta wyborKonta)
        {
            var ustawieniaUzytkownika = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaPaczkomaty>(RodzajUstawienia.InPostPaczkomaty);
            var kontoWybrane = wyborKonta.Wybierz(ustawieniaUzytkownika, guidPrzewoznika);
            if (kontoWybrane != null)
            {
                var konto = (KontoPaczkomaty)kontoWybrane;
                var list = ListPaczkomatyKonwerter.GetListPaczkomaty(parametry, konto, metoda, pola, bledyPrzetwarzania);
                var odpowiedzSend = api.ZapiszList(list, metoda, konto);
                if (odpowiedzSend.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var odpowiedzGetPojedynczy = api.PobierzPojedynczeEtykiety(odpowiedzSend.NumerListu,
                        FormatEtykietyPaczkomat.A6P, konto);
                    if (odpowiedzGetPojedynczy.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                    {
                        // History is written only when both the send and the label fetch succeed;
                        // the returned result carries just the history ID, status, number and the
                        // one label file.
                        list.SetNadanie(odpowiedzSend.NumerListu, DateTime.Now);
                        list.ID = historiaListow.DodajList(list);
                        return new StanPrzygotowaniaListuZEtykietami
                        {
                            IdListuHistoria = list.ID,
                            Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList,
                            NumerListu = odpowiedzSend.NumerListu,
                            Pliki = { odpowiedzGetPojedynczy.Plik }
                        };
                    }
                    else
                    {
                        // The label fetch failed after the shipment was accepted: the result is
                        // Blad, carries the fetch errors and keeps the shipment number, and no
                        // history entry is made.
                        var s = new StanPrzygotowaniaListuZEtykietami
                        {
                            Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad
                        };
                        s.Bledy.AddRange((odpowiedzGetPojedynczy.Bledy));
                        s.NumerListu = odpowiedzSend.NumerListu;
                        return s;
                    }
                }
                else
                {
                    var s = new StanPrzygotowaniaListuZEtykietami();
                    // BladLogikiBiznesowej and BladKomunikacyjny pass through unchanged and any
                    // other non-success status becomes Blad; for example, a reply of
                    // PrzygotowanoListBladPobrania is reported as Blad.
                    switch (odpowiedzSend.Status)
                    {
                        case ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej:
                            {
                                s.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                                break;
                            }
                        case ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny:
                            {
                                s.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny;
                                break;
                            }
                        default:
                            {
                                s.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                                break;
                            }
                    }
                    // Copies the errors and any number from the send reply so the caller sees why
                    // the send failed.
                    s.Bledy.AddRange(odpowiedzSend.Bledy);
                    s.NumerListu = odpowiedzSend.NumerListu;
                    return s;
                }
            }
            else
            {
                var stan = new StanPrzygotowaniaListuZEtykietami
                {
                    Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad
                };
                stan.Bledy.Add(string.Format("Brak konta o guid '{0}' dla metody {1}", guidPrzewoznika, metoda));
                return stan;
            }
        }
    }
}
