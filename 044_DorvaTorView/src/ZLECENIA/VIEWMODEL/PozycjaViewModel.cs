using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;

using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.MODEL;

using DorvaTor.Model.SLOWNIKI;

namespace DorvaTor.View.ZLECENIA.VIEWMODEL
{
	/// <summary>
	/// View model formularza danych szczególnych pozycji zlecenia
	/// </summary>
	public class PozycjaViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Konstruktor bezparametrowy
		/// </summary>
		public PozycjaViewModel()
		{
			// Starts in preview mode with an empty rate list, so Zapisz is disabled until
			// CzyPodglad becomes false.
			this.Inicjalizacja();
		}

		/// <summary>
		/// Konstruktor view modelu
		/// </summary>
		/// <param name="pozycja">Pozycja zlecenia</param>
		/// <param name="asortyment">Asortyment pozycji</param>
		/// <param name="czyPodglad">Flaga decydująca o edycji</param>
		/// <param name="stawkiVAT">Lista stawek podatku VAT</param>
		public PozycjaViewModel(Pozycja pozycja, Asortyment asortyment, bool czyPodglad, ObservableCollection<StawkaPodatku> stawkiVAT)
		{
			this.StawkiVAT = stawkiVAT;

			this.WyswietlonaPozycja = pozycja;
			// Replaces the item's rate with the same-ID instance from stawkiVAT, so the combo box
			// finds it among its own items. This writes into the passed pozycja. It yields null
			// when no ID matches, and pozycja.StawkaVAT must not be null.
			this.WyswietlonaPozycja.StawkaVAT = stawkiVAT.Where((s) => s.ID == pozycja.StawkaVAT.ID).FirstOrDefault();

			this.WyswietlonyAsortyment = asortyment;
			this.CzyPodglad = czyPodglad;
		}

		/// <summary>
		/// Inicjalizacja formularza
		/// </summary>
		private void Inicjalizacja()
		{
			this.CzyPodglad = true;
			this.StawkiVAT = new ObservableCollection<StawkaPodatku>();
		}

		/// <summary>
		/// Określa czy okno jest w trybie podglądu danych
		/// </summary>
		public bool CzyPodglad
		{
			get { return czyPodglad; }
			set
			{
				if (czyPodglad == value) return;
				czyPodglad = value;
				// Raising Zapisz makes bindings fetch a new command, so the button re-checks
				// CanZapiszExecute against the new CzyPodglad value.
				this.OnPropertyChanged(PozycjaViewModel.PropertySugar.Zapisz);
				this.OnPropertyChanged(PozycjaViewModel.PropertySugar.CzyPodglad);
			}
		}
		private bool czyPodglad;

		/// <summary>
		/// Dane szczegółowe wyświetlonej pozycji
		/// </summary>
		public DorvaTor.Model.ZLECENIA.MODEL.Pozycja WyswietlonaPozycja
		{
			get { return wyswietlonaPozycja; }
			set
			{
				// object.Equals makes assigning the same or an equal object a no-op without
				// notification.
				if (object.Equals(wyswietlonaPozycja, value)) return;
				wyswietlonaPozycja = value;
				this.OnPropertyChanged(PozycjaViewModel.PropertySugar.WyswietlonaPozycja);
			}
		}
		private Pozycja wyswietlonaPozycja;

		/// <summary>
		/// Asortyment wyświetlonej pozycji
		/// </summary>
		public Asortyment WyswietlonyAsortyment
		{
			get { return wyswietlonyAsortyment; }
			set
			{
				if (object.Equals(wyswietlonyAsortyment, value)) return;
				wyswietlonyAsortyment = value;
				this.OnPropertyChanged(PozycjaViewModel.PropertySugar.WyswietlonyAsortyment);
			}
		}
		private Asortyment wyswietlonyAsortyment;

		/// <summary>
		/// Lista stawek podatków VAT
		/// </summary>
		public ObservableCollection<StawkaPodatku> StawkiVAT
		{
			get { return stawkiVAT; }
			set
			{
				if (object.Equals(stawkiVAT, value)) return;
				stawkiVAT = value;
				this.OnPropertyChanged(PozycjaViewModel.PropertySugar.StawkiVAT);
			}
		}
		private ObservableCollection<StawkaPodatku> stawkiVAT;

