/*
 * Saves a SUUS consignment through SuusApiService and fetches its printout. ZapiszList asks the
 * conversion-error handler whether to go on, shows the SUUS edit form when editing is on or
 * non-blocking errors exist, then loops sending the consignment until the status is
 * PrzygotowanoList or the user skips a form, which cancels the result. Each rejection reopens the
 * form with the carrier's errors. Drukuj stands apart: it builds its own service from the account
 * and does not use _api or any earlier save.
 */
using DorvaTor.External.Suus;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
	/// <summary>
	/// Unlike the Schenker exporter it has no base class and no packaging list; its forms get only
	/// the packaging selector.
	/// </summary>
	public class DoSuusZView : ISuusZEtykietatora
	{
		/// <summary>
		/// Replaced on each ZapiszList call that gets past the error check; Drukuj does not use it.
		/// </summary>
		private SuusApiService _api;

		/// <summary>
		/// Set to true by ZapiszList whenever conversion errors exist and never reset, so later
		/// calls on the same instance also open the edit form first.
		/// </summary>
		private bool _czyEdycja;

		private readonly IHistoriaSlownikPaczek _sloPaczek;

		private readonly IWindowService _windowService;

		private readonly IMessageBoxService _messageService;
		private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

		private readonly IWyborOpakowan _wyborOpakowan;

		private readonly IBazaUstawien _bazaUstawien;

		private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

		/// <summary>
		/// Every dependency is required; a null one throws ArgumentNullException naming the
		/// parameter.
		/// </summary>
		public DoSuusZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania, IBazaUstawien bazaUstawien, IWyborOpakowan wyborOpakowan, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
		{
			_czyEdycja = czyEdycja;
			_sloPaczek = sloPaczek ?? throw new ArgumentNullException("sloPaczek");
			_windowService = windowService ?? throw new ArgumentNullException("windowService");
			_messageService = messageService ?? throw new ArgumentNullException("messageService");
			_obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException("obslugaBledowPrzetwarzania");
			_bazaUstawien = bazaUstawien ?? throw new ArgumentNullException("bazaUstawien");
			_wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException("wyborOpakowan");
			_mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException("mapowanieRodzajuPaczek");
		}

		public StanPrzygotowaniaListu ZapiszList(ListSuus list, KontoSuus konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}
			if (konto == null)
			{
				throw new ArgumentNullException("konto");
			}
			if (bledyPrzetwarzania == null)
			{
				throw new ArgumentNullException("bledyPrzetwarzania");
			}
			// Starting window height; the height each window returns is passed to the next, so
			// later forms in this call open at the height the previous one reported.
			double height = 800.0;
			string komunikat = string.Empty;
			// When the handler says not to continue, nothing is sent and the result carries the
			// conversion error list.
			if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
			{
				return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
			}
			// Errors that still allow continuing force the edit form and become its message.
			if (bledyPrzetwarzania.Any())
			{
				_czyEdycja = true;
				komunikat = bledyPrzetwarzania.GetKomunikat();
			}
			_api = new SuusApiService(konto);
			StanPrzygotowaniaListu stanPrzygotowaniaListu = new StanPrzygotowaniaListu();
			if (_czyEdycja)
			{
				FormularzListuSuusViewModel formularzListuSuusViewModel = new FormularzListuSuusViewModel(list, komunikat, _sloPaczek, stanPrzygotowaniaListu, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
				string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
				height = _windowService.ShowWindowResize(formularzListuSuusViewModel, nazwaFormularza, height);
				// Skipping the first form cancels the save before any API call.
				if (formularzListuSuusViewModel.CzyPominiety)
				{
					stanPrzygotowaniaListu.UstawAnulowanie();
					return stanPrzygotowaniaListu;
				}
				// The SUUS form exposes the edited consignment as List, which replaces the input
				// before sending.
				list = formularzListuSuusViewModel.List;
			}
			// Ends only on a successful status or a skipped correction form; for example one
			// rejection then success means two API calls and one correction form.
			while (true)
			{
				StanPrzygotowaniaListu stp = (stanPrzygotowaniaListu = _api.ZapiszList(list));
				if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
				{
					break;
				}
				// The carrier's errors, one per line, become the correction form's message, and
				// the failed state stp is handed to the form.
				string bledyKuriera = Laczenie.ZlaczStringi(stanPrzygotowaniaListu.Bledy, Environment.NewLine);
				FormularzListuSuusViewModel formularzPoprawki = new FormularzListuSuusViewModel(list, bledyKuriera, _sloPaczek, stp, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
				string nazwaFormularzaPoprawki = NazwaFormularza.Get(list.MetodaEksportu, konto);
				height = _windowService.ShowWindowResize(formularzPoprawki, nazwaFormularzaPoprawki, height);
				if (formularzPoprawki.CzyPominiety)
				{
					stanPrzygotowaniaListu.UstawAnulowanie();
					return stanPrzygotowaniaListu;
				}
				// The corrected consignment is sent on the next pass.
				list = formularzPoprawki.List;
			}
			// Reached only through the break, so the returned state has status PrzygotowanoList.
			return stanPrzygotowaniaListu;
		}

		/// <summary>
		/// Requests the printout of an existing consignment number in the FormatEtykietySuus.label
		/// format; a null account throws before any service is built.
		/// </summary>
		public StanOdpowiedziPobraniaPliku Drukuj(string numerListu, KontoSuus konto)
		{
			if (konto == null)
			{
				throw new ArgumentNullException("konto");
			}
			// A fresh service per call, so printing works for any account without an earlier
			// ZapiszList on this instance.
			SuusApiService suusApiService = new SuusApiService(konto);
			return suusApiService.PobierzWydruk(numerListu, FormatEtykietySuus.label);
		}
	}
}
