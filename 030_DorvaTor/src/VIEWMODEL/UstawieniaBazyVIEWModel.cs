/*
 * Edits database connection settings for a view: the constructor copies each value from an IBaza,
 * bound properties hold the edits, and three commands test the connection, pick a database or pick
 * a server from a modal list. Testing, database search and PrzedZapisem first push the current
 * edits into IBaza through UstawParametry, so they act on what is on screen rather than on saved
 * values. PrzedZapisem then asks IBaza to persist its configuration.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

using System;

using System.ComponentModel;

using System.Windows;
using System.Windows.Input;

namespace DorvaTor.VIEWMODEL
{

	public class UstawieniaBazyVIEWModel : UstawieniaViewModelBase, INotifyPropertyChanged
	{
		/// <summary>
		/// Source of the initial values and target of every UstawParametry call; all database work
		/// goes through it.
		/// </summary>
		IBaza _baza;


		#region Pola własne            

		private string serwer;
		private bool serwerWinAutoryzacja;
		private string serwerUzytkownik;
		private string serwerHaslo;
		private string bazaDanych;
		private int timeout;
		private string wynikTestu;

		#endregion

		#region Konstruktory
		public UstawieniaBazyVIEWModel(IBaza baza)
		{
			_baza = baza;
			this.Serwer = _baza.GetSerwer();
			this.AutoryzacjaWindows = _baza.GetAutoryzacjaWindows();
			this.Uzytkownik = _baza.GetUzytkownik();
			this.Haslo = _baza.GetHaslo();
			this.BazaDanych = _baza.GetBazaDanych();
			this.Timeout = _baza.GetTimeout();
		}
		#endregion

		#region Pola własncych właściwości
		public string Serwer
		{
			get { return serwer; }
			set
			{
				// Ordinal comparison is exact and case-sensitive; an equal value returns before
				// any notification is raised.
				if (string.Equals(serwer, value, StringComparison.Ordinal)) return;

				serwer = value;
				// The command getters build a new RelayCommand on each read, so announcing them
				// makes bindings fetch one whose CanExecute sees the changed value.
				NotifyPropertyChanged("TestujPolaczenie");
				NotifyPropertyChanged("SzukajBaz");
				NotifyPropertyChanged("Serwer");
			}
		}

		public bool AutoryzacjaWindows
		{
			get { return serwerWinAutoryzacja; }
			set
			{
				if (serwerWinAutoryzacja == value) return;

				serwerWinAutoryzacja = value;
				NotifyPropertyChanged("TestujPolaczenie");
				NotifyPropertyChanged("SzukajBaz");
				NotifyPropertyChanged("AutoryzacjaWindows");
			}
		}
		public string Uzytkownik
		{
			get { return serwerUzytkownik; }
			set
			{
				if (string.Equals(serwerUzytkownik, value, StringComparison.Ordinal)) return;

				serwerUzytkownik = value;
				NotifyPropertyChanged("TestujPolaczenie");
				NotifyPropertyChanged("SzukajBaz");
				NotifyPropertyChanged("Uzytkownik");
			}
		}
		public string Haslo
		{
			get { return serwerHaslo; }
			set
			{
				if (string.Equals(serwerHaslo, value, StringComparison.Ordinal)) return;

				serwerHaslo = value;
				NotifyPropertyChanged("TestujPolaczenie");
				NotifyPropertyChanged("SzukajBaz");
				NotifyPropertyChanged("Haslo");
			}
		}

		public string BazaDanych
		{
			get { return bazaDanych; }
			set
			{
				if (string.Equals(bazaDanych, value, StringComparison.Ordinal)) return;

				bazaDanych = value;
				NotifyPropertyChanged("TestujPolaczenie");
				NotifyPropertyChanged("SzukajBaz");
				NotifyPropertyChanged("BazaDanych");
			}
		}

		public int Timeout
		{
			get { return timeout; }
			set
			{
				if (timeout == value) return;

				timeout = value;
				NotifyPropertyChanged("TestujPolaczenie");
				NotifyPropertyChanged("SzukajBaz");
				NotifyPropertyChanged("Timeout");
			}
		}

		public string WynikTestu
		{
			get { return wynikTestu; }
			set
			{
				if (string.Equals(wynikTestu, value, StringComparison.Ordinal)) return;

				wynikTestu = value;
				NotifyPropertyChanged("WynikTestu");
			}
		}
		#endregion

		#region Pola właściwości wspólnych        

		public ICommand TestujPolaczenie
		{
			get
			{
				return new RelayCommand(
					() => TestujPolaczenieExecute(),
					() => this.CanTestujPolaczenieExecute()
					);
			}
		}

		/// <summary>
		/// Needs a server and a database plus either a user name or Windows authentication; the
		/// password is not checked. Example: Serwer "srv", BazaDanych "db", empty Uzytkownik and
		/// AutoryzacjaWindows true fail the first branch and return true from the second.
		/// </summary>
		private bool CanTestujPolaczenieExecute()
		{
			if
				(!string.IsNullOrWhiteSpace(Serwer)
				&& !string.IsNullOrWhiteSpace(Uzytkownik)
				&& !string.IsNullOrWhiteSpace(BazaDanych)
				)
			{
				return true;
			}
			else if
				(!string.IsNullOrWhiteSpace(Serwer)
				&& AutoryzacjaWindows
				&& !string.IsNullOrWhiteSpace(BazaDanych)
				)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void TestujPolaczenieExecute()
		{
			// Cleared first so a message from an earlier test does not remain while this one runs.
			WynikTestu = string.Empty;
			_baza.UstawParametry(Serwer, AutoryzacjaWindows, Uzytkownik, Haslo, BazaDanych, Timeout);
			bool result = false;
			try
			{
				result = _baza.TestujDostep();
			}
			catch (Exception e)
			{
				// The message is set before rethrowing, so the view can show the error text while
				// the exception still reaches the caller.
				WynikTestu = "Błąd połączenia: " + e.Message;
				throw;
			}

			if (result)
			{
				WynikTestu = "Połączenie poprawne";
			}
			else
			{
				WynikTestu = "Błąd połączenia";
			}
		}

		public ICommand SzukajBaz
		{
			get
			{
				return new RelayCommand(
					() => SzukajBazExecute(),
					() => this.CanSzukajBazExecute()
					);
			}
		}

		/// <summary>
		/// Same rule as the connection test without the database, since this command is what
		/// supplies it.
		/// </summary>
		private bool CanSzukajBazExecute()
		{
			if
				(!string.IsNullOrWhiteSpace(Serwer)
				&& !string.IsNullOrWhiteSpace(Uzytkownik)
				)
			{
				return true;
			}
			else if
				(!string.IsNullOrWhiteSpace(Serwer)
				&& AutoryzacjaWindows
				)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void SzukajBazExecute()
		{
			// Current edits go to IBaza before listing, so the list reflects the server and
			// credentials on screen.
			_baza.UstawParametry(Serwer, AutoryzacjaWindows, Uzytkownik, Haslo, BazaDanych, Timeout);
			WyborWartosciViewModel viewModel = new WyborWartosciViewModel(_baza.SzukajBaz());
			WyborWartosciView view = new WyborWartosciView(viewModel);
			view.ShowDialog();
			// ShowDialog blocks until the dialog closes; an empty or whitespace choice leaves
			// BazaDanych unchanged.
			if (!string.IsNullOrWhiteSpace(viewModel.WybranaWartosc))
			{
				this.BazaDanych = viewModel.WybranaWartosc;
			}
		}
		public ICommand SzukajSerwerow
		{
			get
			{
				return new RelayCommand(
					() => SzukajSerwerowExecute(),
					() => this.CanSzukajSerwerowExecute()
					);
			}
		}

		private bool CanSzukajSerwerowExecute()
		{
			return true;
		}

		private void SzukajSerwerowExecute()
		{
			// Unlike the database search, no parameters are pushed first; a chosen server goes
			// through the Serwer setter and so refreshes both dependent commands.
			WyborWartosciViewModel viewModel = new WyborWartosciViewModel(_baza.SzukajSerwera());
			WyborWartosciView view = new WyborWartosciView(viewModel);
			view.ShowDialog();
			if (!string.IsNullOrWhiteSpace(viewModel.WybranaWartosc))
			{
				this.Serwer = viewModel.WybranaWartosc;
			}
		}

		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}


		/// <summary>
		/// Declared with new; NotifyPropertyChanged raises this event, not any inherited one.
		/// </summary>
		public new event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Metody wirtualne
		public override bool PrzedZapisem()
		{
			// Edits reach IBaza before ZapiszKonfiguracje so the saved configuration holds them;
			// an exception from either call leaves the method without returning.
			_baza.UstawParametry(Serwer, AutoryzacjaWindows, Uzytkownik, Haslo, BazaDanych, Timeout);
			_baza.ZapiszKonfiguracje();
			return true;
		}
		#endregion
	}

}