		/// <summary>
		/// Określa czy dane pozycji zostały zapisane
		/// </summary>
		public bool CzyZapisane
		{
			get { return this.czyZapisane; }
			set
			{
				if (this.czyZapisane == value) return;
				this.czyZapisane = value;
				this.OnPropertyChanged(PozycjaViewModel.PropertySugar.CzyZapisane);
			}
		}
		private bool czyZapisane;

		/// <summary>
		/// Oznacza pozycję jako zapisaną i zamyka okno
		/// </summary>
		public ICommand Zapisz
		{
			get
			{
				// Each read builds a new command. Only the Zapisz notification refreshes the
				// button's enabled state.
				return new COMMON.RelayCommand(new Action(ZapiszExecute), new Func<bool>(CanZapiszExecute));
			}
		}

		/// <summary>
		/// Sprawdza warunki do wykonania metody zapisu pozycji
		/// </summary>
		/// <returns></returns>
		private bool CanZapiszExecute()
		{
            return !this.CzyPodglad;
		}

		/// <summary>
		/// Oznacza pozycję jako zapisaną i zamyka okno
		/// </summary>
		private void ZapiszExecute()
		{
			// Set before closing, so the opener can tell save from cancel. Anuluj leaves it false.
			this.CzyZapisane = true;

			WindowCollection okna = Application.Current.Windows;
			// Closes every open window bound to this instance. If none is bound, nothing happens.
			for (int i = 0; i < okna.Count; i++)
			{
				if (okna[i].DataContext == this)
				{
					okna[i].Close();
				}
			}
		}

		/// <summary>
		/// Wykonuje metodę anulującą edycję pozycji i zamyka okno
		/// </summary>
		public ICommand Anuluj
		{
			get
			{
				return new COMMON.RelayCommand(new Action(AnulujExecute), new Func<bool>(CanAnulujExecute));
			}
		}

		/// <summary>
		/// Sprawdza warunki do wykonania metody anulującej zmiany w pozycji
		/// </summary>
		/// <returns></returns>
		private bool CanAnulujExecute()
		{
			return true;
		}

		/// <summary>
		/// Zamknięcie okna
		/// </summary>
		private void AnulujExecute()
		{
			WindowCollection okna = Application.Current.Windows;
			for (int i = 0; i < okna.Count; i++)
			{
				if (okna[i].DataContext == this)
				{
					okna[i].Close();
				}
			}
		}

		/// <summary>
		/// Sugar do metody INotifyPropertyChanged
		/// </summary>
		public static class PropertySugar
		{
			/// <summary>
			/// Dane szczegółowe wyświetlonej pozycji
			/// </summary>
			public static readonly PropertyChangedEventArgs WyswietlonaPozycja = new PropertyChangedEventArgs("WyswietlonaPozycja");
			/// <summary>
			/// Komenda aktywująca zmiany
			/// </summary>
			public static readonly PropertyChangedEventArgs Zapisz = new PropertyChangedEventArgs("Zapisz");
			/// <summary>
			/// Lista stawek VAT
			/// </summary>
			public static readonly PropertyChangedEventArgs StawkiVAT = new PropertyChangedEventArgs("StawkiVAT");
			/// <summary>
			/// Określa czy okno jest w trybie podglądu danych
			/// </summary>
			public static readonly PropertyChangedEventArgs CzyPodglad = new PropertyChangedEventArgs("CzyPodglad");
			/// <summary>
			/// Asortyment wyświetlonej pozycji
			/// </summary>
			public static readonly PropertyChangedEventArgs WyswietlonyAsortyment = new PropertyChangedEventArgs("WyswietlonyAsortyment");
			/// <summary>
			/// Określa czy dane pozycji zostały zapisane
			/// </summary>
			public static readonly PropertyChangedEventArgs CzyZapisane = new PropertyChangedEventArgs("CzyZapisane");
		}

		/// <summary>
		/// Implementacja wzorca MVVM, zdarzenie aktualizacji danych w widoku.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Implementacja wzorca MVVM, metoda uruchamiająca zdarzenie aktualizacji danych w widoku.
		/// </summary>
		/// <param name="eventArgs">Zdarzenie</param>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// The local copy keeps the handler from becoming null between the check and the call
			// if the last subscriber leaves.
			PropertyChangedEventHandler eventHandler = PropertyChanged;
			if (eventHandler != null)
			{
				eventHandler(this, eventArgs);
			}
		}
	}
}
