/*
 * Converts a Pharmalink shipment's database rows into the ListPharmalink model. NaList is the
 * entry point. It creates an empty ListPharmalink, lets UzupelnijWspolne copy the shipment-level
 * fields from the PharmalinkList row, then maps each PharmalinkPaczka row to a PaczkaPharmalink
 * through GetPaczki. UzupelnijWspolne builds the sender, recipient and payer addresses with three
 * helpers that read the same set of columns under different prefixes. The class keeps no state, so
 * its methods can be called in any order.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public static class ListPharmalinkKonwerter
    {
        /// <summary>
        /// The caller chooses which package rows belong to this list; each package's IdList is
        /// copied as stored and is not compared with the list row.
        /// </summary>
        public static ListPharmalink NaList(PharmalinkList list, List<PharmalinkPaczka> paczki)
        {
            ListPharmalink zwracany = new ListPharmalink();
            UzupelnijWspolne(zwracany, list);
            zwracany.Paczki = GetPaczki(paczki);
            return zwracany;
        }

        /// <summary>
        /// Returns one PaczkaPharmalink per row, in input order. An empty list gives an empty
        /// result, while a null list throws as soon as the foreach starts.
        /// </summary>
        private static List<PaczkaPharmalink> GetPaczki(List<PharmalinkPaczka> paczki)
        {
            List<PaczkaPharmalink> zwracane = new List<PaczkaPharmalink>();
            foreach (PharmalinkPaczka zBazy in paczki)
            {
                PaczkaPharmalink nowa = new PaczkaPharmalink();
                nowa.Id = (int)zBazy.Id;
                nowa.IdListu = (int)zBazy.IdList;
                // A missing weight becomes 0 rather than staying null.
                nowa.Waga = zBazy.Waga.GetValueOrDefault();
                // Typ and Kategoria go through int into the enums. C# does not check that the
                // number is a defined member, so an unknown code is kept as a bare numeric enum
                // value.
                nowa.Typ = (TypPaczkiPharmalink)(int)zBazy.Typ;
                nowa.Kategoria = (KategoriaWagowaPharmalink)(int)zBazy.Kategoria;
                zwracane.Add(nowa);
            }
            return zwracane;
        }

        /// <summary>
        /// Takes the interface rather than ListPharmalink, so any implementer of
        /// IWspolneDanePharmalink gets the same field mapping. Every property set here overwrites
        /// whatever the target held.
        /// </summary>
        public static void UzupelnijWspolne(IWspolneDanePharmalink zwracany, PharmalinkList zBazy)
        {
            zwracany.Wlnk = (RodzajPrzesylkiPharmalink)(int)zBazy.Wlnk;
            zwracany.Typ = (TypPrzesylkiPharmalink)(int)zBazy.Typ;
            zwracany.TemperaturaPrzewozu = (TemperaturaPharmalink)(int)zBazy.Temperatura;
            zwracany.NumerListuKlienta = zBazy.NumerLPKlienta;
            // Each address is a new object built from its own column prefix (Nad, Odb, Pla), so
            // the three never share an instance.
            zwracany.Nadawca = GetNadawca(zBazy);
            zwracany.Odbiorca = GetOdbiorca(zBazy);
            zwracany.Platnik = GetPlatnik(zBazy);
            // A null dispatch date is replaced by DateTime.MinValue instead of being left empty.
            zwracany.DataNadania = zBazy.DataNadania != null ? zBazy.DataNadania.Value : System.DateTime.MinValue;
            zwracany.GodzinaDostawy = zBazy.GodzDost;
            zwracany.Towar = zBazy.Towar;
            zwracany.Uwagi = zBazy.Uwagi;
            zwracany.UwagiDostawa = zBazy.UwagiDostawa;
            zwracany.UwagiNaEtykiecie = zBazy.UwagiEtykieta;
            zwracany.Dokumenty = zBazy.Dokumenty;
            zwracany.MPK = zBazy.MPK;
            zwracany.IdRejestratoraTemperatury = zBazy.IdRejestratoraTemp;
            zwracany.Pojemniki = zBazy.Pojemniki;
            // Nullable amounts and counts here and below fall back to 0 through GetValueOrDefault.
            // After conversion, a missing value and an explicit zero therefore look the same.
            zwracany.KwotaPobrania = zBazy.Pobranie.GetValueOrDefault();
            // Flag columns are turned into bool through FirebirdBool.Bool rather than being read
            // directly.
            zwracany.CzyUbezpieczenie = FirebirdBool.Bool(zBazy.CzyUbezpieczenie);
            zwracany.DeklarowanaWartosc = zBazy.Wartosc.GetValueOrDefault();
            zwracany.ZwrotDokumentow = FirebirdBool.Bool(zBazy.Rod);
            zwracany.IloscDokumentowDoZwrotu = zBazy.RodIlosc.GetValueOrDefault();
            zwracany.PreawizacjaEmail = zBazy.PreawizacjaEmail;
            zwracany.PreawizacjaTelefon = zBazy.PreawizacjaTelefon;
            zwracany.GodzinyDostawyEmail = zBazy.GodzDostawyEmail;
            zwracany.PaletDoZwrotu = zBazy.LiPaletZw.GetValueOrDefault();
            zwracany.PaletEuroDoZwrotu = zBazy.LiPaletUeZw.GetValueOrDefault();
            zwracany.PotwierdzeniePinem = FirebirdBool.Bool(zBazy.PotwierdzeniePin);
            zwracany.TelefonDoPrzeslaniaPin = zBazy.TelefonPin;
            zwracany.EmailDoPrzeslaniaPin = zBazy.EmailPin;
            zwracany.EmaillStatus = zBazy.StatusEmail;
            zwracany.EmailPotwierdzeniaWplaty = zBazy.EmailPotwWplaty;
            zwracany.WyznaczonaTrasa = zBazy.NumerTrasy;
        }

        /// <summary>
        /// The three address helpers map the same ten fields in the same order and differ only in
        /// the column prefix, so a field added to one belongs in all three.
        /// </summary>
        private static AdresPharmalink GetNadawca(PharmalinkList rekord)
        {
            return new AdresPharmalink()
            {
                Id = rekord.NadId,
                KodObcy = rekord.NadKodObcy,
                Nazwa = rekord.NadNazwa,
                NazwaSkrocona = rekord.NadNazwaSkr,
                NIP = rekord.NadNIP,
                Kraj = rekord.NadKraj,
                Miasto = rekord.NadMiasto,
                Telefon = rekord.NadTelefon,
                Ulica = rekord.NadUlica,
                KodPocztowy = rekord.NadKodPocztowy
            };
        }

        private static AdresPharmalink GetOdbiorca(PharmalinkList rekord)
        {
            return new AdresPharmalink()
            {
                Id = rekord.OdbId,
                KodObcy = rekord.OdbKodObcy,
                Nazwa = rekord.OdbNazwa,
                NazwaSkrocona = rekord.OdbNazwaSkr,
                NIP = rekord.OdbNIP,
                Kraj = rekord.OdbKraj,
                Miasto = rekord.OdbMiasto,
                Telefon = rekord.OdbTelefon,
                Ulica = rekord.OdbUlica,
                KodPocztowy = rekord.OdbKodPocztowy
            };
        }

        private static AdresPharmalink GetPlatnik(PharmalinkList rekord)
        {
            return new AdresPharmalink()
            {
                Id = rekord.PlaId,
                KodObcy = rekord.PlaKodObcy,
                Nazwa = rekord.PlaNazwa,
                NazwaSkrocona = rekord.PlaNazwaSkr,
                NIP = rekord.PlaNIP,
                Kraj = rekord.PlaKraj,
                Miasto = rekord.PlaMiasto,
                Telefon = rekord.PlaTelefon,
                Ulica = rekord.PlaUlica,
                KodPocztowy = rekord.PlaKodPocztowy
            };
        }
    }
}
