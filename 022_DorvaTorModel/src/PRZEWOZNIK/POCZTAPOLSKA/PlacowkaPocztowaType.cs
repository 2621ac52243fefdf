/*
 * Carries one post office's details as plain auto-properties without change notification and
 * formats them into a single description line; id is the key that
 * PlacowkiOdbioruPrzesylek.Znajdz(int) looks up.
 */
using System;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class PlacowkaPocztowaType
    {
        /// <summary>
        /// Id urzedu pocztowego
        /// </summary>
        public int id { get; set; }

        public string prefixNazwy { get; set; }

        public string nazwa { get; set; }

        public string wojewodztwo { get; set; }

        public string powiat { get; set; }

        public string miejsce { get; set; }

        public string kodPocztowy { get; set; }

        public string miejscowosc { get; set; }

        public string ulica { get; set; }

        public string numerDomu { get; set; }

        public string numerLokalu { get; set; }

        public string nazwaWydruk { get; set; }

        public bool punktWydaniaEPrzesylki { get; set; }

        public bool powiadomienieSMS { get; set; }

        public bool punktWydaniaPrzesylkiBiznesowejPlus { get; set; }

        public bool punktWydaniaPrzesylkiBiznesowej { get; set; }

        public string idZPO { get; set; }

        public string GetDanePlacowki()
        {
            // Example: id 12, nazwa "A", kodPocztowy "00950", miejscowosc "B" give "(12) A, 00950
            // B, " followed by what GetUlicaZNumerem returns for the street parts; nazwa is used
            // here, not nazwaWydruk.
            return String.Format("({0}) {1}, {2} {3}, {4}", id, nazwa, kodPocztowy, miejscowosc, StringUtilsStd.GetUlicaZNumerem(ulica, numerDomu, numerLokalu));
        }
    }
}
