/*
 * Builds a SUUS shipment list from a full order, shaped by the user's export settings. Konwertuj
 * copies the identifiers and converts the client and recipient through AdresSuusKonwerter. It
 * falls back from the loading and delivery places to those parties when the places are not filled
 * in. It then hands the description, parcels, services and remarks to private helpers, each of
 * which reads only the order and the settings.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_SUUS
{
    public class ZlecenieDoSuus
    {
        public static ListSuus Konwertuj(ZleceniePelne zlecenie, ZlecenieDoSuusUstawienia ustawienia)
        {
            var listSuus = new ListSuus();

            listSuus.DataImportu = zlecenie.DataImportu;
            listSuus.Pms = Zrodlo.Zlecenie;
            listSuus.NumerPms = zlecenie.NumerPelny;
            listSuus.IdPms = zlecenie.ID.ToString();

            listSuus.Spedytor = AdresSuusKonwerter.Konwertuj(zlecenie.Zleceniodawca);

            // The loading address comes from the order's loading place only when that place exists
            // and reports itself filled in; otherwise the client's address is reused.
            if (zlecenie.MiejsceZaladunku != null && zlecenie.MiejsceZaladunku.JestWypelnione)
            {
                listSuus.AdresZaladunku = AdresSuusKonwerter.Konwertuj(zlecenie.MiejsceZaladunku);
            }
            else
            {
                listSuus.AdresZaladunku = AdresSuusKonwerter.Konwertuj(zlecenie.Zleceniodawca);
            }

            listSuus.Odbiorca = AdresSuusKonwerter.Konwertuj(zlecenie.Odbiorca);

            // The unloading address follows the same rule, falling back to the recipient's
            // address.
            if (zlecenie.MiejsceDostawy != null && zlecenie.MiejsceDostawy.JestWypelnione)
            {
                listSuus.AdresRozladunku = AdresSuusKonwerter.Konwertuj(zlecenie.MiejsceDostawy);
            }
            else
            {
                listSuus.AdresRozladunku = AdresSuusKonwerter.Konwertuj(zlecenie.Odbiorca);
            }

            listSuus.FormulaHandlowa = FormulaHandlowaSuus.Brak;
            // The reference number repeats the full order number already stored in NumerPms.
            listSuus.NumerReferencyjny = zlecenie.NumerPelny;

            listSuus.OpisTowarow = GetOpis(zlecenie, ustawienia);
            listSuus.Podpaczki = GetPodpaczki(zlecenie, ustawienia);
            listSuus.Uslugi = GetUslugi(zlecenie, ustawienia);
            listSuus.Uwagi = GetUwagi(zlecenie, ustawienia);

            return listSuus;
        }

        /// <summary>
        /// Insurance comes first from the sum of the positions' gross prices, or else from the
        /// configured default. If neither flag is set, it stays at whatever UslugiSuus starts with,
        /// and may then be raised to the cash-on-delivery amount.
        /// </summary>
        private static UslugiSuus GetUslugi(ZleceniePelne zlecenie, ZlecenieDoSuusUstawienia ustawienia)
        {
            var uslugiSuus = new UslugiSuus();

            uslugiSuus.KwotaPobrania = zlecenie.KwotaPobrania;

            if (ustawienia.UbezpieczenieZWartosci)
            {
                // An order with no positions sums to 0 here, even though value-based insurance is
                // switched on.
                uslugiSuus.KwotaUbezpieczenia = zlecenie.Pozycje.Sum(x => x.CenaBrutto);
            }
            else if (ustawienia.WstawiajDomyslneUbezpieczenie)
            {
                uslugiSuus.KwotaUbezpieczenia = ustawienia.DomyslneUbezpieczenie;
            }

            //Zwiększamy ubezpieczenie do kwoty pobrania jeżeli to jest zaznaczone i jeżeli kwota pobrania jest wyższa od ubezpieczenia
            if (ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania && uslugiSuus.KwotaUbezpieczenia < uslugiSuus.KwotaPobrania)
            {
                // For example, insurance 500 and cash on delivery 800 gives insurance 800;
                // insurance is only ever raised here, never lowered.
                uslugiSuus.KwotaUbezpieczenia = uslugiSuus.KwotaPobrania;
            }

            uslugiSuus.AwizacjaSMS = ustawienia.ZaznaczAwizacjeSMS;
            uslugiSuus.PowiadomienieNadawcy = ustawienia.ZaznaczPowiadomienieNadawcy;
            uslugiSuus.PowiadomienieOdbiorcy = ustawienia.ZaznaczPowiadomienieOdbiorcy;

            return uslugiSuus;
        }

        /// <summary>
        /// Always returns exactly one parcel, with its dimensions, package counts and symbol taken
        /// from the settings rather than from the order.
        /// </summary>
        private static List<PodpaczkaSuus> GetPodpaczki(ZleceniePelne zlecenie, ZlecenieDoSuusUstawienia ustawienia)
        {
            var listaPodpaczek = new List<PodpaczkaSuus>();

            // With WagaZPozycji on, the weight is the sum of position weights, so positions
            // weighing 2.5 and 4 give 6.5; otherwise DomyslnaWaga is used.
            var podpaczkaSuus = new PodpaczkaSuus
            {
                CzyPietrowanie = ustawienia.ZaznaczajPietrowanie,
                Dlugosc = ustawienia.DomyslnaDlugosc,
                Szerokosc = ustawienia.DomyslnaSzerokosc,
                Wysokosc = ustawienia.DomyslnaWysokosc,
                LiczbaOpZwrotnych = ustawienia.LiczbaOpakZwrotnych,
                LiczbaOpakowan = ustawienia.LiczbaOpak,
                SymbolOpakowania = ustawienia.DomyslnySymbolOpak,
                Waga = ustawienia.WagaZPozycji ? zlecenie.Pozycje.Sum(x => x.Waga) : ustawienia.DomyslnaWaga
            };

            listaPodpaczek.Add(podpaczkaSuus);

            return listaPodpaczek;
        }

        /// <summary>
        /// Collects the full number and then the external number, each only when its flag is set,
        /// and joins them with "; ", so "A1" and "B2" become "A1; B2".
        /// </summary>
        private static string GetOpis(ZleceniePelne zlecenie, ZlecenieDoSuusUstawienia ustawienia)
        {
            var listaStr = new List<string>();
            if (ustawienia.DodajNrPelnyDoOpisu)
            {
                listaStr.Add(zlecenie.NumerPelny);
            }
            if (ustawienia.DodajNrZewnetrznyDoOpisu)
            {
                listaStr.Add(zlecenie.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(listaStr, "; ");
        }

        /// <summary>
        /// Works like GetOpis but uses the separate remarks flags, so the description and the
        /// remarks can carry different numbers.
        /// </summary>
        private static string GetUwagi(ZleceniePelne zlecenie, ZlecenieDoSuusUstawienia ustawienia)
        {
            var listaStr = new List<string>();
            if (ustawienia.DodajNrPelnyDoUwagi)
            {
                listaStr.Add(zlecenie.NumerPelny);
            }
            if (ustawienia.DodajNrZewnetrznyDoUwagi)
            {
                listaStr.Add(zlecenie.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(listaStr, "; ");
        }
    }
}
