/*
 * Backs a settings window for UstawieniaDokumentSnDoFirmowaPolecona. The constructor loads the
 * settings with Odczytaj, and the window binds to the Ustawienia property. The Zapisz command
 * calls Ustawienia.Zapisz and then closes every window whose DataContext is this instance. The
 * Anuluj command closes those windows without calling Zapisz.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
	public class UstawieniaDokumentSnDoFirmowaPoleconaViewModel : INotifyPropertyChanged
	{
		private UstawieniaDokumentSnDoFirmowaPolecona _ustawienia;

		public UstawieniaDokumentSnDoFirmowaPoleconaViewModel()
		{
			Ustawienia = UstawieniaDokumentSnDoFirmowaPolecona.Odczytaj();
		}

		public UstawieniaDokumentSnDoFirmowaPolecona Ustawienia
		{
			get { return _ustawienia; }
			set
			{
				if (Equals(_ustawienia, value))
				{
					return;
				}
				_ustawienia = value;
				// Zapisz is raised before Ustawienia, so bindings read the command again. Its
				// getter builds a new RelayCommand on each read.
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
			}
		}

		public ICommand Zapisz
		{
			get { return new RelayCommand(ZapiszExecute, CanZapiszExecute); }
		}

		public bool CanZapiszExecute()
		{
			return true;
		}

		public void ZapiszExecute()
		{
			Ustawienia.Zapisz();
			WindowCollection oknaAplikacjiV = Application.Current.Windows;
			for (int i = 0; i < oknaAplikacjiV.Count; i++)
			{
				// The reference comparison closes only windows bound to this exact instance. Other
				// windows stay open, even if their view models hold equal settings.
				if (ReferenceEquals(oknaAplikacjiV[i].DataContext, this))
				{
					oknaAplikacjiV[i].Close();
				}
			}
		}


		public ICommand Anuluj
		{
			get { return new RelayCommand(AnulujExecute, CanAnulujExecute); }
		}

		public bool CanAnulujExecute()
		{
			return true;
		}

		public void AnulujExecute()
		{
			WindowCollection oknaAplikacjiV = Application.Current.Windows;
			for (int i = 0; i < oknaAplikacjiV.Count; i++)
			{
				if (ReferenceEquals(oknaAplikacjiV[i].DataContext, this))
				{
					oknaAplikacjiV[i].Close();
				}
			}
		}

		[field: NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler localRefHandler = PropertyChanged;
			localRefHandler?.Invoke(this, eventArgs);
		}
	}
}
