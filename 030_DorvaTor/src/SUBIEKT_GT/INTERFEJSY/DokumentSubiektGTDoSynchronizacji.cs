/*
 * Carries one document together with its item lines, goods and a log as one serializable unit. The
 * constructor that takes a document starts both lists empty; the parameterless one leaves every
 * property null, and neither constructor sets Log.
 */
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class DokumentSubiektGTDoSynchronizacji
    {
        public DokumentSubiektGTDoSynchronizacji()
        {

        }

        public DokumentSubiektGTDoSynchronizacji(DokumentSubiektGT dokument)
        {
            this.Dokument = dokument;
            this.ListaPozycji = new List<PozycjaSubiektGT>();
            this.ListaTowarow = new List<TowarSubiektGT>();
        }

        public DokumentSubiektGT Dokument { get; set; }
        public List<PozycjaSubiektGT> ListaPozycji { get; set; }
        public List<TowarSubiektGT> ListaTowarow { get; set; }
        public List<string> Log { get; set; }
    }
}
