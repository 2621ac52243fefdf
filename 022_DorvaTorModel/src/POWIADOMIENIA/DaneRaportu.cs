/*
 * Holds the outcome of sending one notification. The outcome covers the document number, the
 * recipient name and e-mail, whether it was sent, the list number, the courier and an error
 * message. All values are set once in the constructor and are then only readable.
 */
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class DaneRaportu
    {
        private String numerDokumentu;
        private String nazwaOdbiorcy;
        private String emailOdbiorcy;
        private bool czyWyslane;
        private String numerListu;
        private String kurier;
        private String blad;

        /// <summary>
        /// The argument order differs from the field order. The nrDokumentuPms value goes to
        /// numerDokumentu and nazwaMetody becomes kurier. The error text is the last argument, so
        /// check call sites when adding a parameter.
        /// </summary>
        public DaneRaportu(String nrDokumentuPms, String nazwaOdbiorcy, String emailOdbiorcy, bool czyWyslane, String numerListu, String nazwaMetody, string komunikatBledu)
        {
            this.numerDokumentu = nrDokumentuPms;
            this.nazwaOdbiorcy = nazwaOdbiorcy;
            this.emailOdbiorcy = emailOdbiorcy;
            this.czyWyslane = czyWyslane;
            this.blad = komunikatBledu;
            this.numerListu = numerListu;
            this.kurier = nazwaMetody;
        }

        public String NumerDokumentu
        {
            get { return numerDokumentu; }
        }

        public String NazwaOdbiorcy
        {
            get { return nazwaOdbiorcy; }
        }

        public String EmailOdbiorcy
        {
            get { return emailOdbiorcy; }
        }

        public bool CzyWyslane
        {
            get { return czyWyslane; }
        }

        public String Blad
        {
            get { return blad; }
        }

        public String NumerListu
        {
            get { return numerListu; }
        }

        public String Kurier
        {
            get { return kurier; }
        }
    }
}
