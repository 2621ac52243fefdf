using DorvaTor.SELLO.ENUMS;
using System;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// Transaction row: payment state, amounts, status and auction details.
    /// </summary>
    public class DaneTransakcjiSello
    {
        //========================================================================
        /// <summary>
        /// ID transakcji
        /// </summary>
        public int ID { get; set; }
        //========================================================================
        /// <summary>
        /// informacja o tym, czy transakcja została opłacona
        /// </summary>
        public bool CzyOplacona { get; set; }
        //========================================================================
        /// <summary>
        /// łączna wartość transakcji
        /// </summary>
        public decimal Wartosc { get; set; }
        //========================================================================
        /// <summary>
        /// wartość wpłaconej przez użytkownika kwoty
        /// </summary>
        public decimal WplaconaKwota { get; set; }
        //========================================================================
        /// <summary>
        /// data wpłaty za transakcję
        /// </summary>
        public DateTime DataWplaty { get; set; }
        //========================================================================
        /// <summary>
        /// status transakcji
        /// </summary>
        public StatusTransakcji Status { get; set; }
        //========================================================================
        /// <summary>
        /// wartość zapisana do dodatkowej informacji (poczta, mobi itp.)
        /// </summary>
        public string Nick { get; set; }
        //========================================================================
        /// <summary>
        /// tytuł aukcji
        /// </summary>
        public string TytulAukcji { get; set; }
        //========================================================================
        /// <summary>
        /// numer aukcji
        /// </summary>
        public string NumerAukcji { get; set; }
        //========================================================================
    }
}
