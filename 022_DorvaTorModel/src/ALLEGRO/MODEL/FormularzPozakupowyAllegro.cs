/*
 * Holds the data of one form as a serializable object that tells data-bound listeners when any
 * property really changes. Each property setter compares the new value with its backing field and
 * returns early when they are equal. Only a real change stores the value and raises
 * PropertyChanged through OnPropertyChanged. Subscription uses a lock-free compare-and-swap loop
 * on a single delegate field. That field is excluded from serialization, so a serialized copy
 * carries the data but none of the listeners. Lists for purchases and shipments are created empty
 * by the constructor, while every other reference-typed member starts as null.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.ALLEGRO.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
	/// <summary>
	/// Serialization writes every field below, including the two lists and the address objects, but
	/// not the event delegate, which is marked NonSerialized further down.
	/// </summary>
	[Serializable]
	public class FormularzPozakupowyAllegro : System.ComponentModel.INotifyPropertyChanged
	{

		long idFormularza;

		/// <summary>
		/// The null initializer is replaced at once by the constructor, so a new instance exposes
		/// null here only if a caller later assigns null through the setter.
		/// </summary>
		private List<ZakupWOfercieAllegro> zakupy = null;

		long idKupujacego;
		double lacznaCena;
		double kosztDostawy;
		bool czyFakturaVat;
		string wiadomoscDlaSprzedajacego;
		AdresAllegro daneDoFaktury;
		AdresAllegro daneDoWysylki; 
		AdresAllegro danePunktuOdbioru; 
		string typMetodyPlatnosci; 
		long idPlatnosci;
		string statusTransakcji;
		DateTime dataRozpoczecia;
		DateTime dataZakonczenia;
		DateTime dataAnulowania;

		int idSposobuDostawy; 
		string dodatkoweInfoPunktuOdbioru;

		double kwotaWplacona;

		TypWypelniajacegoFromularzAllegro wypelnionePrzez;

		string loginKupujacego;
		string emailKupujacego;

		/// <summary>
		/// This is the backing field of KosztUslugDodatkowych even though its name lacks the t; any
		/// rename must change the getter and setter together.
		/// </summary>
		double koszUslugDodatkowych;

		List<InfoOPrzesylceAllegro> przesylki;

		/// <summary>
		/// The setters are used rather than the fields, so PropertyChanged is raised here, but no
		/// handler can be attached yet, so nothing observes it.
		/// </summary>
		public FormularzPozakupowyAllegro()
		{
			Zakupy = new List<ZakupWOfercieAllegro>();
			Przesylki = new List<InfoOPrzesylceAllegro>();
		}


		public long IdFormularza
        {
            get { return idFormularza; }
            set
            {
                // Every setter follows this guard: assigning the value already held returns
                // without storing or notifying, so repeated identical assignments cost one
                // comparison and raise nothing.
                if (idFormularza == value) return;
                idFormularza = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IdFormularza)));
            }
        }

        public List<ZakupWOfercieAllegro> Zakupy
		{
			get { return zakupy; }
			set
			{
				// List does not override Equals, so this is a reference comparison. Adding or
				// removing items on the existing list raises no notification, while assigning a
				// different list with identical content does raise one.
				if (object.Equals(zakupy, value)) return;
				zakupy = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Zakupy)));
			}
		}

		public long IdKupujacego
        {
            get { return idKupujacego; }
            set
            {
                if (idKupujacego == value) return;
                idKupujacego = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IdKupujacego)));
            }
        }

        public double LacznaCena
        {
            get { return lacznaCena; }
            set
            {
                // Plain double equality: NaN never equals itself, so assigning NaN raises
                // PropertyChanged every time, while 0.0 and -0.0 compare equal, so switching
                // between them is ignored.
                if (lacznaCena == value) return;
                lacznaCena = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(LacznaCena)));
            }
        }

        public double KosztDostawy
        {
            get { return kosztDostawy; }
            set
            {
                if (kosztDostawy == value) return;
                kosztDostawy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(KosztDostawy)));
            }
        }

        public bool CzyFakturaVat
        {
            get { return czyFakturaVat; }
            set
            {
                if (czyFakturaVat == value) return;
                czyFakturaVat = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(CzyFakturaVat)));
            }
        }

        public string WiadomoscDlaSprzedajacego
        {
            get { return wiadomoscDlaSprzedajacego; }
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal. Null and an
                // empty string are different, so changing one to the other raises the event.
                if (string.Equals(wiadomoscDlaSprzedajacego, value, StringComparison.Ordinal)) return;
                wiadomoscDlaSprzedajacego = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WiadomoscDlaSprzedajacego)));
            }
        }

        public AdresAllegro DaneDoFaktury
        {
            get { return daneDoFaktury; }
            set
            {
                // object.Equals counts two nulls as equal and otherwise defers to AdresAllegro's
                // own Equals. Without an override there, a freshly built address with the same
                // contents counts as a change.
                if (object.Equals(daneDoFaktury, value)) return;
                daneDoFaktury = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DaneDoFaktury)));
            }
        }

        public AdresAllegro DaneDoWysylki
        {
            get { return daneDoWysylki; }
            set
            {
                if (object.Equals(daneDoWysylki, value)) return;
                daneDoWysylki = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DaneDoWysylki)));
            }
        }

        public AdresAllegro DanePunktuOdbioru
        {
            get { return danePunktuOdbioru; }
            set
            {
                if (object.Equals(danePunktuOdbioru, value)) return;
                danePunktuOdbioru = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DanePunktuOdbioru)));
            }
        }

        public string TypMetodyPlatnosci
        {
            get { return typMetodyPlatnosci; }
            set
            {
                if (string.Equals(typMetodyPlatnosci, value, StringComparison.Ordinal)) return;
                typMetodyPlatnosci = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(TypMetodyPlatnosci)));
            }
        }

        public long IdPlatnosci
        {
            get { return idPlatnosci; }
            set
            {
                if (idPlatnosci == value) return;
                idPlatnosci = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IdPlatnosci)));
            }
        }

        public string StatusTransakcji
        {
            get { return statusTransakcji; }
            set
            {
                if (string.Equals(statusTransakcji, value, StringComparison.Ordinal)) return;
                statusTransakcji = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(StatusTransakcji)));
            }
        }

        public DateTime DataRozpoczecia
        {
            get { return dataRozpoczecia; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. Assigning the same instant
                // with Kind changed from Local to Utc is skipped, and the stored value keeps its
                // old Kind.
                if (DateTime.Equals(dataRozpoczecia, value)) return;
                dataRozpoczecia = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataRozpoczecia)));
            }
        }

        public DateTime DataZakonczenia
        {
            get { return dataZakonczenia; }
            set
            {
                if (DateTime.Equals(dataZakonczenia, value)) return;
                dataZakonczenia = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataZakonczenia)));
            }
        }

        public DateTime DataAnulowania
        {
            get { return dataAnulowania; }
            set
            {
                if (DateTime.Equals(dataAnulowania, value)) return;
                dataAnulowania = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataAnulowania)));
            }
        }

        public int IdSposobuDostawy
        {
            get { return idSposobuDostawy; }
            set
            {
                if (idSposobuDostawy == value) return;
                idSposobuDostawy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IdSposobuDostawy)));
            }
        }

        public string DodatkoweInfoPunktuOdbioru
        {
            get { return dodatkoweInfoPunktuOdbioru; }
            set
            {
                if (string.Equals(dodatkoweInfoPunktuOdbioru, value, StringComparison.Ordinal)) return;
                dodatkoweInfoPunktuOdbioru = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DodatkoweInfoPunktuOdbioru)));
            }
        }

        public double KwotaWplacona
        {
            get { return kwotaWplacona; }
            set
            {
                if (kwotaWplacona == value) return;
                kwotaWplacona = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(KwotaWplacona)));
            }
        }

        public TypWypelniajacegoFromularzAllegro WypelnionePrzez
        {
            get { return wypelnionePrzez; }
            set
            {
                // Enum values are compared by their underlying number, so two differently named
                // members with the same number count as no change.
                if (wypelnionePrzez == value) return;
                wypelnionePrzez = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WypelnionePrzez)));
            }
        }

        public string LoginKupujacego
        {
            get { return loginKupujacego; }
            set
            {
                if (string.Equals(loginKupujacego, value, StringComparison.Ordinal)) return;
                loginKupujacego = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(LoginKupujacego)));
            }
        }

        public string EmailKupujacego
        {
            get { return emailKupujacego; }
            set
            {
                if (string.Equals(emailKupujacego, value, StringComparison.Ordinal)) return;
                emailKupujacego = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(EmailKupujacego)));
            }
        }

        public double KosztUslugDodatkowych
        {
            // The getter reads koszUslugDodatkowych, the one field whose name differs from its
            // property.
            get { return koszUslugDodatkowych; }
            set
            {
                if (koszUslugDodatkowych == value) return;
                koszUslugDodatkowych = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(KosztUslugDodatkowych)));
            }
        }

        public List<InfoOPrzesylceAllegro> Przesylki
        {
            get { return przesylki; }
            set
            {
                if (object.Equals(przesylki, value)) return;
                przesylki = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Przesylki)));
            }
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event. Listeners
        /// such as UI objects are then not written out, and after deserialization the field is null
        /// until handlers subscribe again.
        /// </summary>
        [field: NonSerialized]
        private event System.ComponentModel.PropertyChangedEventHandler propertyChanged;
		/// <summary>
		/// For data bindings.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Lock-free add. The loop reads the current delegate, builds a combined copy, and
			// publishes it only if the field still holds what was read. Example: thread A reads
			// null while thread B stores H2 first. A's CompareExchange then returns H2, which is
			// not null, so A loops and combines H2 with its own handler.
			add
			{
				var wasValue = propertyChanged;
				System.ComponentModel.PropertyChangedEventHandler change;
				do
				{
					change = wasValue;
					System.ComponentModel.PropertyChangedEventHandler newValue = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(change, value);
					wasValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, change);
				}
				while (wasValue != change);
			}
			// Same retry loop as add. Delegate.Remove drops the last matching occurrence, returns
			// the list unchanged when the handler was never added, and yields null when the only
			// handler is removed.
			remove
			{
				var wasValue = propertyChanged;
				System.ComponentModel.PropertyChangedEventHandler change;
				do
				{
					change = wasValue;
					System.ComponentModel.PropertyChangedEventHandler newValue = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(change, value);
					wasValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, change);
				}
				while (wasValue != change);
			}
		}
		/// <summary>
		/// Notifies clients that a property value has changed.
		/// </summary>
		/// <param name="eventArgs">Event data.</param>
		protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
			// Copying to a local means a concurrent removal that sets the field to null between
			// the check and the call cannot cause a NullReferenceException. Handlers run
			// synchronously in the setter, which has already stored the new value, so an exception
			// thrown by a handler leaves that value in place.
			System.ComponentModel.PropertyChangedEventHandler handler = propertyChanged;
			if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
		#endregion
	}
}
