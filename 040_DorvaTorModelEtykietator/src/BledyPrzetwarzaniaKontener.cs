/*
 * Collects processing error messages in the order they are added, reports whether any exist, and
 * returns them either as a list or joined into one text separated by Environment.NewLine.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator
{
    public class BledyPrzetwarzaniaKontener : IBledyPrzetwarzaniaKontener
    {
        private List<string> _komunikaty;

        public BledyPrzetwarzaniaKontener()
        {
            _komunikaty = new List<string>();
        }

        public void Add(string tresc)
        {
            _komunikaty.Add(tresc);
        }

        public bool Any()
        {
            return _komunikaty?.Any() ?? false;
        }

        /// <summary>
        /// Returns the internal list itself, not a copy, so entries the caller adds appear in later
        /// Any and GetKomunikat results.
        /// </summary>
        public List<string> GetList()
        {
            return _komunikaty ?? new List<string>();
        }

        public string GetKomunikat()
        {
            return Laczenie.ZlaczStringi(_komunikaty, Environment.NewLine);
        }
    }
}
