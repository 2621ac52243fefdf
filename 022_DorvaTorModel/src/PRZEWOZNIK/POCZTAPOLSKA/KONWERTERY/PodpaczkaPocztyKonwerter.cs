/*
 * Maps each of four postal sub-parcel types onto one history sub-parcel. Each public method passes
 * the fields that all types have through Wspolne, then adds what only its own type carries, such
 * as the oversize or non-standard flag. Rodzaj is set to the name of the type's package, size,
 * format or pallet enum value.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY
{
    /// <summary>
    /// Turns the sub-parcels of a multi-parcel shipment into the sub-parcels kept in the history.
    /// The guid is taken over, so a saved sub-parcel can be matched with the one sent.
    /// </summary>
    public static class PodpaczkaPocztyKonwerter
    {
        public static PodpaczkaPoczty SubUslugaKurierskaType(SubUslugaKurierskaType sub)
        {
            PodpaczkaPoczty podpaczka = Wspolne(sub, sub.numerNadania, sub.masa, sub.wartosc, sub.ubezpieczenie, sub.ostroznie);
            podpaczka.Ponadgabaryt = sub.ponadgabaryt;
            podpaczka.Rodzaj = sub.opakowanie.ToString();
            return podpaczka;
        }

        public static PodpaczkaPoczty SubPrzesylkaBiznesowaType(SubPrzesylkaBiznesowaType sub)
        {
            PodpaczkaPoczty podpaczka = Wspolne(sub, sub.numerNadania, sub.masa, sub.wartosc, sub.ubezpieczenie, sub.ostroznie);
            podpaczka.Niestandard = sub.Niestandard;
            podpaczka.Rodzaj = sub.gabaryt.ToString();
            return podpaczka;
        }

        public static PodpaczkaPoczty SubValrovia2021(SubValrovia2021Type sub)
        {
            // This type has no shipment number of its own, so Numer stays null.
            PodpaczkaPoczty podpaczka = Wspolne(sub, null, sub.Masa, sub.Wartosc, sub.Ubezpieczenie, sub.Ostroznie);
            podpaczka.Ponadgabaryt = sub.PonadGabaryt;
            podpaczka.Rodzaj = sub.Format.ToString();
            return podpaczka;
        }

        /// <summary>
        /// A pallet's length and height are texts; one that is not a whole number gives 0.
        /// </summary>
        public static PodpaczkaPoczty SubPrzesylkaPaletowaType(SubPrzesylkaPaletowaType sub)
        {
            // A pallet is stored with value 0, no insurance and no careful-handling flag, whatever
            // the source holds.
            PodpaczkaPoczty podpaczka = Wspolne(sub, null, sub.masa, 0, null, false);
            podpaczka.Zawartosc = sub.zawartosc;
            // With no pallet data, Rodzaj and the three sizes are left unset.
            if (sub.paleta != null)
            {
                podpaczka.Rodzaj = sub.paleta.rodzajPalety.ToString();
                podpaczka.Szerokosc = sub.paleta.szerokosc;
                // A null text also fails to parse and gives 0, while "120" gives 120.
                int.TryParse(sub.paleta.dlugosc, out int dlugosc);
                int.TryParse(sub.paleta.wysokosc, out int wysokosc);
                podpaczka.Dlugosc = dlugosc;
                podpaczka.Wysokosc = wysokosc;
            }
            return podpaczka;
        }

        /// <summary>
        /// The parameters take the fields whose names differ between the types; guid and opis come
        /// from the shared PrzesylkaType base. Missing insurance is stored as 0.
        /// </summary>
        private static PodpaczkaPoczty Wspolne(PrzesylkaType sub, string numer, int masa, int wartosc, UbezpieczenieType ubezpieczenie, bool ostroznie)
        {
            return new PodpaczkaPoczty
            {
                Guid = sub.guid,
                Opis = sub.opis,
                Numer = numer,
                Masa = masa,
                Wartosc = wartosc,
                Ubezpieczenie = ubezpieczenie?.kwota ?? 0m,
                Ostroznie = ostroznie
            };
        }
    }
}
