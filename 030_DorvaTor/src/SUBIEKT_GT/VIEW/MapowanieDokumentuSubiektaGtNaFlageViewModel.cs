/*
 * A view model for editing a list of mappings from a document type to a flag. The constructor
 * copies the given mappings and flags into observable collections and builds the document types
 * from the enum, leaving out Other. Choosing a type and a flag enables the add command. The remove
 * command acts on the selected mapping. Each setter that a command depends on also raises a change
 * for that command property.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Windows.Input;
using System.Windows;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class MapowanieDokumentuSubiektaGtNaFlageViewModel : UstawieniaViewModelBase
    {
		public readonly IMessageBoxService _messageService;

		private bool czyWieleFlagDlaDokumentu;
		public bool CzyWieleFlagDlaDokumentu
		{
			get => czyWieleFlagDlaDokumentu;
			set
			{
				if (czyWieleFlagDlaDokumentu == value)
					return;

				czyWieleFlagDlaDokumentu = value;
				// Each command getter builds a new RelayCommand, so raising a change for the
				// command property makes the binding fetch a fresh command whose can-execute
				// reflects the current state.
				OnPropertyChanged(() => DodajMapowanie);
				OnPropertyChanged(() => CzyWieleFlagDlaDokumentu);
			}
		}

		private ObservableCollection<MapowanieDokumentuSubiektaGtNaFlage> wyswietloneMapowania;
		public ObservableCollection<MapowanieDokumentuSubiektaGtNaFlage> WyswietloneMapowania
		{
			get => wyswietloneMapowania;
			set
			{
				if (object.Equals(wyswietloneMapowania, value))
					return;

				wyswietloneMapowania = value;
				OnPropertyChanged(() => DodajMapowanie);
				OnPropertyChanged(() => UsunMapowanie);
				OnPropertyChanged(() => WyswietloneMapowania);
			}
		}

		private MapowanieDokumentuSubiektaGtNaFlage wybraneMapowanie;
		public MapowanieDokumentuSubiektaGtNaFlage WybraneMapowanie
		{
			get => wybraneMapowanie;
			set
			{
				if (Equals(wybraneMapowanie, value))
					return;

				wybraneMapowanie = value;
				OnPropertyChanged(() => UsunMapowanie);
				OnPropertyChanged(() => WybraneMapowanie);
			}
		}

		private ObservableCollection<TypDokumentuSubiektGT> dostepneDokumenty;
		public ObservableCollection<TypDokumentuSubiektGT> DostepneDokumenty
		{
			get => dostepneDokumenty;
			set
			{
				if (object.Equals(dostepneDokumenty, value))
					return;

				dostepneDokumenty = value;
				OnPropertyChanged(() => DostepneDokumenty);
			}
		}

		private TypDokumentuSubiektGT wybranyTypDokumentu;
		public TypDokumentuSubiektGT WybranyTypDokumentu
		{
			get => wybranyTypDokumentu;
			set
			{
				if (wybranyTypDokumentu == value)
					return;

				wybranyTypDokumentu = value;
				OnPropertyChanged(() => DodajMapowanie);
				OnPropertyChanged(() => WybranyTypDokumentu);
			}
		}

		private ObservableCollection<FlagaSubiektGt> dostepneFlagi;
		public ObservableCollection<FlagaSubiektGt> DostepneFlagi
		{
			get => dostepneFlagi;
			set
			{
				if (object.Equals(dostepneFlagi, value))
					return;

				dostepneFlagi = value;
				OnPropertyChanged(() => DostepneFlagi);
			}
		}

		private FlagaSubiektGt wybranaFlaga;
		public FlagaSubiektGt WybranaFlaga
		{
			get => wybranaFlaga;
			set
			{
				if (Equals(wybranaFlaga, value))
					return;

				wybranaFlaga = value;
				OnPropertyChanged(() => DodajMapowanie);
				OnPropertyChanged(() => WybranaFlaga);
			}
		}

		public ICommand DodajMapowanie
		{
			// Other is treated as "no type chosen": it is dropped from the choices in the
			// constructor and blocked here as well.
			get => new RelayCommand(DodajMapowanieExecute, () => WybranaFlaga != null && WybranyTypDokumentu != TypDokumentuSubiektGT.Other);
		}
		private void DodajMapowanieExecute()
		{
			// Only the type is compared, not the flag. For example, if a mapping for a type is
			// already listed and the switch is off, an error is shown and nothing is added. With
			// the switch on, the same type and even the same flag are appended again.
			if (WyswietloneMapowania.Any(x => x.TypDokumentu == WybranyTypDokumentu) &&
				!CzyWieleFlagDlaDokumentu)
			{
				_messageService.ShowError("Na liście jest już mapowanie dla tego typu dokumentu");
				return;
			}

			WyswietloneMapowania.Add(new MapowanieDokumentuSubiektaGtNaFlage(WybranyTypDokumentu, WybranaFlaga));
		}

		public ICommand UsunMapowanie
		{
			get => new RelayCommand(UsunMapowanieExecute, () => WybraneMapowanie != null);
		}
		private void UsunMapowanieExecute()
		{
			// Any answer other than Yes leaves the list unchanged. The can-execute check
			// guarantees a selection exists when this runs.
			if (_messageService.ShowQuestion($"Czy usunąć mapowanie dla dokumentu: {WybraneMapowanie.TypDokumentu} - {WybraneMapowanie.Flaga.Nazwa}?", "Usuwanie") != MessageBoxResult.Yes)
				return;

			// Removing the item from the observable collection updates the bound list directly.
			WyswietloneMapowania.Remove(WybraneMapowanie);
		}

		public MapowanieDokumentuSubiektaGtNaFlageViewModel(List<MapowanieDokumentuSubiektaGtNaFlage> mapowania, List<FlagaSubiektGt> dostepneFlagi, IMessageBoxService messageService)
		{
			_messageService = (messageService ?? throw new ArgumentNullException("messageService"));

			// The lists are wrapped in new collections through the property setters, so change
			// notifications fire on construction too.
			WyswietloneMapowania   = mapowania.ToObservableCollection();
			DostepneFlagi          = dostepneFlagi.ToObservableCollection();
			DostepneDokumenty      = EnumExtension.GetObservableCollection<TypDokumentuSubiektGT>();
			// Other is removed here so the user cannot pick it from the document types.
			DostepneDokumenty      .Remove(TypDokumentuSubiektGT.Other);
		}

		/// <summary>
		/// No validation is done before saving: this always reports success.
		/// </summary>
		public override bool PrzedZapisem()
		{
			return true;
		}
	}
}
