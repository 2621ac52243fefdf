/*
 * Exports a consignment to Swiat Przesylek. It picks the account from the current profile's
 * settings by carrier guid, converts the read parameters into a list and sends it through the
 * supplied API. On success it records each returned label in list history, along with the
 * communication messages and label files. If no account is found, it returns a communication-error
 * state naming the guid and method without calling the API.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSwiatPrzesylek
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, ISwiatPrzesylek api, IWyborKonta wyborKonta, IHistoriaSlownikKrajow sloKrajow, IZapisywanieDanychListu zapisywarka)
        {
            var stan = new StanPrzygotowaniaListuZEtykietami();
            var kontaSwiatPrzesylek = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaSwiatPrzesylek>(RodzajUstawienia.SwiatPrzesylekKonta);

            var wybraneKonto = wyborKonta.Wybierz(kontaSwiatPrzesylek, guidPrzewoznika);
            if (wybraneKonto != null)
            {
                // The cast expects the chooser to return a KontoSwiatPrzesylek; any other type
                // throws InvalidCastException.
                var konto = (KontoSwiatPrzesylek)wybraneKonto;
                var list = ListSwiatPrzesylekEtykietaKonwerter.GetList(parametry, konto, metoda);

                stan = api.ZapiszList(list, konto);

                // Any other status is returned as the API produced it, and nothing is written to
                // history.
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // One timestamp is taken so every label in the loop gets the same dispatch
                    // time.
                    DateTime now = DateTime.Now;
                    // The same list object is restamped for each label, so after the loop list.ID,
                    // NadanyList and the history record describe the last label. With no labels,
                    // no history record is added.
                    foreach (var zwroconaEtykieta in stan.Pliki)
                    {
                        list.SetNadanie(zwroconaEtykieta.NumerPaczki, now);
                        list.Identyfikator = zwroconaEtykieta.IdentyfikatorPaczki;
                        list.ID = historiaListow.DodajList(list);

                        zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                        zapisywarka.ZapiszEtykiete(list.ID, stan.Pliki);
                    }

                    stan.IdListuHistoria = list.ID;
                    stan.NadanyList = list;
                    stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);
                    return stan;
                }
                else return stan;
            }
            else
            {
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add($"Nie znaleziono konta o guid: {guidPrzewoznika} dla metody: {metoda}");
                return stan;
            }
        }
    }
}
