/*
 * Turns the positional command-line array into a ParametryWywolaniaAplikacji through the static
 * ZArgumentow, which reads six slots in a fixed order, validates each one and fills one property
 * per slot. Parsing stops at the first bad slot with a KomunikatException, so a caller gets either
 * a fully filled object or an exception.
 */
using ENUMS = DorvaTor.ModelSTD.COMMON.ENUMS;
using System;

namespace DorvaTor.COMMON
{
    [Serializable]
    public class ParametryWywolaniaAplikacji
    {
        public ParametryWywolaniaAplikacji() { }

        public ENUMS.Zrodlo Zrodlo { get; set; }
        public WFMAG.ENUMS.KontekstWywolania Kontekst { get; set; }
        public ENUMS.MetodaEksportuEnum Metoda { get; set; }
        public int IdObiektu { get; set; }
        public string NrObiektu { get; set; }
        public bool WywolajOknoEdycji { get; set; }

        /// <summary>
        /// Slots are args[0] Zrodlo, args[1] Kontekst, args[2] Metoda, args[3] IdObiektu, args[4]
        /// NrObiektu and args[5] the edit flag. Only null and empty arrays are checked up front, so
        /// a non-empty array with fewer than six entries throws IndexOutOfRangeException at the
        /// first missing index.
        /// </summary>
        public static ParametryWywolaniaAplikacji ZArgumentow(string[] args)
        {
            if (args == null)
                throw new ArgumentNullException(nameof(args));

            if (args.Length == 0)
                throw new ArgumentException("Nie podano listy argumentów", nameof(args));

            ParametryWywolaniaAplikacji parametry = new ParametryWywolaniaAplikacji();

            ENUMS.Zrodlo zrodlo = 0;
            // Enum.TryParse also accepts numeric strings, including numbers with no named member,
            // so the check below is still needed.
            if (!Enum.TryParse(args[0], out zrodlo))
                throw new ModelSTD.WYJATKI.KomunikatException("Nie ma takiego źródła valrelio: " + args[0]);

            // For example, args[0] = "0" parses successfully to 0 and is rejected here.
            if (zrodlo == 0 || zrodlo == ENUMS.Zrodlo.Nieznane)
                throw new ModelSTD.WYJATKI.KomunikatException($"Nieprawidłowe źródło: {zrodlo}");

            parametry.Zrodlo = zrodlo;

            WFMAG.ENUMS.KontekstWywolania kontekstWywolania = WFMAG.ENUMS.KontekstWywolania.Brak;
            if (!Enum.TryParse(args[1], out kontekstWywolania))
                throw new ModelSTD.WYJATKI.KomunikatException("Kontekst " + args[1] + " nie jest obsługiwany");

            parametry.Kontekst = kontekstWywolania;

            ENUMS.MetodaEksportuEnum metodaEksportu = 0;
            if (!Enum.TryParse(args[2], out metodaEksportu))
                throw new ModelSTD.WYJATKI.KomunikatException("Nie ma takiej metody valrelio " + args[2]);

            parametry.Metoda = metodaEksportu;

            int idObiektu = 0;
            // For example, "42" gives IdObiektu 42, while "4.2" or "abc" fail and throw.
            if (!int.TryParse(args[3], out idObiektu))
                throw new ModelSTD.WYJATKI.KomunikatException("ID " + args[3] + " nie jest poprawną liczbą całkowitą");

            parametry.IdObiektu = idObiektu;
            // Taken verbatim with no check, so an empty string is accepted.
            parametry.NrObiektu = args[4];

            string wywolajEdycje = args[5];
            // Only the exact strings "1" and "0" pass, so "true" or " 1" throw.
            if (wywolajEdycje != "1" && wywolajEdycje != "0")
                throw new ModelSTD.WYJATKI.KomunikatException("Niepradiwłowy parametr edycji: " + wywolajEdycje);

            parametry.WywolajOknoEdycji = wywolajEdycje == "1";

            return parametry;
        }
    }
}
