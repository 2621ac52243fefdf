/*
 * Edits and saves the order settings' list of cash-on-delivery payment items. The constructor
 * copies the payment dictionary into PozycjePlatnosci, loads the stored settings and turns their
 * saved items into dictionary entries in WybranePozycjePobraniowe. Zapisz copies that selection
 * back into the settings, persists them and closes the window bound to this view model, while
 * Anuluj only closes it, so nothing is written.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;

using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.View.ZLECENIA.VIEWMODEL
{
	public class UstawieniaZlecenViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Only creates empty collections; Ustawienia stays null until it is assigned.
		/// </summary>
		public UstawieniaZlecenViewModel()
		{
			this.Inicjalizacja();
		}

        public UstawieniaZlecenViewModel(List<WartoscSlownika> pozycjePlatnosci)
        {
            this.Inicjalizacja();

            this.PozycjePlatnosci = new ObservableCollection<WartoscSlownika>(pozycjePlatnosci);
            this.Ustawienia = UstawieniaZlecen.Odczytaj();

            // Each non-null saved item is replaced by the dictionary entry with the same ID, so
            // the selection holds instances from PozycjePlatnosci rather than the stored ones;
            // with no entry of that ID, FirstOrDefault adds null.
            for (Int32 i = 0; i < this.Ustawienia.PozycjePobraniowe.Count; i++)
            {
                WartoscSlownika pozycjaZUstawien = this.Ustawienia.PozycjePobraniowe[i];
                if(pozycjaZUstawien != null)
                {
                    WartoscSlownika pozycja = pozycjePlatnosci.FirstOrDefault(x => x.ID == pozycjaZUstawien.ID);
                    this.WybranePozycjePobraniowe.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Shared by both constructors, so the collections exist before anything binds to them.
        /// </summary>
        private void Inicjalizacja()
		{
			this.PozycjePlatnosci = new ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika>();
            this.WybranePozycjePobraniowe = new List<Object>();
		}

        public UstawieniaZlecen Ustawienia
        {
            get { return this.ustawienia; }
            set
            {
                if (object.Equals(ustawienia, value)) return;
                ustawienia = value;
                // Zapisz is announced together with the settings so bindings that depend on the
                // command are refreshed.
                this.OnPropertyChanged(UstawieniaZlecenViewModel.PropertySugar.Zapisz);
                this.OnPropertyChanged(UstawieniaZlecenViewModel.PropertySugar.Ustawienia);
            }
        }
        private UstawieniaZlecen ustawienia;

        public ObservableCollection<WartoscSlownika> PozycjePlatnosci
        {
            get { return this.pozycjePlatnosci; }
            set
            {
                if (object.Equals(pozycjePlatnosci, value)) return;
                pozycjePlatnosci = value;
                this.OnPropertyChanged(UstawieniaZlecenViewModel.PropertySugar.PozycjePlatnosci);
            }
        }
        private ObservableCollection<WartoscSlownika> pozycjePlatnosci;

        /// <summary>
        /// Typed as object elements; ZapiszExecute casts each one to WartoscSlownika, so any other
        /// element type throws InvalidCastException there.
        /// </summary>
        public List<Object> WybranePozycjePobraniowe
        {
            get { return this.wybranePozycjePobraniowe; }
            set
            {
                if (object.Equals(wybranePozycjePobraniowe, value)) return;
                wybranePozycjePobraniowe = value;
                this.OnPropertyChanged(UstawieniaZlecenViewModel.PropertySugar.Zapisz);
                this.OnPropertyChanged(UstawieniaZlecenViewModel.PropertySugar.WybranePozycjePobraniowe);
            }
        }
        private List<Object> wybranePozycjePobraniowe;
        
        public ICommand Zapisz
		{
			get
			{
				return new COMMON.RelayCommand(new Action(ZapiszExecute), new Func<bool>(CanZapiszExecute));
			}
		}
		/// <summary>
		/// Saving is always allowed, whatever is selected.
		/// </summary>
		public bool CanZapiszExecute()
		{
            return true;
		}
		public void ZapiszExecute()
		{
            // The stored list is replaced, not appended to: for example, two items selected give
            // exactly two stored items, and a null selection stores an empty list.
            this.Ustawienia.PozycjePobraniowe = new List<WartoscSlownika>();
            if (this.WybranePozycjePobraniowe != null)
            {
                foreach (WartoscSlownika pozycja in this.WybranePozycjePobraniowe)
                {
                    this.Ustawienia.PozycjePobraniowe.Add(pozycja);
                }
            }
            // Settings are persisted before the window is closed.
            Ustawienia.Zapisz();
			WindowCollection okna = Application.Current.Windows;
			// Closes every open window whose DataContext is this instance.
			for (int i = 0; i < okna.Count; i++)
			{
				if (okna[i].DataContext == this)
				{
					okna[i].Close();
				}
			}
		}

		public ICommand Anuluj
		{
			get
			{
				return new COMMON.RelayCommand(new Action(AnulujExecute), new Func<bool>(CanAnulujExecute));
			}
		}
		public bool CanAnulujExecute()
		{
			return true;
		}
		/// <summary>
		/// Only closes the window; selection changes are never copied into Ustawienia, so nothing
		/// is saved.
		/// </summary>
		public void AnulujExecute()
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
		/// Reusable event-argument instances, so a notification does not create new
		/// PropertyChangedEventArgs.
		/// </summary>
		public static class PropertySugar
		{
			/// <summary>
			/// Komenda aktywująca zmiany
			/// </summary>
			public static readonly PropertyChangedEventArgs Zapisz = new PropertyChangedEventArgs("Zapisz");
            /// <summary>
            /// Ustawienia zleceń
            /// </summary>
            public static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
            /// <summary>
            /// Słownik pozycji płatności
            /// </summary>
            public static readonly PropertyChangedEventArgs PozycjePlatnosci = new PropertyChangedEventArgs("PozycjePlatnosci");
            /// <summary>
            /// Wybrane pozycje płatności
            /// </summary>
            public static readonly PropertyChangedEventArgs WybranePozycjePobraniowe = new PropertyChangedEventArgs("WybranePozycjePobraniowe");
		}
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// The handler is copied to a local first so a subscriber removed between the null
			// check and the call cannot make it null.
			PropertyChangedEventHandler eventHandler = PropertyChanged;
			if (eventHandler != null)
			{
				eventHandler(this, eventArgs);
			}
		}
	}
}
