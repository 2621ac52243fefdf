/*
 * Shared base for courier-module panels: it holds the services a module needs and the date-range
 * and filter state bound to the view. The services are injected through the second constructor,
 * while the parameterless one leaves them null. FiltryDaty lists preset labels, and the
 * ZmienUstawienieDaty command turns a chosen label into DataOd and DataDo. KonfigurujUslugiNaKraj
 * opens a dialog that edits a copy of a per-country service mapping and returns the edited list
 * only if the user saved.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public abstract class ModulKurieraViewModelBase : PanelBaseViewModel
	{
		/// <summary>
		/// These services are set only by the injecting constructor; with the parameterless one
		/// they stay null until a derived class assigns them.
		/// </summary>
		protected IMessageBoxService MessageService;
		protected IWindowService WindowService;
		protected IHistoriaSlownikPaczek SlownikPaczek;
		protected IWyszukiwarkaKontrahentowWZrodlach WyszukiwarkaKontrahentow;
		protected IZapisywanieDanychListu ZapisywarkaDanychListu;
		protected IPowiadomieniaService Powiadomienia;
		protected IBazaUstawien BazaUstawien;
		protected IHistoriaSlownikKrajow SlownikKrajow;

		private FiltryAplikacji _Filtry;
		private DateTime _DataOd;
		private DateTime _DataDo;
		private ObservableCollection<string> _FiltrPobierania;
		private ObservableCollection<string> _FiltryDaty;

		public ModulKurieraViewModelBase() : base()
		{
		}

		public ModulKurieraViewModelBase(IMessageBoxService messageService,
			IWindowService windowService,
			IHistoriaSlownikPaczek slownikPaczek,
			IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
			IZapisywanieDanychListu zapisywarkaDanychListu,
			IPowiadomieniaService powiadomienia,
			IBazaUstawien bazaUstawien,
			IHistoriaSlownikKrajow slownikKrajow) : base()
		{
			MessageService = messageService;
			WindowService = windowService;
			SlownikPaczek = slownikPaczek;
			WyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
			ZapisywarkaDanychListu = zapisywarkaDanychListu;
			Powiadomienia = powiadomienia;
			BazaUstawien = bazaUstawien;
			SlownikKrajow = slownikKrajow;
		}

		public FiltryAplikacji Filtry
		{
			get
			{
				return _Filtry;
			}
			set
			{
				// Each setter raises OnPropertyChanged only when the value changes. Collections
				// are compared by reference through object.Equals, so edits inside the same
				// collection raise nothing here.
				if (object.Equals(_Filtry, value))
				{
					return;
				}
				_Filtry = value;
				OnPropertyChanged(nameof(Filtry));
			}
		}

		public DateTime DataOd
		{
			get
			{
				return _DataOd;
			}
			set
			{
				if (DateTime.Equals(_DataOd, value))
				{
					return;
				}
				_DataOd = value;
				OnPropertyChanged(nameof(DataOd));
			}
		}

		public DateTime DataDo
		{
			get
			{
				return _DataDo;
			}
			set
			{
				if (DateTime.Equals(_DataDo, value))
				{
					return;
				}
				_DataDo = value;
				OnPropertyChanged(nameof(DataDo));
			}
		}

		public ObservableCollection<string> FiltrPobierania
		{
			get
			{
				return _FiltrPobierania;
			}
			set
			{
				if (object.Equals(_FiltrPobierania, value))
				{
					return;
				}
				_FiltrPobierania = value;
				OnPropertyChanged(nameof(FiltrPobierania));
			}
		}

		public ObservableCollection<string> FiltryDaty
		{
			get
			{
				return _FiltryDaty;
			}
			set
			{
				if (object.Equals(_FiltryDaty, value))
				{
					return;
				}
				_FiltryDaty = value;
				OnPropertyChanged(nameof(FiltryDaty));
			}
		}

		/// <summary>
		/// Preset labels. The same constants are the switch cases in ZmienUstawienieDatyExecute, so
		/// a label and its case stay matched by construction.
		/// </summary>
		private const string Z_DZISIAJ = "Z dzisiaj";
		private const string OD_WCZORAJ = "Od wczoraj";
		private const string Z_3_DNI = "Z 3 dni";
		private const string Z_7_DNI = "Z 7 dni";
		private const string Z_14_DNI = "Z 14 dni";
		private const string Z_30_DNI = "Z 30 dni";
		private const string Z_ZAWSZE = "";

		protected const string Wszystkie = "Wszystkie";
		protected const string BezManifestu = "Bez manifestu";
		protected const string BezStatusu = "Bez statusu";
		protected const string BezNumeruListu = "Bez numeru listu";

		protected void PrzypiszWszystkieFiltryDat()
		{
			// The order here is the order shown, with the Z_ZAWSZE entry first.
			FiltryDaty = new ObservableCollection<string>()
			{
				Z_ZAWSZE,
				Z_DZISIAJ,
				OD_WCZORAJ,
				Z_3_DNI,
				Z_7_DNI,
				Z_14_DNI,
				Z_30_DNI
			};
		}

		public ICommand ZmienUstawienieDaty
		{
			get
			{
				// A new command instance is built on each read of the property, and its
				// can-execute always returns true.
				return new RelayCommand<object>(new Action<object>(ZmienUstawienieDatyExecute), (object param) =>
				{
					return true;
				});
			}
		}

		public void ZmienUstawienieDatyExecute(object param)
		{
			// A null parameter falls back to a 30-day window: DataOd is today minus 30 days and
			// DataDo is today.
			if (param != null)
			{
				// DataDo is reset to today before the case is chosen, so a label that matches no
				// case leaves DataOd as it was.
				DataDo = DateTime.Today;
				switch (param?.ToString() ?? string.Empty)
				{
					case Z_DZISIAJ:
						DataOd = (DateTime.Today);
						break;
					case OD_WCZORAJ:
						DataOd = (DateTime.Today.AddDays(-1));
						break;
					case Z_3_DNI:
						DataOd = (DateTime.Today.AddDays(-3));
						break;
					case Z_7_DNI:
						DataOd = (DateTime.Today.AddDays(-7));
						break;
					case Z_14_DNI:
						DataOd = (DateTime.Today.AddDays(-14));
						break;
					case Z_30_DNI:
						DataOd = (DateTime.Today.AddDays(-30));
						break;
					// Z_ZAWSZE removes the lower bound by using DateTime.MinValue.
					case Z_ZAWSZE:
						DataOd = (DateTime.MinValue);
						break;
				}
			}
			else
			{
				DataOd = DateTime.Today.AddDays(-30);
				DataDo = DateTime.Today;
			}
		}

		public List<UslugaNaKraj> KonfigurujUslugiNaKraj(List<UslugaNaKraj> zapisane, List<UslugaDoMapowania> dostepneUslugi, out bool czyZapisane)
		{
			czyZapisane = false;
			// The dialog edits a serialized clone, so cancelling leaves the caller's list
			// untouched.
			var uslugiZapisane = zapisane.KlonujSerializujac();
			var slownikKrajow = this.SlownikKrajow.GetKrajeSkrocone();
			UslugiDoKrajuViewModel vm = new UslugiDoKrajuViewModel(uslugiZapisane, dostepneUslugi, slownikKrajow, this.MessageService);
			WindowService.ShowWindow(vm, "UPS - usługi");
			// Only a saved dialog sets czyZapisane and returns a new list of the edited mappings;
			// otherwise the original zapisane instance is returned.
			if (vm.CzyZapisany)
			{
				czyZapisane = true;
				return vm.UslugiZapisane.Select(x => x.Mapowanie).ToList();
			}
			return zapisane;
		}
	}
}
