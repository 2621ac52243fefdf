namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
 {
     /// <summary>
     /// Klasa przechowująca dane listu: numer przewozowy
     /// oraz Guid konta, na które został nadany.
     /// </summary>
    public class DaneListuPatron
     {
        /// <summary>
        /// Identyfikator rekordu w bazie danych.
        /// </summary>
        public int Id { get; set; }

         /// <summary>
         /// Konto na które został nadany list.
         /// </summary>
        public string GuidKonta { get; set; }

        /// <summary>
        /// Numer paczki nadany przez Przewoźnika Patron Plus.
        /// </summary>
        public string NumerListu { get; set; }
     }
}
