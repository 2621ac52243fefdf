/*
 * Holds one delivery address that extends RekordAdresuWfMag with an id, company and recipient
 * names, a phone number and a pickup-point code, and can render itself as a printable block of
 * text. Each setter stores the new value and calls the inherited OnPropertyChanged only when the
 * value really differs, so listeners get one notification per real change. The country code,
 * postal code, town and street that GetString prints come from the base class.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.MODEL.ADRESY
{
    [Serializable]
    public class MiejsceDostawyWfMag : RekordAdresuWfMag
    {
        private int _id;
        private string _nazwaFirmy;
        private string _nazwaOdbiorcy;
        private string _telefon;
        private string _kodPunktuOdbioru;

        public MiejsceDostawyWfMag()
        { }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Assigning the same id again raises no notification.
                if (this._id != value)
                {
                    this._id = value;
                    this.OnPropertyChanged(nameof(Id));
                }
            }
        }
        public string NazwaFirmy
        {
            get
            {
                return _nazwaFirmy;
            }
            set
            {
                // Ordinal comparison means a change only in letter case still counts as a change,
                // and null and an empty string are treated as different values.
                if (!string.Equals(_nazwaFirmy, value, StringComparison.Ordinal))
                {
                    _nazwaFirmy = value;
                    this.OnPropertyChanged(nameof(this.NazwaFirmy));
                }
            }
        }

        public string NazwaOdbiorcy
        {
            get
            {
                return _nazwaOdbiorcy;
            }
            set
            {
                if (!string.Equals(_nazwaOdbiorcy, value, StringComparison.Ordinal))
                {
                    _nazwaOdbiorcy = value;
                    this.OnPropertyChanged(nameof(this.NazwaOdbiorcy));
                }
            }
        }

        public string Telefon
        {
            get
            {
                return _telefon;
            }
            set
            {
                if (!string.Equals(_telefon, value, StringComparison.Ordinal))
                {
                    _telefon = value;
                    this.OnPropertyChanged(nameof(this.Telefon));
                }
            }
        }

        public string KodPunktuOdbioru
        {
            get
            {
                return _kodPunktuOdbioru;
            }
            set
            {
                if (!string.Equals(_kodPunktuOdbioru, value, StringComparison.Ordinal))
                {
                    _kodPunktuOdbioru = value;
                    this.OnPropertyChanged(nameof(this.KodPunktuOdbioru));
                }
            }
        }

        /// <summary>
        /// Builds four lines: company name, recipient name, then country code, postal code and town
        /// joined by single spaces, then the street line; each line, the last included, ends with a
        /// newline. Id, Telefon and KodPunktuOdbioru are not printed. A null part leaves an empty
        /// line or an empty slot, so country "PL", postal code null and town "Lodz" give the third
        /// line "PL  Lodz".
        /// </summary>
        public string GetString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(this.NazwaFirmy);
            sb.AppendLine(this.NazwaOdbiorcy);
            sb.AppendLine(this.KodKraju + " " + this.KodPocztowy + " " + this.Miejscowosc);
            sb.AppendLine(this.UlicaNrDom);
            return sb.ToString();
        }
    }
}
