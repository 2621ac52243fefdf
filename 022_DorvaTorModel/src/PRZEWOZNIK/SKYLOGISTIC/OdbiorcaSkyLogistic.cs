/*
 * Holds a SkyLogistic shipment recipient and announces each change through INotifyPropertyChanged.
 * It keeps the name, branch and region ids, branch reference, postal address and phone. Every
 * setter returns early when the new value equals the stored one. Otherwise it stores the value and
 * raises PropertyChanged through PibieniePowiadomienieOZmianie, using a ready-made argument from
 * OdbiorcaSkyLogisticPamiecContext.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    /// <summary>
    /// No Equals override exists, so comparisons of recipients, as in ListSkyLogistic.Odbiorca, are
    /// by reference.
    /// </summary>
    [Serializable]
    public class OdbiorcaSkyLogistic : INotifyPropertyChanged
    {
        private string nazwa;
        private int idOddzialu;
        private string refOddzialu;
        private string kodPocztowy;
        private int idRegionu;
        private string miejscowosc;
        private string ulica;
        /// <summary>
        /// domNumer backs NumerDomu and lokalNumer backs NumerLokalu, so the field names do not
        /// mirror the property names.
        /// </summary>
        private string domNumer;
        private string lokalNumer;
        private string telefon;

        public OdbiorcaSkyLogistic()
        {
        }

        /// <summary>
        /// The attribute targets the event's backing field, so subscribers are not carried along by
        /// binary serialization. After deserialization the event is null until handlers subscribe
        /// again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///  Nazwa odbiorcy
        /// </summary>
        public string Nazwa
        {
            get
            {
                return this.nazwa;
            }

            set
            {
                // The comparison is ordinal and case-sensitive. Setting null over null raises
                // nothing, while null to an empty string raises PropertyChanged.
                if (string.Equals(this.nazwa, value))
                {
                    return;
                }

                this.nazwa = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.Nazwa);
            }
        }

        /// <summary>
        ///  Id odziału
        /// </summary>
        public int IdOddzialu
        {
            get
            {
                return this.idOddzialu;
            }

            set
            {
                // A new instance starts at 0, so setting 0, as Konwertuj does for a DBNull branch
                // id, raises no event.
                if (this.idOddzialu == value)
                {
                    return;
                }

                this.idOddzialu = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.IdOddzialu);
            }
        }

        /// <summary>
        /// Ref oddziału
        /// </summary>
        public string RefOddzialu
        {
            get
            {
                return this.refOddzialu;
            }

            set
            {
                // This value is stored in the ODB_REF_REG column by ListSkyLogistic's insert
                // query.
                if (string.Equals(this.refOddzialu, value))
                {
                    return;
                }

                this.refOddzialu = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.RefOddzialu);
            }
        }

        /// <summary>
        ///  Kod pocztowy
        /// </summary>
        public string KodPocztowy
        {
            get
            {
                return this.kodPocztowy;
            }

            set
            {
                if (string.Equals(this.kodPocztowy, value))
                {
                    return;
                }

                this.kodPocztowy = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.KodPocztowy);
            }
        }

        /// <summary>
        /// Id Region
        /// </summary>
        public int IdRegionu
        {
            get
            {
                return this.idRegionu;
            }

            set
            {
                if (this.idRegionu == value)
                {
                    return;
                }

                this.idRegionu = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.IdRegionu);
            }
        }

        /// <summary>
        ///  Miejscowość
        /// </summary>
        public string Miejscowosc
        {
            get
            {
                return this.miejscowosc;
            }

            set
            {
                if (string.Equals(this.miejscowosc, value))
                {
                    return;
                }

                this.miejscowosc = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.Miejscowosc);
            }
        }

        /// <summary>
        ///  Ulica
        /// </summary>
        public string Ulica
        {
            get
            {
                return this.ulica;
            }

            set
            {
                if (string.Equals(this.ulica, value))
                {
                    return;
                }

                this.ulica = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.Ulica);
            }
        }

        /// <summary>
        /// Numer Domu
        /// </summary>
        public string NumerDomu
        {
            get
            {
                return this.domNumer;
            }

            set
            {
                if (string.Equals(this.domNumer, value))
                {
                    return;
                }

                this.domNumer = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.NumerDomu);
            }
        }

        /// <summary>
        /// Numer Lokalu
        /// </summary>
        public string NumerLokalu
        {
            get
            {
                return this.lokalNumer;
            }

            set
            {
                if (string.Equals(this.lokalNumer, value))
                {
                    return;
                }

                this.lokalNumer = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.NumerLokalu);
            }
        }

        /// <summary>
        /// Telefon
        /// </summary>
        public string Telefon
        {
            get
            {
                return this.telefon;
            }

            set
            {
                if (string.Equals(this.telefon, value))
                {
                    return;
                }

                this.telefon = value;
                this.PibieniePowiadomienieOZmianie(OdbiorcaSkyLogisticPamiecContext.Telefon);
            }
        }

        protected void PibieniePowiadomienieOZmianie(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot turn the call into a null dereference.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
