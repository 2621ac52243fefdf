/*
 * Describes one customs delivery term together with a display text, Opis, that the constructor
 * builds from Id and Nazwa. IncotermGlsDeGenerator supplies a fixed catalog of these terms. Get()
 * builds the catalog anew on every call, and Get(string) searches that fresh list by Id.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    [Serializable]
    public class IncotermGlsDe : INotifyPropertyChanged
    {
        private string id;

        private string nazwa;

        private string agregacja;

        private string opis;

        public IncotermGlsDe(string id, string nazwa, string agregacja)
        {
            // Assigning through the properties raises PropertyChanged, but no handler can be
            // subscribed yet while the constructor runs.
            this.Id = id;
            this.Nazwa = nazwa;
            this.Agregacja = agregacja;
            // Opis is computed only here, so later changes to Id or Nazwa leave it stale. For
            // example, Id "10" with its name gives "10 - Clearance Charges, ...", and the entry
            // with an empty Id gives " - Brak".
            this.Opis = this.Id + " - " + this.Nazwa;
        }


        public string Id
        {
            get { return this.id; }

            set
            {
                if (string.Equals(this.id, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.id = value;
                this.OnPropertyChanged(jq.Id);
            }
        }

        public string Nazwa
        {
            get { return this.nazwa; }

            set
            {
                if (string.Equals(this.nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwa = value;
                this.OnPropertyChanged(jq.Nazwa);
            }
        }

        public string Agregacja
        {
            get { return this.agregacja; }

            set
            {
                if (string.Equals(this.agregacja, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.agregacja = value;
                this.OnPropertyChanged(jq.Agregacja);
            }
        }

        public string Opis
        {
            get { return this.opis; }

            set
            {
                if (string.Equals(this.opis, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.opis = value;
                this.OnPropertyChanged(jq.Opis);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
    
    public static class IncotermGlsDeGenerator
    {
        /// <summary>
        /// Every call allocates new objects, so a caller may edit or reorder the returned list
        /// without affecting other callers. The entry with an empty Id comes first. Ids "13" and
        /// "18" share one name, so only the Id tells them apart.
        /// </summary>
        public static List<IncotermGlsDe> Get()
        {
            return new List<IncotermGlsDe>
            {
            new IncotermGlsDe("", "Brak", ""),
            new IncotermGlsDe("10","Clearance Charges, Tax and Duties are paid by the exporter - DDP","DDP"),
            new IncotermGlsDe("20","Clearance Charges, Tax and Duties are paid by the importer - DAP","DAP"),
            new IncotermGlsDe("30","Clearance Charges and Duties are paid by the exporter. Taxes are paid by the importer.","DDP, VAT unpaid"),
            new IncotermGlsDe("40","Clearance Charges are paid by the exporter. Taxes and Duties are paid by the importer.","DAP, cleared"),
            new IncotermGlsDe("50","Low value shipments which are not subject to taxes and duties. Clearence paid by exporter - DDP In case of transit through an EU country, parcels can be cleared for free EU circulation (German “Freischreibung”)","DDP"),
            new IncotermGlsDe("12","DDU/EU",""),
            new IncotermGlsDe("13","Free of freight, duty and tax paid",""),
            new IncotermGlsDe("18","Free of freight, duty and tax paid",""),
            new IncotermGlsDe("23","Free of freight, duty and tax unpaid",""),
            };
        }

        public static IncotermGlsDe Get(string id)
        {
            // Matches with ==, an ordinal, case-sensitive comparison, and returns null when
            // nothing matches, including for a null id. An empty-string id returns the first
            // entry. Each lookup rebuilds the whole list.
            return Get().FirstOrDefault(x => x.Id == id);
        }
    }
}
