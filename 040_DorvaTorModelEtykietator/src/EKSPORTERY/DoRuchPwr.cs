/*
 * Exports a shipment through the Ruch API and fetches its single label. The account comes from the
 * profile's PaczkaWRuchKonta settings and is chosen by carrier guid. The API prepares the
 * converted list, and only a PrzygotowanoList result is stamped, stored in history and followed by
 * the label request.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.External.Ruch;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoRuchPwr
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry,
          MetodaEksportuEnum metoda, string guidPrzewoznika, IBazaUstawien ustawienia,
          IHistoriaDodajList historiaListow, IZawartoscPola pola, IRuchZEtykietatora api, IWyborKonta wyborKonta,
          IHistoriaSlownikKrajow sloKrajow, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZapisywanieDanychListu zapisywarka)
        {
            var ustawieniaUzytkownika = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaPWR>(RodzajUstawienia.PaczkaWRuchKonta);
            var kontoWybrane = wyborKonta.Wybierz(ustawieniaUzytkownika, guidPrzewoznika);

            if (kontoWybrane != null)
            {
                // The cast throws if the selected account is not a KontoPWR.
                var konto = (KontoPWR)kontoWybrane;
                var list = ListRuchPwrKonwerter.GetList(parametry, konto, pola, bledyPrzetwarzania);
                var wynik = api.PrzygotujList(list, konto, bledyPrzetwarzania);
                if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    list.SetNadanie(wynik.NumerListu, DateTime.Now);
                    list.ID = historiaListow.DodajList(list);

                    wynik.IdListuHistoria = list.ID;
                    wynik.NadanyList = list;
                    wynik.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);

                    zapisywarka.ZapiszKomunikaty(list.ID, wynik.GetStanKomunikacji());

                    // The print is requested only after the history entry and messages are saved,
                    // so a label failure still leaves the shipment recorded.
                    var etykieta = api.PobierzWydruk(list.NumerListu, konto);
                    if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        // Only a downloaded label is stored under the history ID and added to the
                        // result; the rest of the result is copied from the preparation result.
                        zapisywarka.ZapiszEtykiete(list.ID, etykieta.Plik);

                        return new StanPrzygotowaniaListuZEtykietami(wynik)
                        {
                            Pliki = { etykieta.Plik }
                        };
                    }
                    else
                    {
                        // A failed download keeps the copied shipment data but reports
                        // PrzygotowanoListBladPobrania with the download errors, which tells the
                        // caller the shipment exists without a label.
                        var x = new StanPrzygotowaniaListuZEtykietami(wynik)
                        {
                            Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania
                        };
                        x.Bledy.AddRange(etykieta.Bledy);
                        return x;
                    }
                }
                else
                {
                    // Any non-success preparation status, such as a conversion-error result, is
                    // passed on as a copy and nothing is recorded.
                    return new StanPrzygotowaniaListuZEtykietami(wynik);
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
