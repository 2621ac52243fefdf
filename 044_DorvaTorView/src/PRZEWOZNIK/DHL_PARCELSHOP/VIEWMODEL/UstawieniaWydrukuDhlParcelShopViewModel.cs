/*
 * View model for DHL ParcelShop print settings. It exposes the settings object for binding,
 * together with the printer names read from DrukarkiService at creation. PrzedZapisem always
 * returns true, so these settings are saved without any check.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL
{
	public class UstawieniaWydrukuDhlParcelShopViewModel : UstawieniaViewModelBase
	{
		private ObservableCollection<string> _zainstalowaneDrukarki;
		private UstawieniaWydrukuDhlParcelShop _ustawienia;

		public UstawieniaWydrukuDhlParcelShopViewModel(UstawieniaWydrukuDhlParcelShop ustawienia)
		{
			Ustawienia = ustawienia;
			// The printer list is read once at construction; printers installed later appear only
			// in a newly created view model.
			ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
		}
		public ObservableCollection<string> ZainstalowaneDrukarki
		{
			get { return _zainstalowaneDrukarki; }
			set
			{
				if (Equals(_zainstalowaneDrukarki, value)) return;
				_zainstalowaneDrukarki = value;
				OnPropertyChanged(nameof(ZainstalowaneDrukarki));
			}
		}
		
		public UstawieniaWydrukuDhlParcelShop Ustawienia
		{
			get { return _ustawienia; }
			set
			{
				if (Equals(_ustawienia, value)) return;
				_ustawienia = value;
				OnPropertyChanged(nameof(Ustawienia));
			}
		}

		public override bool PrzedZapisem()
		{
			return true;
		}
	}

}
