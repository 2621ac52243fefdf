/*
 * Holds a list's Status, NumerListu, OpisBledu, Data and label paths. The constructor starts
 * SciezkiEtykiet as an empty list, so paths can be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class ReferencjaListuWydania
    {
        public ReferencjaListuWydania()
        {
            SciezkiEtykiet = new List<string>();
        }

        public int Status { get; set; }
        public string NumerListu { get; set; }
        public string OpisBledu { get; set; }
        public List<string> SciezkiEtykiet { get; set; }
        public DateTime Data { get; set; }

    }
}
