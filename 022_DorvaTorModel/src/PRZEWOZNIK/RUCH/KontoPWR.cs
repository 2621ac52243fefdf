/*
 * Describes one access account: partner credentials, sender and return contact data, and options
 * for verification and repeated label printing. Every setter skips a value equal to the stored
 * one; otherwise it stores the value and raises PropertyChanged, and the nested contact objects
 * are compared through object.Equals. The constructor sets a fresh Id and the defaults, so a new
 * account starts with non-null contact objects.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using ModelSTD.COMMON;
    using DorvaTor.ModelSTD.INTERFEJSY;

    [Serializable]
    public class KontoPWR : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string idPartnera;
        private string klucz;

        private KontrahentPWR daneNadawcy;

        private KontrahentPWR daneZwrotu;

        private bool inneDaneZwrotu;
        private string kodPoperZwrotu;

        private bool weryfikujCzyEmailZAllegro;

        private bool weryfikujTypPaczki;

        private int liczbaProbWydrukuEtykiety;
        private int odstepMiedzyProbamiWydrukuEtykiety;

        public KontoPWR()
        {
            // The "N" format gives 32 hex digits without hyphens, so each new account gets a
            // distinct Id that GetKonto in KontaPWR can search for.
            Id = Guid.NewGuid( ).ToString( "N" );
            
            // Both contact objects are created here, so code that reads DaneNadawcy or DaneZwrotu
            // on a new account does not meet null; they are separate instances.
            DaneNadawcy = new KontrahentPWR( );
            DaneZwrotu = new KontrahentPWR( );
            
            // Only WeryfikujTypPaczki starts true; WeryfikujCzyEmailZAllegro and InneDaneZwrotu
            // keep the bool default false.
            WeryfikujTypPaczki = true;

            // Five attempts with a gap of 1 are only starting values; the setters accept any int,
            // including zero or negative, without checks.
            LiczbaProbWydrukuEtykiety = 5;
            OdstepMiedzyProbamiWydrukuEtykiety = 1;
        }
        
        /// <summary>
        /// ID partnera
        /// </summary>
        public string IDPartnera
        {
            get => idPartnera;
            set
            {
                if (string.Equals(idPartnera, value)) 
                    return;

                idPartnera = value;
                NotifyPropertyChanged( jq.IDPartnera );
            }
        }

        /// <summary>
        /// Klucz partnera
        /// </summary>
        public string KluczPartnera
        {
            get => klucz;
            set
            {
                if (string.Equals(klucz, value)) 
                    return;

                klucz = value;
                NotifyPropertyChanged( jq.KluczPartnera );
            }
        }

        public KontrahentPWR DaneNadawcy
        {
            get => daneNadawcy;
            set
            {
                // object.Equals treats the same reference or two nulls as equal and otherwise
                // defers to KontrahentPWR's own Equals. Assigning null over an object therefore
                // raises an event, while reassigning the same object does not.
                if (Equals(daneNadawcy, value)) 
                    return;

                daneNadawcy = value;
                NotifyPropertyChanged( jq.DaneNadawcy );
            }
        }

        public KontrahentPWR DaneZwrotu
        {
            get => daneZwrotu; 
            set
            {
                if (Equals(daneZwrotu, value)) 
                    return;

                daneZwrotu = value;
                NotifyPropertyChanged( jq.DaneZwrotu );
            }
        }

        /// <summary>
        /// Switching InneDaneZwrotu does not touch DaneZwrotu; the two are stored and notified
        /// independently.
        /// </summary>
        public bool InneDaneZwrotu
        {
            get => inneDaneZwrotu;
            set
            {
                if (inneDaneZwrotu == value) 
                    return;

                inneDaneZwrotu = value;
                NotifyPropertyChanged( jq.InneDaneZwrotu );
            }
        }

        public string KodPOPeRZwrotu 
        {
            get => kodPoperZwrotu;
            set
            {
                if (string.Equals(kodPoperZwrotu, value)) 
                    return;

                kodPoperZwrotu = value;
                NotifyPropertyChanged( jq.KodPOPeRZwrotu );
            }
        }

        public bool WeryfikujCzyEmailZAllegro 
        {
            get => weryfikujCzyEmailZAllegro;
            set
            {
                if (weryfikujCzyEmailZAllegro == value) 
                    return;

                weryfikujCzyEmailZAllegro = value;
                NotifyPropertyChanged( jq.WeryfikujCzyEmailZAllegro );
            }
        }

        public bool WeryfikujTypPaczki
        {
            get => weryfikujTypPaczki;
            set
            {
                if (weryfikujTypPaczki == value) 
                    return;

                weryfikujTypPaczki = value;
                NotifyPropertyChanged( jq.WeryfikujTypPaczki );
            }
        }

        public int LiczbaProbWydrukuEtykiety
        {
            get => liczbaProbWydrukuEtykiety;
            set
            {
                if (liczbaProbWydrukuEtykiety == value) 
                    return;

                liczbaProbWydrukuEtykiety = value;
                NotifyPropertyChanged(jq.LiczbaProbWydrukuEtykiety);
            }
        }

        public int OdstepMiedzyProbamiWydrukuEtykiety
        {
            get => odstepMiedzyProbamiWydrukuEtykiety;
            set
            {
                if (odstepMiedzyProbamiWydrukuEtykiety == value)
                    return;

                odstepMiedzyProbamiWydrukuEtykiety = value;
                NotifyPropertyChanged( jq.OdstepMiedzyProbamiWydrukuEtykiety );
            }
        }

        /// <summary>
        /// Only the delegate field is excluded from serialization, so a deserialized account has no
        /// subscribers until they attach again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
