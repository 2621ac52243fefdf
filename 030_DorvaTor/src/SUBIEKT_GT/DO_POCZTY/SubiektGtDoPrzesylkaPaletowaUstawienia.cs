/*
 * Holds one set of shipment options and saves them as a single XML file in the settings location.
 * The options are text templates, flags, a default weight, value, pallet type and dimensions, and
 * notification choices. Each property keeps its value in a private backing field and raises
 * PropertyChanged only when the new value differs from the stored one, so bound views get no
 * redundant notifications. Odczytaj loads the saved file, or returns a fresh instance with
 * constructor defaults when loading yields null. Zapisz writes the current state back under the
 * same name, so edits made through the properties last only once Zapisz is called.
 */
namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	using DorvaTor.Model.COMON;
	using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
	using DorvaTor.ModelSTD.COMMON.ENUMS;
	using System;
	using System.ComponentModel;

	[Serializable]
	public class SubiektGtDoPrzesylkaPaletowaUstawienia : INotifyPropertyChanged
	{
		#region Fields

		/// <summary>
		/// Odczytaj and Zapisz both use this name, so they read and write the same file; changing
		/// it means settings saved under the old name are no longer read.
		/// </summary>
		private const string NAZWA_PLIKU = "subiekt_gt_poczta_przesylka_paletowa_ustawienia.xml";

		#endregion Fields


		#region Public Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SubiektGtDoPrzesylkaPaletowaUstawienia()
		{
			// Only these five settings get non-default starting values. Every other bool starts
			// false, the ints and the decimal start at zero, the strings start null and the
			// notification enum starts at its zero value. Setting them through the properties
			// raises PropertyChanged, but no handler can be attached during construction, so
			// nothing is notified.
			DodajSymbolPaczkiDoTytulu = true;
			WstawiajWageZSubiektGt = true;
			NieUsatwiajWartosci = true;
			DomyslnyRodzajPalety = RodzajPaletyType.EUR;
			UstawiajDateZaladunkuDzisiaj = true;
		}

		#endregion Public Constructors


		#region Events

		/// <summary>
		/// The field: target applies NonSerialized to the compiler-generated delegate field behind
		/// the event. Formatters that honour it therefore skip the subscriber list instead of
		/// trying to serialize every attached handler's target object along with the settings.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events


		#region Properties

		public string StalyOpis
		{
			get { return m_StalyOpis; }
			set
			{
				// Ordinal comparison treats strings that differ only in case as different, so the
				// event is raised. Two nulls compare equal and are skipped, while null versus an
				// empty string counts as a change. Every string property below follows the same
				// rule.
				if (String.Equals(m_StalyOpis, value, StringComparison.Ordinal))
				{
					return;
				}

				m_StalyOpis = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpis)));
			}
		}

		public bool DodajNumerDokumentuDoOpisu
		{
			get { return m_DodajNumerDokumentuDoOpisu; }
			set
			{
				// Every value-type property here returns early when the value is unchanged, so
				// assigning true twice raises only one event.
				if (m_DodajNumerDokumentuDoOpisu == value)
				{
					return;
				}

				m_DodajNumerDokumentuDoOpisu = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoOpisu)));
			}
		}

		public bool DodajNumerZrodlowyDoOpisu
		{
			get { return m_DodajNumerZrodlowyDoOpisu; }
			set
			{
				if (m_DodajNumerZrodlowyDoOpisu == value)
				{
					return;
				}

				m_DodajNumerZrodlowyDoOpisu = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoOpisu)));
			}
		}

		public bool DodajNumerKoncowyDoOpisu
		{
			get { return m_DodajNumerKoncowyDoOpisu; }
			set
			{
				if (m_DodajNumerKoncowyDoOpisu == value)
				{
					return;
				}

				m_DodajNumerKoncowyDoOpisu = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoOpisu)));
			}
		}

		public bool DodajNumerOryginaluDoOpisu
		{
			get { return m_DodajNumerOryginaluDoOpisu; }
			set
			{
				if (m_DodajNumerOryginaluDoOpisu == value)
				{
					return;
				}

				m_DodajNumerOryginaluDoOpisu = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoOpisu)));
			}
		}

		public string StalyOpisZawartosci
		{
			get { return m_StalyOpisZawartosci; }
			set
			{
				if (String.Equals(m_StalyOpisZawartosci, value, StringComparison.Ordinal))
				{
					return;
				}

				m_StalyOpisZawartosci = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
			}
		}

		public bool DodajNumerDokumentuDoZawartosci
		{
			get { return m_DodajNumerDokumentuDoZawartosci; }
			set
			{
				if (m_DodajNumerDokumentuDoZawartosci == value)
				{
					return;
				}

				m_DodajNumerDokumentuDoZawartosci = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoZawartosci)));
			}
		}

		public bool DodajNumerZrodlowyDoZawartosci
		{
			get { return m_DodajNumerZrodlowyDoZawartosci; }
			set
			{
				if (m_DodajNumerZrodlowyDoZawartosci == value)
				{
					return;
				}

				m_DodajNumerZrodlowyDoZawartosci = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoZawartosci)));
			}
		}

		public bool DodajNumerKoncowyDoZawartosci
		{
			get { return m_DodajNumerKoncowyDoZawartosci; }
			set
			{
				if (m_DodajNumerKoncowyDoZawartosci == value)
				{
					return;
				}

				m_DodajNumerKoncowyDoZawartosci = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoZawartosci)));
			}
		}

		public bool DodajNumerOryginaluDoZawartosci
		{
			get { return m_DodajNumerOryginaluDoZawartosci; }
			set
			{
				if (m_DodajNumerOryginaluDoZawartosci == value)
				{
					return;
				}

				m_DodajNumerOryginaluDoZawartosci = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoZawartosci)));
			}
		}

		/// <summary>
		/// WstawiajWageZSubiektGt, UstawiajWageDomyslna and NieUstawiajMasy are stored
		/// independently, and nothing in this class keeps only one of them true; code that reads
		/// them decides which one takes effect. The constructor turns on only the first.
		/// </summary>
		public bool WstawiajWageZSubiektGt
		{
			get { return m_WstawiajWageZSubiektGt; }
			set
			{
				if (m_WstawiajWageZSubiektGt == value)
				{
					return;
				}

				m_WstawiajWageZSubiektGt = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageZSubiektGt)));
			}
		}

		public bool UstawiajWageDomyslna
		{
			get { return m_UstawiajWageDomyslna; }
			set
			{
				if (m_UstawiajWageDomyslna == value)
				{
					return;
				}

				m_UstawiajWageDomyslna = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajWageDomyslna)));
			}
		}

		public bool NieUstawiajMasy
		{
			get { return m_NieUstawiajMasy; }
			set
			{
				if (m_NieUstawiajMasy == value)
				{
					return;
				}

				m_NieUstawiajMasy = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NieUstawiajMasy)));
			}
		}

		/// <summary>
		/// No range check is made, so zero or negative weights are stored and notified as given;
		/// the three dimension properties below behave the same way.
		/// </summary>
		public int DomyslnaWaga
		{
			get { return m_DomyslnaWaga; }
			set
			{
				if (m_DomyslnaWaga == value)
				{
					return;
				}

				m_DomyslnaWaga = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
			}
		}

		public bool UstawiajDateZaladunkuDzisiaj
		{
			get { return m_UstawiajDateZaladunkuDzisiaj; }
			set
			{
				if (m_UstawiajDateZaladunkuDzisiaj == value)
				{
					return;
				}

				m_UstawiajDateZaladunkuDzisiaj = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajDateZaladunkuDzisiaj)));
			}
		}

		public bool WartoscZWartosciTransakcji
		{
			get
			{
				return m_WartoscZWartosciTransakcji;
			}
			set
			{
				if (m_WartoscZWartosciTransakcji == value)
				{
					return;
				}

				m_WartoscZWartosciTransakcji = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZWartosciTransakcji)));
			}
		}

		public bool WstawiajWartoscDomyslna
		{
			get { return m_WstawiajWartoscDomyslna; }
			set
			{
				if (m_WstawiajWartoscDomyslna == value)
				{
					return;
				}

				m_WstawiajWartoscDomyslna = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWartoscDomyslna)));
			}
		}

		public decimal DomyslnaWartoscPaczki
		{
			get { return m_DomyslnaWartoscPaczki; }
			set
			{
				// Decimal.Equals compares numeric value, not scale. With 1.0m stored, assigning
				// 1.00m counts as unchanged: no event fires and the field keeps 1.0m.
				if (Decimal.Equals(m_DomyslnaWartoscPaczki, value))
				{
					return;
				}

				m_DomyslnaWartoscPaczki = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartoscPaczki)));
			}
		}

		/// <summary>
		/// The constructor sets this to true, while WartoscZWartosciTransakcji and
		/// WstawiajWartoscDomyslna start false. As with the weight flags, the value flags are set
		/// and notified independently of one another.
		/// </summary>
		public bool NieUsatwiajWartosci
		{
			get { return m_NieUsatwiajWartosci; }
			set
			{
				if (m_NieUsatwiajWartosci == value)
				{
					return;
				}

				m_NieUsatwiajWartosci = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NieUsatwiajWartosci)));
			}
		}

		public bool ZwiekszajWartoscDoKwotyPobrania
		{
			get { return m_ZwiekszajWartoscDoKwotyPobrania; }
			set
			{
				if (m_ZwiekszajWartoscDoKwotyPobrania == value)
				{
					return;
				}

				m_ZwiekszajWartoscDoKwotyPobrania = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajWartoscDoKwotyPobrania)));
			}
		}

		public RodzajPaletyType DomyslnyRodzajPalety
		{
			get { return m_DomyslnyRodzajPalety; }
			set
			{
				// The == comparison works on the underlying enum value, so assigning a value cast
				// from an integer outside the named members is still stored and notified.
				if (m_DomyslnyRodzajPalety == value)
				{
					return;
				}

				m_DomyslnyRodzajPalety = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajPalety)));
			}
		}

		public int DomyslnaDlugosc
		{
			get { return m_DomyslnaDlugosc; }
			set
			{
				if (m_DomyslnaDlugosc == value)
				{
					return;
				}

				m_DomyslnaDlugosc = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
			}
		}

		public int DomyslnaSzerokosc
		{
			get { return m_DomyslnaSzerokosc; }
			set
			{
				if (m_DomyslnaSzerokosc == value)
				{
					return;
				}

				m_DomyslnaSzerokosc = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
			}
		}

		public int DomyslnaWysokosc
		{
			get { return m_DomyslnaWysokosc; }
			set
			{
				if (m_DomyslnaWysokosc == value)
				{
					return;
				}

				m_DomyslnaWysokosc = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
			}
		}

		public string NumerKontaBankowego
		{
			get { return m_NumerKontaBankowego; }
			set
			{
				// The text is stored verbatim; no formatting or validation is applied here before
				// it is kept and later saved with the other options.
				if (String.Equals(m_NumerKontaBankowego, value, StringComparison.Ordinal))
				{
					return;
				}

				m_NumerKontaBankowego = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
			}
		}

		public bool SprawdzanieZawartosciPrzezOdbiorce
		{
			get
			{
				return m_SprawdzanieZawartosciPrzezOdbiorce;
			}
			set
			{
				if (m_SprawdzanieZawartosciPrzezOdbiorce == value)
				{
					return;
				}

				m_SprawdzanieZawartosciPrzezOdbiorce = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SprawdzanieZawartosciPrzezOdbiorce)));
			}
		}

		public string StalyTekstTytulu
		{
			get { return m_StalyTekstTytulu; }
			set
			{
				if (String.Equals(m_StalyTekstTytulu, value, StringComparison.Ordinal))
				{
					return;
				}

				m_StalyTekstTytulu = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StalyTekstTytulu)));
			}
		}

		public bool DodajSymbolPaczkiDoTytulu
		{
			get { return m_DodajSymbolPaczkiDoTytulu; }
			set
			{
				if (m_DodajSymbolPaczkiDoTytulu == value)
				{
					return;
				}

				m_DodajSymbolPaczkiDoTytulu = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoTytulu)));
			}
		}

		public string DomyslnePowiadomienieNadawcy
		{
			get { return m_DomyslnePowiadomienieNadawcy; }
			set
			{
				if (String.Equals(m_DomyslnePowiadomienieNadawcy, value, StringComparison.Ordinal))
				{
					return;
				}

				m_DomyslnePowiadomienieNadawcy = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnePowiadomienieNadawcy)));
			}
		}

		/// <summary>
		/// This enum and the bool DomyslnePowiadomienieOdbiorcyAktywne below are set and notified
		/// independently. The enum starts at its zero value and the bool starts false, whereas
		/// DomyslnePowiadomienieNadawcy is free text compared ordinally.
		/// </summary>
		public ESposobPowiadomieniaType DomyslnePowiadomienieOdbiorcy
		{
			get { return m_DomyslnePowiadomienieOdbiorcy; }
			set
			{
				if (m_DomyslnePowiadomienieOdbiorcy == value)
				{
					return;
				}

				m_DomyslnePowiadomienieOdbiorcy = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnePowiadomienieOdbiorcy)));
			}
		}

		public bool DomyslnePowiadomienieOdbiorcyAktywne
		{
			get { return m_DomyslnePowiadomienieOdbiorcyAktywne; }
			set
			{
				if (m_DomyslnePowiadomienieOdbiorcyAktywne == value)
				{
					return;
				}

				m_DomyslnePowiadomienieOdbiorcyAktywne = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnePowiadomienieOdbiorcyAktywne)));
			}
		}

		public bool WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej
        {
            get { return m_WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej; }
            set
            {
                if (m_WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej == value)
                {
                    return;
                }

                m_WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej = value;
                // nameof keeps the event's property name matched to this long identifier if it is
                // renamed, because handlers that filter by property name compare the exact string.
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej)));
            }
        }

        #endregion Properties


        #region Static Methods

        /// <summary>
        /// Because this method is static, callers can get settings without constructing an instance
        /// first. Use it instead of the constructor whenever saved values should apply.
        /// </summary>
        public static SubiektGtDoPrzesylkaPaletowaUstawienia Odczytaj()
		{
			// The null-coalescing fallback means callers never receive null here. When the helper
			// returns null, a new instance with the constructor defaults is returned instead.
			// Nothing is written back at this point, so a file appears only after a later Zapisz
			// call.
			return Serializacja.DeSerializeObject<SubiektGtDoPrzesylkaPaletowaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia)
				?? new SubiektGtDoPrzesylkaPaletowaUstawienia();
		}

		#endregion Static Methods


		#region Public Methods

		public void Zapisz()
		{
			// The instance is serialized under NAZWA_PLIKU in the settings location. Any property
			// changes made since Odczytaj exist only in memory until this call runs.
			Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
		}

		#endregion Public Methods


		#region Protected Methods

		/// <summary>
		/// The method is protected so derived classes can raise notifications for their own
		/// properties through the same path. Every setter here calls it only after updating the
		/// backing field, so a handler that reads the property sees the new value.
		/// </summary>
		protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// The null-conditional operator reads the event field once. A handler removed on
			// another thread between the check and the call therefore cannot cause a
			// NullReferenceException, and with no subscribers the call does nothing.
			PropertyChanged?.Invoke(this, eventArgs);
		}

		#endregion Protected Methods


		#region Fields

		/// <summary>
		/// These are the backing fields for the properties above. In this class they change only
		/// through their properties, which keeps PropertyChanged in step with the stored state;
		/// assigning a field directly would skip the notification.
		/// </summary>
		private string m_StalyOpis;

		private bool m_DodajNumerDokumentuDoOpisu;

		private bool m_DodajNumerZrodlowyDoOpisu;

		private bool m_DodajNumerKoncowyDoOpisu;

		private bool m_DodajNumerOryginaluDoOpisu;

		private string m_StalyOpisZawartosci;

		private bool m_DodajNumerDokumentuDoZawartosci;

		private bool m_DodajNumerZrodlowyDoZawartosci;

		private bool m_DodajNumerKoncowyDoZawartosci;

		private bool m_DodajNumerOryginaluDoZawartosci;

		private bool m_WstawiajWageZSubiektGt;

		private bool m_UstawiajWageDomyslna;

		private bool m_NieUstawiajMasy;

		private int m_DomyslnaWaga;

		private bool m_UstawiajDateZaladunkuDzisiaj;

		private bool m_WartoscZWartosciTransakcji;

		private bool m_WstawiajWartoscDomyslna;

		private decimal m_DomyslnaWartoscPaczki;

		private bool m_NieUsatwiajWartosci;

		private bool m_ZwiekszajWartoscDoKwotyPobrania;

		private RodzajPaletyType m_DomyslnyRodzajPalety;

		private int m_DomyslnaDlugosc;

		private int m_DomyslnaSzerokosc;

		private int m_DomyslnaWysokosc;

		private string m_NumerKontaBankowego;

		private bool m_SprawdzanieZawartosciPrzezOdbiorce;

		private string m_StalyTekstTytulu;

		private bool m_DodajSymbolPaczkiDoTytulu;

		private string m_DomyslnePowiadomienieNadawcy;

		private ESposobPowiadomieniaType m_DomyslnePowiadomienieOdbiorcy;

        private bool m_DomyslnePowiadomienieOdbiorcyAktywne;

        private bool m_WstawiajTelefonGsmDoPolaTelefonPrzesylkiPaletowejPocztyPolskiej;

        #endregion Fields
    }
}
