/*
 * Holds one shipment record: the owning account, the identifiers of its source record, the list
 * and closing numbers, the export, import and closing dates, the export method, a net price with
 * currency, a tracking URL and the current status. Every setter compares the new value with the
 * stored one and returns early when they match, so PropertyChanged from RekordListyBase fires only
 * on a real change. SetZamkniecie writes the closing number and date together and replaces the
 * status. CzyZamkniety treats the record as closed only when both of those are set.
 * GetLinkTrackingu returns the stored tracking URL or builds one from the list number and export
 * method.
 */
using System;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.COMON.ABSTRAKTY
{
    /// <summary>
    /// The record is serializable together with its RekordListyBase state; the base class keeps the
    /// PropertyChanged handlers out of the serialized data.
    /// </summary>
    [Serializable]
    public class DaneNadania : RekordListyBase, INTERFEJSY.IDanePms
    {
        private string guidKonta;
        private string nazwaKonta;
        private int id;
        private string idPms;
        private COMMON.ENUMS.Zrodlo pms;
        private string numerPms;
        private string nazwaBazy;
        private string numerListu;
        private string numerZamkniecia;
        /// <summary>
        /// DateTime.MinValue, the default, stands for a date that is not set yet; CzyZamkniety
        /// relies on this for dataZamkniecia, and ResetujNadania writes it back.
        /// </summary>
        private System.DateTime dataEksportu;
        private System.DateTime dataImportu;
        private System.DateTime dataZamkniecia;
        private COMMON.ENUMS.MetodaEksportuEnum metodaEksportu;
        private decimal cenaNetto;
        private string cenaNettoWaluta;
        private string urlTrackingu;
        private RekordStatusu status;

        public DaneNadania()
        {
            // This makes Status non-null on a new record. The setter does raise PropertyChanged
            // here, but no handler can be attached yet.
            Status = new RekordStatusu();
        }

        public string GuidKonta
        {
            get { return guidKonta; }

            set
            {
                // Ordinal comparison is case-sensitive and treats null and an empty string as
                // different, so changing null to an empty string still raises PropertyChanged.
                if (String.Equals(guidKonta, value, StringComparison.Ordinal))
                {
                    return;
                }

                guidKonta = value;
                OnPropertyChanged(ArgumentyZmianNadan.GuidKonta);
            }
        }

        public string NazwaKonta
        {
            get { return nazwaKonta; }

            set
            {
                if (String.Equals(nazwaKonta, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwaKonta = value;
                OnPropertyChanged(ArgumentyZmianNadan.NazwaKonta);
            }
        }

        public int ID
        {
            get { return id; }

            set
            {
                if (id == value)
                {
                    return;
                }

                id = value;
                OnPropertyChanged(ArgumentyZmianNadan.ID);
            }
        }

        public string IdPms
        {
            get { return idPms; }

            set
            {
                if (String.Equals(idPms, value, StringComparison.Ordinal))
                {
                    return;
                }

                idPms = value;
                OnPropertyChanged(ArgumentyZmianNadan.IdPms);
            }
        }

        public COMMON.ENUMS.Zrodlo Pms
        {
            get { return pms; }

            set
            {
                if (pms == value)
                {
                    return;
                }

                pms = value;
                OnPropertyChanged(ArgumentyZmianNadan.Pms);
            }
        }

        public string NumerPms
        {
            get { return numerPms; }

            set
            {
                if (String.Equals(numerPms, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerPms = value;
                OnPropertyChanged(ArgumentyZmianNadan.NumerPms);
            }
        }

        public string NazwaBazy
        {
            get { return nazwaBazy; }

            set
            {
                if (String.Equals(nazwaBazy, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwaBazy = value;
                OnPropertyChanged(ArgumentyZmianNadan.NazwaBazy);
            }
        }

        public string NumerListu
        {
            get { return numerListu; }

            set
            {
                if (String.Equals(numerListu, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerListu = value;
                OnPropertyChanged(ArgumentyZmianNadan.NumerListu);
            }
        }

        public string NumerZamkniecia
        {
            get { return numerZamkniecia; }

            set
            {
                if (String.Equals(numerZamkniecia, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerZamkniecia = value;
                OnPropertyChanged(ArgumentyZmianNadan.NumerZamkniecia);
            }
        }

        public System.DateTime DataEksportu
        {
            get { return dataEksportu; }

            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind counts
                // as unchanged and raises no notification.
                if (DateTime.Equals(dataEksportu, value))
                {
                    return;
                }

                dataEksportu = value;
                OnPropertyChanged(ArgumentyZmianNadan.DataEksportu);
            }
        }

        public System.DateTime DataImportu
        {
            get { return dataImportu; }

            set
            {
                if (DateTime.Equals(dataImportu, value))
                {
                    return;
                }

                dataImportu = value;
                OnPropertyChanged(ArgumentyZmianNadan.DataImportu);
            }
        }

        public System.DateTime DataZamkniecia
        {
            get { return dataZamkniecia; }

            set
            {
                if (DateTime.Equals(dataZamkniecia, value))
                {
                    return;
                }

                dataZamkniecia = value;
                OnPropertyChanged(ArgumentyZmianNadan.DataZamkniecia);
            }
        }

        public COMMON.ENUMS.MetodaEksportuEnum MetodaEksportu
        {
            get { return metodaEksportu; }

            set
            {
                if (metodaEksportu == value)
                {
                    return;
                }

                metodaEksportu = value;
                OnPropertyChanged(ArgumentyZmianNadan.MetodaEksportu);
            }
        }

        public decimal CenaNetto
        {
            get { return cenaNetto; }

            set
            {
                // Decimal equality ignores scale, so assigning 1.00 over 1.0 keeps the old value
                // and raises nothing.
                if (Decimal.Equals(cenaNetto, value))
                {
                    return;
                }

                cenaNetto = value;
                OnPropertyChanged(ArgumentyZmianNadan.CenaNetto);
            }
        }

        public string CenaNettoWaluta
        {
            get { return cenaNettoWaluta; }

            set
            {
                if (String.Equals(cenaNettoWaluta, value, StringComparison.Ordinal))
                {
                    return;
                }

                cenaNettoWaluta = value;
                OnPropertyChanged(ArgumentyZmianNadan.CenaNettoWaluta);
            }
        }

        public string UrlTrackingu
        {
            get { return urlTrackingu; }

            set
            {
                if (String.Equals(urlTrackingu, value, StringComparison.Ordinal))
                {
                    return;
                }

                urlTrackingu = value;
                OnPropertyChanged(ArgumentyZmianNadan.UrlTrackingu);
            }
        }

        public RekordStatusu Status
        {
            get { return status; }

            set
            {
                // Static object.Equals falls back to reference equality unless RekordStatusu
                // overrides Equals, so assigning another instance normally counts as a change.
                if (Equals(status, value))
                {
                    return;
                }

                status = value;
                OnPropertyChanged(ArgumentyZmianNadan.Status);
            }
        }

        /// <summary>
        /// Marks the record closed. The number and date are what CzyZamkniety checks, and the new
        /// status is built from the closing date, the current NumerListu and the PP_PMA value's
        /// description and name, so NumerListu must already be set when this runs.
        /// </summary>
        public void SetZamkniecie(string numerDpp, DateTime dataPrzygotowaniaDpp)
        {
            NumerZamkniecia = numerDpp;
            DataZamkniecia = dataPrzygotowaniaDpp;
            Status = new RekordStatusu(dataPrzygotowaniaDpp, NumerListu,"",ENUMS.StatusAplikacji.PP_PMA.GetOpisAlboWartosc(), ENUMS.StatusAplikacji.PP_PMA.ToString());
        }

        public bool CzyZamkniety()
        {
            // Both conditions are needed: a closing number with a MinValue date is not closed, and
            // neither is a date with a null or empty number.
            return DataZamkniecia > DateTime.MinValue && !String.IsNullOrEmpty(NumerZamkniecia);
        }

        public string GetLinkTrackingu()
        {
            // A whitespace-only UrlTrackingu counts as missing, the same as null.
            if (!string.IsNullOrWhiteSpace(UrlTrackingu))
            {
                return UrlTrackingu;
            }

            // Without a stored URL, the link is generated from NumerListu and MetodaEksportu.
            return TrackingLinkGenerator.DoWWW(this.NumerListu, this.MetodaEksportu);
        }
    }
}
