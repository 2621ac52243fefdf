/*
 * A plain record tied to a document by IdWydania, a long like MagWydania.Id. Status is held three
 * ways (int, code and name), and nothing here keeps them consistent.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagWydaniaList
    {
        public long Id { get; set; }
        public long IdWydania { get; set; }
        public long IdListu { get; set; }
        public DateTime Data { get; set; }
        public int Status { get; set; }
        public string StatusKod { get; set; }
        public string StatusNazwa { get; set; }
        public string NumerListu { get; set; }
        public string NumeryPaczek { get; set; }
        public string OpisBledu { get; set; }
        public string SciezkiEtykiet { get; set; }
        public int? MetodaId { get; set; }
        public string MetodaKod { get; set; }
        public string MetodaNazwa { get; set; }
    }
}
