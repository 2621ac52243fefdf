/*
 * Holds numbering, dates, id references and text fields as plain properties with no logic. Every
 * member except Id is nullable or a string, so a partly filled instance is valid here. Id alone
 * reads 0 until assigned.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Zlecenie
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> DataUtworzenia { get; set; }
        public Nullable<System.DateTime> DataModyfikacji { get; set; }
        public Nullable<int> IdUzytWpr { get; set; }
        public Nullable<int> IdUzytMod { get; set; }
        /// <summary>
        /// Zrodlo is a Nullable&lt;short&gt; code. IdZrodla, NumerZrodlowy and BazaZrodla sit
        /// beside it as separate values that nothing here checks against each other.
        /// </summary>
        public Nullable<short> Zrodlo { get; set; }
        public Nullable<int> IdZrodla { get; set; }
        public string NumerZrodlowy { get; set; }
        public Nullable<int> IdRodzaju { get; set; }
        public Nullable<int> IdPriorytetu { get; set; }
        public string NrZewnetrzny { get; set; }
        /// <summary>
        /// NrKolejny, NrPelny and NrZewnetrzny are stored independently, and the class does not
        /// build NrPelny from NrKolejny.
        /// </summary>
        public Nullable<int> NrKolejny { get; set; }
        public string NrPelny { get; set; }
        public string Podtytul { get; set; }
        public Nullable<System.DateTime> DataPrzyjecia { get; set; }
        public Nullable<System.DateTime> DataRealizacji { get; set; }
        public Nullable<int> IdZleceniodawcy { get; set; }
        public Nullable<int> IdOdbiorcy { get; set; }
        /// <summary>
        /// IdAdresuDostawy and IdAdresuZaladunku are both Nullable&lt;int&gt;, so either address
        /// reference may be missing.
        /// </summary>
        public Nullable<int> IdAdresuDostawy { get; set; }
        /// <summary>
        /// This string property shares its name with the Uwaga class but holds plain text, not a
        /// reference to that class.
        /// </summary>
        public string Uwaga { get; set; }
        public string BazaZrodla { get; set; }
        public string CzyAktywny { get; set; }
        public Nullable<int> IdAdresuZaladunku { get; set; }
    }
}
