/*
 * Edits the list of weight ranges for each FormatValrovia2021Type held in
 * UstawieniaWyznaczaniaZakresuWagGabarytuValrovia. The constructor fills WyswietloneZakresy from
 * Ustawienia.Zakresy, and the add and remove commands work only on that displayed collection. The
 * settings object sees these edits only when PrzedZapisem writes the collection back into Zakresy.
 * A new entry is built in ZakresDoDodania and is added only if no displayed entry has the same
 * Format. Removal acts on WybranyZakres and is enabled only while something is selected.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using static DorvaTor.ModelSTD.ROZSZEZENIA.CollectionExtension;
using static DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension;
using static DorvaTor.ModelSTD.UTILS.SerializacjaXml;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    [Serializable]
    public class ZakresyWagDlaGabarytowValroviaViewModel : UstawieniaViewModelBase
    {
        IMessageBoxService _messageService;

        public ZakresyWagDlaGabarytowValroviaViewModel(UstawieniaWyznaczaniaZakresuWagGabarytuValrovia ustawienia, IMessageBoxService messageService)
        {
            // A null argument starts from empty settings; otherwise Ustawienia holds what
            // KlonujSerializujac returns for the argument.
            Ustawienia = ustawienia == null ? new UstawieniaWyznaczaniaZakresuWagGabarytuValrovia() : ustawienia.KlonujSerializujac();
            _messageService = messageService;
            WyswietloneZakresy = Ustawienia.Zakresy.ToObservableCollection();

            // Offers every FormatValrovia2021Type value as a choice.
            DostepneGabaryty = GetObservableCollection<FormatValrovia2021Type>();


            // This blank entry backs the add form, and the same object stays in ZakresDoDodania
            // after each add because DodajZakresExecute never reassigns it.
            ZakresDoDodania = new ZakresWagDlaGabarytuValrovia();

        }

        private UstawieniaWyznaczaniaZakresuWagGabarytuValrovia _ustawienia;
        public UstawieniaWyznaczaniaZakresuWagGabarytuValrovia Ustawienia
        {
            get => _ustawienia;
            private set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;


                OnPropertyChanged(() => Ustawienia);
            }
        }

        private ObservableCollection<FormatValrovia2021Type> _dostepneGabaryty;
        public ObservableCollection<FormatValrovia2021Type> DostepneGabaryty
        {
            get => _dostepneGabaryty;
            set
            {
                if (Equals(_dostepneGabaryty, value)) return;
                _dostepneGabaryty = value;


                OnPropertyChanged(() => DostepneGabaryty);
            }
        }

        private ZakresWagDlaGabarytuValrovia _zakresDoDodania;
        /// <summary>
        /// Zakres do dodania
        /// </summary>
        public ZakresWagDlaGabarytuValrovia ZakresDoDodania
        {
            get => _zakresDoDodania;

            set
            {
                if (Equals(_zakresDoDodania, value)) return;
                _zakresDoDodania = value;


                OnPropertyChanged(() => DodajZakres);
                OnPropertyChanged(() => ZakresDoDodania);
            }
        }

        private ZakresWagDlaGabarytuValrovia _wybranyZakres;
        /// <summary>
        /// Wybrany zakres wag dla gabarytu do usunięcia
        /// </summary>
        public ZakresWagDlaGabarytuValrovia WybranyZakres
        {
            get => _wybranyZakres;

            set
            {
                if (Equals(_wybranyZakres, value)) return;
                _wybranyZakres = value;


                // UsunZakres is notified so bindings re-read the command and its
                // CzyWybranyWyswietlonyZakres check whenever the selection changes.
                OnPropertyChanged(() => UsunZakres);
                OnPropertyChanged(() => WybranyZakres);
            }
        }

        public bool CzyWybranyWyswietlonyZakres()
        {
            return WybranyZakres != null;
        }

        private ObservableCollection<ZakresWagDlaGabarytuValrovia> _wyswietloneZakresy;
        /// <summary>
        /// Bierzące wyświetlane zakresy wag dla gabarytów
        /// </summary>
        public ObservableCollection<ZakresWagDlaGabarytuValrovia> WyswietloneZakresy
        {
            get => _wyswietloneZakresy;

            set
            {
                if (Equals(_wyswietloneZakresy, value)) return;
                _wyswietloneZakresy = value;


                OnPropertyChanged(() => DodajZakres);
                OnPropertyChanged(() => UsunZakres);
                OnPropertyChanged(() => WyswietloneZakresy);
            }
        }



        public ICommand DodajZakres
        {
            get
            {
                return new RelayCommand(DodajZakresExecute, () => true);
            }
        }

        public void DodajZakresExecute()
        {
            // The duplicate check compares Format only: with displayed entries for formats A and
            // B, adding a range for B shows an error and changes nothing, while a range for C is
            // appended. Entries loaded in the constructor are not checked against each other.
            if (!WyswietloneZakresy
                .Where(x => ZakresDoDodania.Format == x.Format)
                .ToList()
                .Any())
            {
                // The list receives the value Serializacja.KlonujSerializujac returns for
                // ZakresDoDodania, and since ZakresDoDodania is not reassigned, the form keeps its
                // current values for the next add.
                var noweZakresy = Serializacja.KlonujSerializujac(ZakresDoDodania);

                WyswietloneZakresy.Add(noweZakresy);
            }
            else
            {
                _messageService.ShowError($"Dla podanego gabarytu {ZakresDoDodania.Format} istnieje już zdefiniowany zakres", $"Dodawanie zakresu");
            }
        }

        public ICommand UsunZakres
        {
            get
            {
                return new RelayCommand(UsunZakresExecute, CzyWybranyWyswietlonyZakres);
            }
        }

        public void UsunZakresExecute()
        {
            // Remove leaves the list unchanged if WybranyZakres is not in it, and WybranyZakres is
            // not cleared here, so the command stays enabled until the selection changes.
            WyswietloneZakresy.Remove(WybranyZakres);
        }

        public override bool PrzedZapisem()
        {
            // ToList copies the displayed entries into a new list for Zakresy, so later edits to
            // WyswietloneZakresy do not reach Ustawienia until this runs again.
            Ustawienia.Zakresy = WyswietloneZakresy.ToList();

            return true;
        }
    }
}
