/*
 * Exports a shipment through the PostInt API and collects its labels in each format listed in a
 * settings file. Account settings come through KontaPrzewoznikaService for the export method, the
 * selector picks the account by carrier guid, the converter builds the list and the API sends it.
 * On success the list is stamped, added to history and its messages are saved, then one label is
 * fetched per configured format. A failed send or a missing account returns an error result
 * without touching history.
 */
using DorvaTor.External.Ruch;
using DorvaTor.External.SwiatPrzesylek;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPostInt
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry,
          MetodaEksportuEnum metoda, string guidPrzewoznika, IBazaUstawien ustawienia, IHistoriaDodajList historiaListow,
          IZawartoscPola pola, IPostIntZEtykietatora api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow,
          IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IBazaUstawienPlikowych bazaUstawienPlikowych, IZapisywanieDanychListu zapisywarka)
        {
            // Settings are looked up by export method rather than by a fixed setting kind; the
            // cast to KontaPostInt throws if that method's settings are of another type.
            var kontaPrzewoznika = new KontaPrzewoznikaService(ustawienia, MetodyEksportu.Instance);
            var ustawieniaUzytkownika = (KontaPostInt)kontaPrzewoznika.Pobierz(metoda);
            var kontoWybrane = wyborKonta.Wybierz(ustawieniaUzytkownika, guidPrzewoznika);

            if (kontoWybrane != null)
            {
                var konto = (KontoPostInt)kontoWybrane;
                var list = ListPostIntKonwerter.GetList(parametry, konto, pola, bledyPrzetwarzania, metoda);
                var wynik = api.ZapiszList(list, konto, bledyPrzetwarzania);
                if (wynik.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    list.SetNadanie(wynik.NumerListu, DateTime.Now);
                    list.ID = historiaListow.DodajList(list);

                    wynik.IdListuHistoria = list.ID;
                    wynik.NadanyList = list;
                    wynik.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);

                    zapisywarka.ZapiszKomunikaty(list.ID, wynik.GetStanKomunikacji());

                    // The label formats are read from post_int_ustawienia_wydruku.xml on every
                    // export, so editing that file changes which labels later exports fetch.
                    var widok = bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPostInt>("post_int_ustawienia_wydruku.xml");

                    var ret = new StanPrzygotowaniaListuZEtykietami(wynik);

                    // Each format is fetched on its own and a failure does not stop the loop.
                    // Example: formats A and B, with A downloaded and B failed with no file, give
                    // one saved file, B's errors and status PrzygotowanoListBladPobrania. An empty
                    // format list returns the send result with no labels.
                    foreach (var typEtykiety in widok.FormatyEtykiet)
                    {
                        // Labels are requested by the list's client parcel number, not by the
                        // number returned from the send.
                        var r = api.PobierzEtykiete(list.NumerPaczkiKlienta, konto, typEtykiety);
                        if (r.Status == StatusPobraniaEtykiety.Pobrano)
                        {
                            zapisywarka.ZapiszEtykiete(list.ID, r.Plik);
                            ret.Pliki.Add(r.Plik);
                            if (r.Bledy.Any())
                                ret.Bledy.AddRange(r.Bledy);
                        }
                        else
                        {
                            // The shipment is already in history, so a failed download only
                            // downgrades the status; a partial file is returned to the caller but
                            // not stored through zapisywarka.
                            ret.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
                            if (r.Plik != null)
                                ret.Pliki.Add(r.Plik);
                            if (r.Bledy.Any())
                                ret.Bledy.AddRange(r.Bledy);
                        }

                    }

                    return ret;
                }
                else
                {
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
