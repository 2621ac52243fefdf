/*
 * Plain record whose long IdTransakcji has the same type as S2sgt.IdTransakcji, so the two compare
 * without conversion. Guid is a string, so its format is not checked here.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class S2sgtAkcje
    {
        public int Id { get; set; }
        public long IdTransakcji { get; set; }
        public short? TypAkcji { get; set; }
        /// <summary>
        /// DataUtworzenia is non-nullable and reads as DateTime.MinValue until set.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        public short? StanOperacji { get; set; }
        public string Komentarz { get; set; }
        public string Nazwa { get; set; }
        public string Guid { get; set; }
    }
}
