/*
 * Holds the data of one shipment: four addresses, additional services, label options, package
 * counts and tracking data. Each property raises change notification through the base class's
 * OnPropertyChanged. The constructor fills every non-string reference-type property with an empty
 * object, so the summary methods at the end can dereference them directly. Those methods serve
 * IPozycjaZestawienia by mapping its queries onto these properties, for example returning the
 * recipient address in manifest layout.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
    using System;

    [Serializable]
    public class WyswietlanyListGlsDe : DaneNadania, IPozycjaZestawienia
    {
        private string numerKlienta;
        private AdresGlsDe nadawcaAlternatywny;
        private AdresGlsDe odbiorca;
        private AdresGlsDe adresPodjecia;
        private AdresGlsDe adresZwrotu;
        private DateTime dataNadania;
        private string referencje;
        private UslugiGlsDe uslugiDodatkowe;
        private string incoterm;
        private FormatEtykietyGlsDe formatEtykiety;
        private WielkoscEtykietyGlsDe wielkoscEtykiety;
        private string location;
        private string idTrackingu;
        private int liczbaPaczek;
        private int liczbaPaczekZwrotnych;

        /// <summary>
        /// The empty objects created here keep Odbiorca and UslugiDodatkowe non-null, which
        /// GetAdresOdbiorcy and GetKwotaPobrania rely on. String fields stay null, and DataNadania
        /// stays DateTime.MinValue until set.
        /// </summary>
        public WyswietlanyListGlsDe()
            : base()
        {
            this.NadawcaAlternatywny = new AdresGlsDe();
            this.Odbiorca = new AdresGlsDe();
            this.AdresPodjecia = new AdresGlsDe();
            this.AdresZwrotu = new AdresGlsDe();
            this.UslugiDodatkowe = new UslugiGlsDe();
        }
        

        public string NumerKlienta
        {
            get { return this.numerKlienta; }

            set
            {
                if (string.Equals(this.numerKlienta, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerKlienta = value;
                this.OnPropertyChanged(jq.NumerKlienta);
            }
        }

        public AdresGlsDe NadawcaAlternatywny
        {
            get { return this.nadawcaAlternatywny; }

            set
            {
                // AdresGlsDe does not override Equals, so this is a reference check. Assigning a
                // different object with identical fields still notifies. Editing fields of the
                // current address raises only that address's own event, not one for
                // NadawcaAlternatywny.
                if (object.Equals(this.nadawcaAlternatywny, value))
                {
                    return;
                }

                this.nadawcaAlternatywny = value;
                this.OnPropertyChanged(jq.NadawcaAlternatywny);
            }
        }

        public AdresGlsDe Odbiorca
        {
            get { return this.odbiorca; }

            set
            {
                if (object.Equals(this.odbiorca, value))
                {
                    return;
                }

                this.odbiorca = value;
                this.OnPropertyChanged(jq.Odbiorca);
            }
        }

        public AdresGlsDe AdresPodjecia
        {
            get { return this.adresPodjecia; }

            set
            {
                if (object.Equals(this.adresPodjecia, value))
                {
                    return;
                }

                this.adresPodjecia = value;
                this.OnPropertyChanged(jq.AdresPodjecia);
            }
        }

        public AdresGlsDe AdresZwrotu
        {
            get { return this.adresZwrotu; }

            set
            {
                if (object.Equals(this.adresZwrotu, value))
                {
                    return;
                }

                this.adresZwrotu = value;
                this.OnPropertyChanged(jq.AdresZwrotu);
            }
        }
        public DateTime DataNadania
        {
            get { return this.dataNadania; }

            set
            {
                // DateTime equality compares ticks only, so two values that differ only in Kind
                // count as equal and do not notify.
                if (DateTime.Equals(this.dataNadania, value))
                {
                    return;
                }

                this.dataNadania = value;
                this.OnPropertyChanged(jq.DataNadania);
            }
        }
        public string Referencje
        {
            get { return this.referencje; }

            set
            {
                if (string.Equals(this.referencje, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.referencje = value;
                this.OnPropertyChanged(jq.Referencje);
            }
        }

        public UslugiGlsDe UslugiDodatkowe
        {
            get { return this.uslugiDodatkowe; }

            set
            {
                if (object.Equals(this.uslugiDodatkowe, value))
                {
                    return;
                }

                this.uslugiDodatkowe = value;
                this.OnPropertyChanged(jq.UslugiDodatkowe);
            }
        }
        public string Incoterm
        {
            get { return this.incoterm; }

            set
            {
                if (string.Equals(this.incoterm, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.incoterm = value;
                this.OnPropertyChanged(jq.Incoterm);
            }
        }

        public FormatEtykietyGlsDe FormatEtykiety
        {
            get { return this.formatEtykiety; }

            set
            {
                // Enum values compare by their underlying number, so assigning the current member
                // again notifies nothing.
                if (this.formatEtykiety == value)
                {
                    return;
                }

                this.formatEtykiety = value;
                this.OnPropertyChanged(jq.FormatEtykiety);
            }
        }

        public WielkoscEtykietyGlsDe WielkoscEtykiety
        {
            get { return this.wielkoscEtykiety; }

            set
            {
                if (this.wielkoscEtykiety == value)
                {
                    return;
                }

                this.wielkoscEtykiety = value;
                this.OnPropertyChanged(jq.WielkoscEtykiety);
            }
        }

        public string Location
        {
            get { return this.location; }

            set
            {
                if (string.Equals(this.location, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.location = value;
                this.OnPropertyChanged(jq.Location);
            }
        }
        public string IdTrackingu
        {
            get { return this.idTrackingu; }

            set
            {
                if (string.Equals(this.idTrackingu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.idTrackingu = value;
                this.OnPropertyChanged(jq.IdTrackingu);
            }
        }
        public int LiczbaPaczek
        {
            get { return this.liczbaPaczek; }

            set
            {
                if (this.liczbaPaczek == value)
                {
                    return;
                }

                this.liczbaPaczek = value;
                this.OnPropertyChanged(jq.LiczbaPaczek);
            }
        }

        public int LiczbaPaczekZwrotnych
        {
            get { return this.liczbaPaczekZwrotnych; }

            set
            {
                if (this.liczbaPaczekZwrotnych == value)
                {
                    return;
                }

                this.liczbaPaczekZwrotnych = value;
                this.OnPropertyChanged(jq.LiczbaPaczekZwrotnych);
            }
        }
        
        /// <summary>
        /// Counts only LiczbaPaczek and leaves out LiczbaPaczekZwrotnych, so 3 packages with 1
        /// return package report 3.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return LiczbaPaczek;
        }

        public decimal GetKwotaPobrania()
        {
            // Reads the amount from the services object; if UslugiDodatkowe has been set to null,
            // this throws NullReferenceException.
            return UslugiDodatkowe.KwotaPobrania;
        }

        public string GetAdresOdbiorcy()
        {
            // Returns the three-line manifest form of Odbiorca with a trailing newline, so a
            // caller that places it in a single cell also receives the line breaks.
            return Odbiorca.GetNaManifest();
        }

        public string GetOpis()
        {
            // Returns Referencje as it stands, which is null on a new shipment until a reference
            // is set.
            return Referencje;
        }
    }
}
