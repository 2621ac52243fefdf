/*
 * A plain record of one Stan value with its Data and two user ids, keyed to a document by
 * IdWydania.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagWydaniaLog
    {
        public long Id { get; set; }
        public long IdWydania { get; set; }
        public short Stan { get; set; }
        public DateTime Data { get; set; }
        public int IdUzytMod { get; set; }
        public int IdPrzypOper { get; set; }
    }
}
