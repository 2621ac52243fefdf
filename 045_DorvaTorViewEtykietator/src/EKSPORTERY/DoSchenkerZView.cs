/*
 * Saves a Schenker consignment through SchenkerApiService, showing an edit form first when editing
 * is on or when non-blocking conversion errors exist, and again after each carrier rejection.
 * ZapiszList asks the conversion-error handler whether to go on, optionally shows the edit form,
 * then loops: it sends the consignment, and on any status other than PrzygotowanoList it shows the
 * carrier's errors in a new form and resends the edited consignment. Skipping any form marks the
 * result as cancelled and returns it. The packaging list slownikOpakowan goes to the base class,
 * the API service and every form.
 */
using DorvaTor.External.Schenker;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.EKSPORTERY;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
	/// <summary>
	/// Each ZapiszList call replaces the service in _api with one built for the account passed to
	/// that call.
	/// </summary>
	public class DoSchenkerZView : DoSchenkerBase, ISchenkerZEtykietatora
	{
		/// <summary>
		/// Rebuilt from the account and packaging list at the start of every ZapiszList call that
		/// gets past the error check.
		/// </summary>
		private SchenkerApiService _api;

		/// <summary>
		/// Starts as the constructor argument, but ZapiszList sets it to true whenever conversion
		/// errors exist and nothing resets it, so later calls on the same instance also open the
		/// edit form first.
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
		/// The same list given to the base constructor; it is passed unchanged to
		/// SchenkerApiService and to each form view model.
		/// </summary>
		private readonly List<OpakowanieSchenker> _slownikOpakowan;

		/// <summary>
		/// Every dependency is required; a null one throws ArgumentNullException naming the
		/// parameter.
		/// </summary>
		public DoSchenkerZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania, IBazaUstawien bazaUstawien, IWyborOpakowan wyborOpakowan, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek, List<OpakowanieSchenker> slownikOpakowan) : base(slownikOpakowan)
		{
			_czyEdycja = czyEdycja;
			_sloPaczek = sloPaczek ?? throw new ArgumentNullException("sloPaczek");
			_windowService = windowService ?? throw new ArgumentNullException("windowService");
			_messageService = messageService ?? throw new ArgumentNullException("messageService");
			_obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException("obslugaBledowPrzetwarzania");
			_bazaUstawien = bazaUstawien ?? throw new ArgumentNullException("bazaUstawien");
			_wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException("wyborOpakowan");
			_mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException("mapowanieRodzajuPaczek");
			_slownikOpakowan = slownikOpakowan ?? throw new ArgumentNullException("slownikOpakowan");
		}

		public StanPrzygotowaniaListu ZapiszList(ListSchenker list, KontoSchenker konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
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
			// Starting window height; each ShowWindowResize returns a height that is passed to the
			// next window, so every later form in this call opens at the height the previous one
			// reported.
			double height = 800.0;
			string komunikat = string.Empty;
			// When the handler says not to continue, nothing is sent and the result carries the
			// conversion error list.
			if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
			{
				return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
			}
			// Errors that still allow continuing force the edit form and become its message, so
			// they are shown before anything is sent.
			if (bledyPrzetwarzania.Any())
			{
				_czyEdycja = true;
				komunikat = bledyPrzetwarzania.GetKomunikat();
			}
			_api = new SchenkerApiService(konto, _slownikOpakowan);
			StanPrzygotowaniaListu stanPrzygotowaniaListu = new StanPrzygotowaniaListu();
			if (_czyEdycja)
			{
				FormularzListuSchenkerViewModel formularzListuSchenkerViewModel = new FormularzListuSchenkerViewModel(list, komunikat, czyTrybPodgladu: false, _sloPaczek, stanPrzygotowaniaListu, _windowService, _messageService, null, _slownikOpakowan, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien, _mapowanieRodzajuPaczek);
				string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
				height = _windowService.ShowWindowResize(formularzListuSchenkerViewModel, nazwaFormularza, height);
				// Skipping the first form cancels the whole save; the API is never called.
				if (formularzListuSchenkerViewModel.CzyPominiety)
				{
					stanPrzygotowaniaListu.UstawAnulowanie();
					return stanPrzygotowaniaListu;
				}
				// The consignment as edited in the form replaces the input for sending.
				list = formularzListuSchenkerViewModel.WyswietlonyList;
			}
			// Ends only on a successful status or a skipped correction form; for example two
			// rejections followed by success mean three API calls and two correction forms.
			while (true)
			{
				// stp and stanPrzygotowaniaListu hold the same result; the correction form
				// receives it together with the carrier's errors.
				StanPrzygotowaniaListu stp = (stanPrzygotowaniaListu = _api.ZapiszList(list));
				if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
				{
					break;
				}
				// The carrier's errors, one per line, become the correction form's message.
				string bledyKuriera = Laczenie.ZlaczStringi(stanPrzygotowaniaListu.Bledy, Environment.NewLine);
				FormularzListuSchenkerViewModel formularzPoprawki = new FormularzListuSchenkerViewModel(list, bledyKuriera, czyTrybPodgladu: false, _sloPaczek, stp, _windowService, _messageService, null, _slownikOpakowan, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien, _mapowanieRodzajuPaczek);
				string nazwaFormularzaPoprawki = NazwaFormularza.Get(list.MetodaEksportu, konto);
				height = _windowService.ShowWindowResize(formularzPoprawki, nazwaFormularzaPoprawki, height);
				if (formularzPoprawki.CzyPominiety)
				{
					stanPrzygotowaniaListu.UstawAnulowanie();
					return stanPrzygotowaniaListu;
				}
				list = formularzPoprawki.WyswietlonyList;
			}
			// Reached only through the break, so the returned state has status PrzygotowanoList.
			return stanPrzygotowaniaListu;
		}
	}
}
