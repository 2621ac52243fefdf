/*
 * Holds the login data for an account as a serializable object that can be bound to. It stores
 * credentials, a customer number, two flags, a KontrahentDhl24 sender and a list of extra
 * ReferencjaPlatnika payers. Setters notify only when the value differs, following the same
 * pattern as the other model classes. The constructor ensures that the sender and the list exist.
 * GetPlatnicy then builds the payer list: one entry made from the sender's Nazwa and NumerKlienta
 * comes first, followed by the extra payers in their stored order.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [System.Serializable]
    public class KontoDhl24 : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string login;

        private string haslo;

        /// <summary>
        /// This stays 0 until it is set, so GetPlatnicy on a fresh account yields a main payer with
        /// Numer 0.
        /// </summary>
        private int numerKlienta;

        private bool numerMiedzynarodowyJakoGlowny;

        private bool numerMiedzynarodowyJakoGlownyKrajowy;

        private KontrahentDhl24 nadawca;
        private List<ReferencjaPlatnika> dodatkowiPlatnicy;

        public KontoDhl24()
        {
            // Starting with a new sender and an empty list lets GetPlatnicy read Nadawca.Nazwa and
            // iterate DodatkowiPlatnicy on a new instance. Both assignments go through the
            // setters, so they pass the same change check.
            this.Nadawca = new KontrahentDhl24();
            this.DodatkowiPlatnicy = new System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ReferencjaPlatnika>();
        }

        public string Login
        {
            get { return this.login; }
            set
            {
                if (string.Equals(this.login, value, System.StringComparison.Ordinal))
                    return;
                this.login = value;
                this.RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Login);
            }
        }

        public string Haslo
        {
            get { return this.haslo; }
            set
            {
                if (string.Equals(this.haslo, value, System.StringComparison.Ordinal))
                    return;
                this.haslo = value;
                this.RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Haslo);
            }
        }

        public int NumerKlienta
        {
            get { return this.numerKlienta; }
            set
            {
                // This is a plain value comparison, so assigning 0 to a new account raises no
                // event.
                if (this.numerKlienta == value)
                    return;
                this.numerKlienta = value;
                this.RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.NumerKlienta);
            }
        }

        public bool NumerMiedzynarodowyJakoGlowny
        {
            get { return this.numerMiedzynarodowyJakoGlowny; }
            set
            {
                if (this.numerMiedzynarodowyJakoGlowny == value)
                    return;
                this.numerMiedzynarodowyJakoGlowny = value;
                this.RaisePropertyChanged(
                    DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.NumerMiedzynarodowyJakoGlowny);
            }
        }

        public bool NumerMiedzynarodowyJakoGlownyKrajowy
        {
            get { return this.numerMiedzynarodowyJakoGlownyKrajowy; }
            set
            {
                if (this.numerMiedzynarodowyJakoGlownyKrajowy == value)
                    return;
                this.numerMiedzynarodowyJakoGlownyKrajowy = value;
                this.RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames
                    .NumerMiedzynarodowyJakoGlownyKrajowy);
            }
        }

        public KontrahentDhl24 Nadawca
        {
            get { return this.nadawca; }
            set
            {
                // object.Equals handles null on either side and otherwise defers to the instance's
                // Equals. Assigning an equal object therefore raises nothing. Edits to fields
                // inside the current Nadawca never pass through this setter, so they do not raise
                // Nadawca here.
                if (object.Equals(this.nadawca, value))
                    return;
                this.nadawca = value;
                this.RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Nadawca);
            }
        }

        public List<ReferencjaPlatnika> DodatkowiPlatnicy
        {
            get { return this.dodatkowiPlatnicy; }
            set
            {
                // List<T> keeps reference equality. A new list with the same contents still
                // notifies, while Add or Remove on the existing list raises nothing at this level.
                if (object.Equals(this.dodatkowiPlatnicy, value))
                    return;
                this.dodatkowiPlatnicy = value;
                this.RaisePropertyChanged(
                    DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.DodatkowiPlatnicy);
            }
        }

        public List<ReferencjaPlatnika> GetPlatnicy()
        {
            var wyjscie = new List<ReferencjaPlatnika>();
            // The main payer is rebuilt on every call rather than stored, so it always reflects
            // the current Nadawca.Nazwa and NumerKlienta. For example, NumerKlienta 12345 with two
            // extra payers gives three entries, and the one numbered 12345 comes first.
            ReferencjaPlatnika glownyPlatnik = new ReferencjaPlatnika
            {
                Nazwa = this.Nadawca.Nazwa,
                Numer = this.NumerKlienta
            };
            wyjscie.Add(glownyPlatnik);

            // The null-conditional call compared with true skips both a null and an empty list.
            // The result therefore always holds at least the main payer. AddRange copies the
            // references, so the returned list shares its ReferencjaPlatnika objects with
            // DodatkowiPlatnicy.
            if (this.DodatkowiPlatnicy?.Any() == true)
                wyjscie.AddRange(this.DodatkowiPlatnicy);

            return wyjscie;
        }

        /// <summary>
        /// Keeps subscribers out of the serialized data, as in the other serializable model
        /// classes.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Taking a local copy means the null check and the call use the same delegate, even if
            // handlers change concurrently.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
