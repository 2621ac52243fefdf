/*
 * Static SkyLogistic export flow. It reads the SkyLogistic accounts through
 * KontaPrzewoznikaService, picks the one for the carrier GUID, converts the source parameters into
 * a list and registers it via the API. On PrzygotowanoList the list is stamped and stored in
 * history with its messages. One label per entry of domyslneTypyEtykiet is then downloaded and
 * saved under the history ID. Label results accumulate in one state, so a single failed type marks
 * the whole result Blad while files and errors from the other types are kept.
 */
using DorvaTor.External.SkyLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSkyLogistic
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, String guidPrzewoznika,
            IBazaUstawien ustawienia, IHistoriaDodajList historiaListow,
            IZawartoscPola pola, ISkyLogisticZEtykietatora api, IWyborKonta wyborKonta, List<TypListuSkyLogistic> domyslneTypyEtykiet, IHistoriaSlownikKrajow sloKrajow,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZapisywanieDanychListu zapisywarka)
        {
            // The cast assumes the service returns a KontaSkyLogistic for
            // MetodaEksportuEnum.SkyLogistic; otherwise it throws InvalidCastException.
            var kontaSkyLogistic = (KontaSkyLogistic)new KontaPrzewoznikaService(ustawienia, MetodyEksportu.Instance).Pobierz(MetodaEksportuEnum.SkyLogistic);
            var kontoDostepoweBase = wyborKonta.Wybierz(kontaSkyLogistic, guidPrzewoznika);

            if (kontoDostepoweBase != null)
            {
                var konto = (KontoSkyLogistic)kontoDostepoweBase;

                var list = ListSkyLogisticKonwerter.GetList(parametry, konto, pola, bledyPrzetwarzania);

                var stanPrzygotowaniaListu = api.ZapiszList(list, konto, bledyPrzetwarzania);

                if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    list.SetNadanie(stanPrzygotowaniaListu.NumerListu, DateTime.Now);

                    list.ID = historiaListow.DodajList(list);

                    stanPrzygotowaniaListu.IdListuHistoria = list.ID;
                    stanPrzygotowaniaListu.NadanyList = list;

                    stanPrzygotowaniaListu.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);

                    zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowaniaListu.GetStanKomunikacji());

                    var stan = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);

                    // With an empty domyslneTypyEtykiet no label is requested, and the state keeps
                    // the status copied from registration. Example: with two types where the first
                    // fails and the second succeeds, the result is Blad with the second file
                    // attached.
                    foreach (var typEtykiety in domyslneTypyEtykiet)
                    {
                        // Labels are requested with the number from the registration response.
                        var stanOdpowiedziPobraniaPlikow = api.PobierzEtykiete(typEtykiety, stanPrzygotowaniaListu.NumerListu);
                        if (stanOdpowiedziPobraniaPlikow.Status == StatusPobraniaEtykiety.Pobrano)
                        {
                            zapisywarka.ZapiszEtykiete(list.ID, stanOdpowiedziPobraniaPlikow.Plik);
                            stan.Pliki.Add(stanOdpowiedziPobraniaPlikow.Plik);
                            // Errors reported alongside a successful download are appended without
                            // changing the status.
                            if (stanOdpowiedziPobraniaPlikow.Bledy.Any())
                                stan.Bledy.AddRange(stanOdpowiedziPobraniaPlikow.Bledy);
                        }
                        else
                        {
                            // Blad is never reset by a later successful type, and a partial file
                            // is attached only when one came back.
                            stan.Status = StatusPrzygotowaniaListu.Blad;
                            if (stanOdpowiedziPobraniaPlikow.Plik != null)
                                stan.Pliki.Add(stanOdpowiedziPobraniaPlikow.Plik);
                            if (stanOdpowiedziPobraniaPlikow.Bledy.Any())
                            {
                                stan.Bledy.AddRange(stanOdpowiedziPobraniaPlikow.Bledy);
                            }
                        }
                    }

                    return stan;
                }
                else
                {
                    return new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
                }
            }
            else
            {
                // No account was selected, so nothing was converted or sent; the message names the
                // GUID and method.
                return new StanPrzygotowaniaListuZEtykietami() { Bledy = { $"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}" }, Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej };
            }
        }

    }
}
