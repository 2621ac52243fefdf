/*
 * Reads the stored UstawieniaPaczkaDoListZwykly when constructed, exposes it for binding, and
 * offers every GabarytType value as a selectable list. PrzedZapisem writes the settings back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SELLO.DO_POCZTY
{
	public class UstawieniaPaczkaDoListZwyklyViewModel : UstawieniaViewModelBase
	{
		private UstawieniaPaczkaDoListZwykly ustawienia;
		private ObservableCollection<GabarytType> dostepneGabaryty;
		public UstawieniaPaczkaDoListZwyklyViewModel()
		{
			Ustawienia= UstawieniaPaczkaDoListZwykly.Odczytaj();

			// Enum.GetValues returns the values sorted by their numeric value, so the list follows
			// that order rather than the declaration order.
			IEnumerable<GabarytType> gabaryty = Enum.GetValues(typeof(GabarytType)).Cast<GabarytType>();
			DostepneGabaryty = new ObservableCollection<GabarytType>(gabaryty);
		}

		public UstawieniaPaczkaDoListZwykly Ustawienia
		{
			get => ustawienia;
			set
			{
				// Assigning the same value again returns early and raises no change notification.
				if (Equals(ustawienia, value)) return;
				ustawienia = value;
				OnPropertyChanged(nameof(Ustawienia));
			}
		}

		public ObservableCollection<GabarytType> DostepneGabaryty
		{
			get => dostepneGabaryty;
			set { 
				if (Equals(dostepneGabaryty,value)) return;
				dostepneGabaryty = value;
				OnPropertyChanged(nameof(DostepneGabaryty));
			}
		}

		public override bool PrzedZapisem()
		{
			// Returns true without a check. Any exception thrown by Zapisz is not caught here, so
			// it reaches the caller.
			Ustawienia.Zapisz();
			return true;
		}

	}
}
