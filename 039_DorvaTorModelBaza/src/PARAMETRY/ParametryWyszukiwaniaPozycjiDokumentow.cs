/*
 * Holds search criteria for document positions: operator, PMS ids, source system, PMS database
 * name and position ids.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.PARAMETRY
{
    public class ParametryWyszukiwaniaPozycjiDokumentow
    {
        public ParametryWyszukiwaniaPozycjiDokumentow()
        {
            // IdPms starts as an empty list, but IdPozycjiPms stays null until assigned.
            IdPms = new List<string>();
        }
        public int IdOperatora { get; set; }
        public List<string> IdPms { get; set; }
        public Zrodlo Pms { get; set; }
        public string NazwaBazyPms { get; set; }
        public List<long> IdPozycjiPms { get; set; }
    }
}
