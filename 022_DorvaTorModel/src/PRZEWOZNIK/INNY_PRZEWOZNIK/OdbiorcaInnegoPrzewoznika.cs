/*
 * Extends the sender-like contact type with an external number, NIP and a company flag for a
 * shipment's recipient. Each setter raises a change notification only when the value actually
 * changes.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    using System;

    [Serializable]
    public class OdbiorcaInnegoPrzewoznika : KontrahentInnegoPrzewoznika
    {
        #region Atrybuty

        private string numerZewnetrzny;
        private string nip;
        /// <summary>
        /// Stored by ListInnegoPrzewoznika as '1' or '0' and read back as true only for the text 1.
        /// </summary>
        private bool czyFirma;

        #endregion Atrybuty

        #region Konstruktor

        public OdbiorcaInnegoPrzewoznika()
            : base()
        {
        }

        #endregion Konstruktor

        #region Wlasciwosci

        public string NumerZewnetrzny
        {
            get
            {
                return this.numerZewnetrzny;
            }

            set
            {
                // Ordinal comparison treats null and an empty string as different, so replacing
                // null with an empty string still notifies.
                if (string.Equals(this.numerZewnetrzny, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerZewnetrzny = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.NumerZewnetrzny);
            }
        }

        public string Nip
        {
            get
            {
                return this.nip;
            }

            set
            {
                if (string.Equals(this.nip, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nip = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Nip);
            }
        }

        public bool CzyFirma
        {
            get
            {
                return this.czyFirma;
            }

            set
            {
                // Plain equality on the flag, so setting the same value twice raises only one
                // notification.
                if (this.czyFirma == value)
                {
                    return;
                }

                this.czyFirma = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.CzyFirma);
            }
        }

        #endregion Wlasciwosci
    }
}
