/*
 * Holds the settings of one account; construction gives it a fresh GUID string as Id, an empty
 * sender record and a Timeout of 60, and the GUID form matters because KontaPocztyPolskiej matches
 * ids both as strings and as parsed GUIDs.
 */
using System;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class KontoPocztyPolskiej : KontoDostepoweBase, IKontoDostepowe
    {
        public KontoPocztyPolskiej()
        {
            this.Id = Guid.NewGuid().ToString();
            this.NadawcaDoIwd = new NadawcaIwd();
            this.Timeout = 60;
        }

        public string Login { get; set; }

        public string Haslo { get; set; }

        public BuforType AktywnyZbior { get; set; }

        public bool WstawiajDoDomyslnegoZbioruValrelioNieMaAktywnego { get; set; }

        public string NumerRachunkuBankowego { get; set; }

        public NadawcaIwd NadawcaDoIwd { get; set; }

        public bool CzySaPodstawoweDane
        {
            get
            {
                // True only when both Login and Haslo contain a non-whitespace character; a null,
                // empty or blank value in either makes it false.
                return !(String.IsNullOrWhiteSpace(Login) || String.IsNullOrWhiteSpace(Haslo));
            }
        }

        public bool CzyStatycznaListaPlacowek { get; set; }

        public int Timeout { get; set; }

        public bool CzyWeryfikacjaEmailAllegro { get; set; }
    }
}
