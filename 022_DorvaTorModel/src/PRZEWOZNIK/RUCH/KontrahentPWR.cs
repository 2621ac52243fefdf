namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Kontrahent.
	/// </summary>
	[System.Serializable]
	public class KontrahentPWR : INotifyPropertyChanged
	{
		/// <summary>
		/// telefon.
		/// </summary>
		private string telefon;

		/// <summary>
		/// email.
		/// </summary>
		private string email;

		/// <summary>
		/// imie.
		/// </summary>
		private string imie;

		/// <summary>
		/// nazwisko.
		/// </summary>
		private string nazwisko;

		/// <summary>
		/// nazwa_firmy.
		/// </summary>
		private string nazwaFirmy;

		/// <summary>
		/// ulica.
		/// </summary>
		private string ulica;

		/// <summary>
		/// numer_domu.
		/// </summary>
		private string numerDomu;

		/// <summary>
		/// numer_lokalu.
		/// </summary>
		private string numerLokalu;

		/// <summary>
		/// miasto.
		/// </summary>
		private string miasto;

		/// <summary>
		/// nr_pocztowy.
		/// </summary>
		private string kodPocztowy;

		/// <summary>
		/// Initializes a new instance of the <see cref="KontrahentPWR" /> class.
		/// </summary>
		public KontrahentPWR()
		{
		}

		/// <summary>
		/// Po zmianie.
		/// </summary>
		[field: System.NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Gets or sets telefon.
		/// </summary>
		/// <value>
		/// Telefon.
		/// </value>
		public string Telefon
		{
			get
			{
				return this.telefon;
			}

			set
			{
				// The ordinal compare counts a change of case alone as a change. Null equals null,
				// but null and an empty string differ, so setting "" over null raises the event.
				// Unchanged values return here without notifying anyone. The other setters follow
				// the same rule.
				if (string.Equals(this.telefon, value, System.StringComparison.Ordinal))
				{
					return;
				}

				// Store the value before notifying, so handlers that read Telefon see the new
				// value.
				this.telefon = value;
				this.OnPropertyChanged(jq.Telefon);
			}
		}

		/// <summary>
		/// Gets or sets email.
		/// </summary>
		/// <value>
		/// Email.
		/// </value>
		public string Email
		{
			get
			{
				return this.email;
			}

			set
			{
				if (string.Equals(this.email, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.email = value;
				this.OnPropertyChanged(jq.Email);
			}
		}

		/// <summary>
		/// Gets or sets imie.
		/// </summary>
		/// <value>
		/// Imie.
		/// </value>
		public string Imie
		{
			get
			{
				return this.imie;
			}

			set
			{
				if (string.Equals(this.imie, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.imie = value;
				this.OnPropertyChanged(jq.Imie);
			}
		}

		/// <summary>
		/// Gets or sets nazwisko.
		/// </summary>
		/// <value>
		/// Nazwisko.
		/// </value>
		public string Nazwisko
		{
			get
			{
				return this.nazwisko;
			}

			set
			{
				if (string.Equals(this.nazwisko, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.nazwisko = value;
				this.OnPropertyChanged(jq.Nazwisko);
			}
		}

		/// <summary>
		/// Gets or sets nazwa_firmy.
		/// </summary>
		/// <value>
		/// Nazwafirmy.
		/// </value>
		public string NazwaFirmy
		{
			get
			{
				return this.nazwaFirmy;
			}

			set
			{
				if (string.Equals(this.nazwaFirmy, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.nazwaFirmy = value;
				this.OnPropertyChanged(jq.NazwaFirmy);
			}
		}

		/// <summary>
		/// Gets or sets ulica.
		/// </summary>
		/// <value>
		/// Ulica.
		/// </value>
		public string Ulica
		{
			get
			{
				return this.ulica;
			}

			set
			{
				if (string.Equals(this.ulica, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.ulica = value;
				this.OnPropertyChanged(jq.Ulica);
			}
		}

		/// <summary>
		/// Gets or sets numer_domu.
		/// </summary>
		/// <value>
		/// Numerdomu.
		/// </value>
		public string NumerDomu
		{
			get
			{
				return this.numerDomu;
			}

			set
			{
				if (string.Equals(this.numerDomu, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.numerDomu = value;
				this.OnPropertyChanged(jq.NumerDomu);
			}
		}

		/// <summary>
		/// Gets or sets numer_lokalu.
		/// </summary>
		/// <value>
		/// Numerlokalu.
		/// </value>
		public string NumerLokalu
		{
			get
			{
				return this.numerLokalu;
			}

			set
			{
				if (string.Equals(this.numerLokalu, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.numerLokalu = value;
				this.OnPropertyChanged(jq.NumerLokalu);
			}
		}

		/// <summary>
		/// Gets or sets miasto.
		/// </summary>
		/// <value>
		/// Miasto.
		/// </value>
		public string Miasto
		{
			get
			{
				return this.miasto;
			}

			set
			{
				if (string.Equals(this.miasto, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.miasto = value;
				this.OnPropertyChanged(jq.Miasto);
			}
		}

		/// <summary>
		/// Gets or sets nr_pocztowy.
		/// </summary>
		/// <value>
		/// Kodpocztowy.
		/// </value>
		public string KodPocztowy
		{
			get
			{
				return this.kodPocztowy;
			}

			set
			{
				if (string.Equals(this.kodPocztowy, value, System.StringComparison.Ordinal))
				{
					return;
				}

				this.kodPocztowy = value;
				this.OnPropertyChanged(jq.KodPocztowy);
			}
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="eventArgs">Event args.</param>
		protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
			// Copy the delegate to a local first, so a handler that unsubscribes on another thread
			// between the check and the call cannot leave a null to invoke.
			PropertyChangedEventHandler handler = this.PropertyChanged;

			// The event is null when nobody listens, and also after deserialization, because it is
			// marked NonSerialized and its subscribers are not carried with the object.
			if (handler != null)
			{
				// Handlers run synchronously on the setter's thread. An exception thrown by one
				// reaches the setter's caller after the field has already changed.
				handler(this, eventArgs);
			}
		}
	}
}
