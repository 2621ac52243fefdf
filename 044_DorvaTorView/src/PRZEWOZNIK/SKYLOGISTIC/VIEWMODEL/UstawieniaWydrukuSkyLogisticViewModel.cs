/*
 * Backs the SkyLogistic print settings screen. The constructor loads the settings from an XML file
 * through the settings store, fills the printer list from DrukarkiService and lists every
 * TypListuSkyLogistic value as a label type. PrzedZapisem writes the settings back through the
 * same store.
 */
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Windows.Media.TextFormatting;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL
{
	public class UstawieniaWydrukuSkyLogisticViewModel : UstawieniaViewModelBase
	{
		private IBazaUstawienPlikowych _bazaUstawien;
		private UstawieniaWydrukuSkyLogistic _ustawienia;
		private ObservableCollection<string> _zainstalowaneDrukarki;
		private ObservableCollection<TypListuSkyLogistic> _dostepneTypyEtykiety;

		public UstawieniaWydrukuSkyLogisticViewModel(IBazaUstawienPlikowych bazaUstawien)
		{
			_bazaUstawien = bazaUstawien;
			Ustawienia = bazaUstawien.ZPliku<UstawieniaWydrukuSkyLogistic>("sky_logistic_ustawienia_wydruku.xml");
			// The printer list comes from GetZainstalowaneZPustym, which returns the installed
			// printers plus an empty entry.
			ZainstalowaneDrukarki = new ObservableCollection<string>( DrukarkiService.GetZainstalowaneZPustym());
			DostepneTypyEtykiety = EnumExtension.GetObservableCollection<TypListuSkyLogistic>();
		}

		/// <summary>
		/// Each setter skips the change notification when the new value equals the current one, so
		/// the bound view is not refreshed needlessly.
		/// </summary>
		public UstawieniaWydrukuSkyLogistic Ustawienia { get => _ustawienia; set { if (object.Equals(_ustawienia, value)) return; _ustawienia = value; OnPropertyChanged(nameof(Ustawienia)); } }
		public ObservableCollection<string> ZainstalowaneDrukarki { get => _zainstalowaneDrukarki; set { if (object.Equals(_zainstalowaneDrukarki, value)) return; _zainstalowaneDrukarki = value; OnPropertyChanged(nameof(ZainstalowaneDrukarki)); } }
		public ObservableCollection<TypListuSkyLogistic> DostepneTypyEtykiety { get => _dostepneTypyEtykiety; set { if (object.Equals(_dostepneTypyEtykiety, value)) return; _dostepneTypyEtykiety = value; OnPropertyChanged(nameof(DostepneTypyEtykiety)); } }

		/// <summary>
		/// Always returns true after writing, so saving is never blocked here.
		/// </summary>
		public override bool PrzedZapisem()
		{
			_bazaUstawien.DoPliku(Ustawienia);
			return true;
		}
	}
}
