/*
 * Static Pekaes export flow that receives all of its services as parameters. It selects the
 * account for the carrier GUID from the current profile's Pekaes accounts, converts the source
 * parameters into a Pekaes list and registers it. It then records the list in history and saves
 * its messages before fetching labels. Only PrzygotowanoList counts as success here, and the label
 * call returns several files at once, which are saved and attached together.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPekaes
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(Model.Etykietator.PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, String guidPrzewoznika,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IPekaesZEtykietatora api, IWyborKonta wyborKonta,
            IHistoriaSlownikKrajow sloKrajow, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZapisywanieDanychListu zapisywarka)
        {
            var kontaPekaes = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaPekaes>(RodzajUstawienia.PekaesKonta);
            var kontoDostepoweBase = wyborKonta.Wybierz(kontaPekaes, guidPrzewoznika);

            if (kontoDostepoweBase != null)
            {
                // The cast assumes the chosen account is a KontoPekaes; any other type throws
                // InvalidCastException.
                var konto = (KontoPekaes)kontoDostepoweBase;

                var list = ListPekaesEtykietaKonwerter.GetList(parametry, konto, pola, bledyPrzetwarzania);

                var stanPrzygotowaniaListu = api.ZapiszList(list, konto, bledyPrzetwarzania);

                // Only PrzygotowanoList leads to history and labels; every other status is wrapped
                // and returned as it came back.
                if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    list.SetNadanie(stanPrzygotowaniaListu.NumerListu, DateTime.Now);

                    list.ID = historiaListow.DodajList(list);

                    stanPrzygotowaniaListu.IdListuHistoria = list.ID;
                    stanPrzygotowaniaListu.NadanyList = list;

                    stanPrzygotowaniaListu.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);

                    zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowaniaListu.GetStanKomunikacji());

                    var stan = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
                    // The label request uses list.NumerListu, read after SetNadanie has run on the
                    // list.
                    var stanOdpowiedziPobraniaPlikow = api.PobierzEtykiete(list.NumerListu, konto);

                    if (stanOdpowiedziPobraniaPlikow.Status != StatusPobraniaEtykiety.Pobrano)
                    {
                        // On failure Bledy is replaced by the download's error list rather than
                        // appended, and no files are attached. The shipment stays in history.
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                        stan.Bledy = stanOdpowiedziPobraniaPlikow.Bledy;
                        return stan;
                    }
                    else
                    {
                        // All returned files are saved under the history ID in one call and then
                        // added to the result.
                        zapisywarka.ZapiszEtykiete(list.ID, stanOdpowiedziPobraniaPlikow.Pliki);
                        stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                        stan.Pliki.AddRange(stanOdpowiedziPobraniaPlikow.Pliki);

                        return stan;
                    }
                }
                return new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
            }
            else
            {
                // Reached when no account was selected; nothing was converted or sent.
                return new StanPrzygotowaniaListuZEtykietami() { Bledy = { $"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}" }, Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej };
            }
        }
    }
}
