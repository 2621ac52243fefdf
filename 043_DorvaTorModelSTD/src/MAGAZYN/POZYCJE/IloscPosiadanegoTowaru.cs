/*
 * Represents an owned quantity of one product, built from a summarized scan plus the product's
 * data. The constructor copies the ids, the remaining (not original) quantity and the incomplete
 * flag from the scan. Dodaj is the only member that changes the quantity afterwards, and it also
 * detaches the entry from its scan.
 */
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using System;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.MAGAZYN.POZYCJE
{
    [Serializable]
    public class IloscPosiadanegoTowaru
    {
        public IloscPosiadanegoTowaru() { }
        public IloscPosiadanegoTowaru(SkanDoPodsumowania skan, DaneTowaru towar)
        {
            IdSkanu = skan.Id;
            Ilosc = skan.IloscPozostala;
            IdTowaru = skan.IdTowaru;
            IdDokumentu = skan.IdDokumentu;
            CzyUszkodzone = skan.CzyNiepelny;
            Uwagi = skan.CzyNiepelny;
            IdNosnika = skan.IdKontenera;

            Dane = towar;
        }

        public long IdSkanu { get; private set; }
        public int IdNosnika { get; set; }
        public decimal Ilosc { get; private set; }
        public string IdTowaru { get; private set; }
        public string IdDokumentu { get; private set; }
        public bool CzyUszkodzone { get; private set; }
        public bool Uwagi { get; private set; }

        public DaneTowaru Dane { get; private set; }

        /// <summary>
        /// Zwiekszenie ilosci oraz ustawienie rozliczenia jako niestandardowe
        /// </summary>
        /// <param name="ilosc"></param>
        public void Dodaj(decimal ilosc)
        {
            // Only a positive id is reset, so a negative IdSkanu stays as is. For example, IdSkanu
            // 15 with Ilosc 3, after Dodaj(2), gives IdSkanu 0 and Ilosc 5.
            if (IdSkanu > 0) // 0 - symbolizuje, ze to wpisanie recznie
            {
                IdSkanu = 0;
            }

            Ilosc += ilosc;
        }
    }
}
