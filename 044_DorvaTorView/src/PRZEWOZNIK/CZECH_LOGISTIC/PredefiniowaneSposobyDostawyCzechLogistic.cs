/*
 * Builds a fixed list of 32 delivery methods on each call, using Nowy to make each one from a
 * carrier code, a display name and a parcel type. A code can repeat with different types (CP three
 * times, geis four times), and one type such as parcel serves many codes. So neither Kod nor Typ
 * alone picks out an entry; in this list, the pair of them does.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Delivery methods offered for adding to the dictionary: the carrier codes and parcel types
    /// the broker accepts (the same codes and types the export methods map to).
    /// </summary>
    public static class PredefiniowaneSposobyDostawyCzechLogistic
    {
        /// <summary>
        /// New instances on every call, so an added entry can be edited without changing the list.
        /// </summary>
        public static List<SposobDostawyCzechLogistic> Get()
        {
            // Callers receive the entries in this order. Codes and types are stored exactly as
            // written, including their mixed case.
            return new List<SposobDostawyCzechLogistic>
            {
                Nowy("CP", "Česká pošta - paczka", "parcel"),
                Nowy("CP", "Česká pošta - Balík Do balíkovny", "balikdobalikovny"),
                Nowy("CP", "Česká pošta - Balík Na poštu", "baliknapostu"),
                Nowy("PPL", "PPL - paczka", "parcel"),
                Nowy("PPL", "PPL - paleta", "pallet"),
                Nowy("SP", "Slovenská pošta - paczka", "parcel"),
                Nowy("gls", "GLS - paczka", "parcel"),
                Nowy("glshu", "GLS Węgry - paczka", "parcel"),
                Nowy("fed", "FedEx - paczka", "parcel"),
                Nowy("dpd", "DPD - paczka", "parcel"),
                Nowy("dpdro", "DPD Rumunia - paczka", "parcel"),
                Nowy("dpdhu", "DPD Węgry - paczka", "parcel"),
                Nowy("fofr", "FOFR - paczka", "parcel"),
                Nowy("fofr", "FOFR - paleta", "pallet"),
                Nowy("sps", "SPS - paczka", "parcel"),
                Nowy("econt", "Econt - paczka", "parcel"),
                Nowy("sprinter", "Sprinter - paczka", "parcel"),
                Nowy("pickpack", "Pick Pack Pont - punkt", "point"),
                Nowy("fancourier", "FAN Courier - paczka", "parcel"),
                Nowy("speedy", "Speedy - paczka", "parcel"),
                Nowy("123kurier", "123kurier - paczka", "parcel"),
                Nowy("zasielSk", "Zásielkovňa SK - punkt", "point"),
                Nowy("zasielCz", "Zásilkovna CZ - punkt", "point"),
                Nowy("sameday", "Sameday - paczka", "parcel"),
                Nowy("wedo", "WE|DO - paczka", "parcel"),
                Nowy("overseas", "Overseas - paczka", "parcel"),
                Nowy("mpl", "MPL - paczka", "parcel"),
                Nowy("slovenije", "Pošta Slovenije - paczka", "parcel"),
                Nowy("geis", "Geis - paczka", "parcel"),
                Nowy("geis", "Geis - Geis Point", "geispoint"),
                Nowy("geis", "Geis - paleta", "pallet"),
                Nowy("geis", "Geis - półpaleta", "halfpalle0t"),
            };
        }

        /// <summary>
        /// Only Kod, Nazwa and Typ are set; any other property keeps the value the constructor
        /// gives it.
        /// </summary>
        private static SposobDostawyCzechLogistic Nowy(string kod, string nazwa, string typ)
        {
            return new SposobDostawyCzechLogistic { Kod = kod, Nazwa = nazwa, Typ = typ };
        }
    }
}
