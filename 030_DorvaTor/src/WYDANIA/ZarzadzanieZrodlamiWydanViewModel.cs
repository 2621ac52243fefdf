/*
 * View model for the window that edits the list of release sources, working directly on the
 * settings object it is given. Each entry keeps its system-specific settings as an XML string.
 * Adding, resetting and editing all choose the settings type by the entry's source kind and
 * serialize or deserialize that string with it. The caller reads CzyZapisany and
 * WyswietloneUstawienia after the window closes. PrzedZapisem rejects a save when more than one
 * entry is marked as available in the API.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

using DorvaTor.SUBIEKT_GT.WYDANIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.MAGAZYN.PRIORYTET;
using DorvaTor.SUBIEKT_NEXO.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.WYDANIA
{
    public class ZarzadzanieZrodlamiWydanViewModel : UstawieniaViewModelBase
    {

        private readonly IBazaUstawien _bazaUstawien;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly UstawieniaZrodelWydan _ustawieniaZrodel;

        public ZarzadzanieZrodlamiWydanViewModel(IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService, UstawieniaZrodelWydan ustawieniaZrodel)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _ustawieniaZrodel = ustawieniaZrodel ?? throw new ArgumentNullException(nameof(ustawieniaZrodel));


            // New entries are added to this collection; after a save the caller copies it back
            // into the settings object.
            WyswietloneUstawienia = _ustawieniaZrodel.Ustawienia.ToObservableCollection();
            // Only the two kinds offered here have defaults and an editor below, so entries added
            // through DodajNowe are always of an editable kind.
            DostepneZrodla = new ObservableCollection<Zrodlo> {Zrodlo.SubiektGT, Zrodlo.SubiektNexo  };
        }


        private ObservableCollection<UstawienieZrodlaWydan> wyswietloneUstawienia;

        public ObservableCollection<UstawienieZrodlaWydan> WyswietloneUstawienia
        {
            get => wyswietloneUstawienia;
            set
            {
                if (Equals(wyswietloneUstawienia, value))
                    return;
                wyswietloneUstawienia = value;
                // Every command getter builds a new RelayCommand, so raising the command names
                // makes bound controls fetch a fresh command and re-check whether it can run.
                RaisePropertyChanged(nameof(DodajNowe));
                RaisePropertyChanged(nameof(WyswietloneUstawienia));
            }
        }

        private UstawienieZrodlaWydan wybraneUstawienie;

        public UstawienieZrodlaWydan WybraneUstawienie
        {
            get => wybraneUstawienie;
            set
            {
                if (Equals(wybraneUstawienie, value))
                    return;
                wybraneUstawienie = value;
                // These three commands are enabled only when an entry is selected, so each
                // selection change must refresh them.
                RaisePropertyChanged(nameof(ResetujNaDomyslne));
                RaisePropertyChanged(nameof(EdytujZrodlo));
                RaisePropertyChanged(nameof(KonfigurujPriorytet));

                RaisePropertyChanged(nameof(WybraneUstawienie));
            }
        }


        private ObservableCollection<Zrodlo> dostepneZrodla;

        public ObservableCollection<Zrodlo> DostepneZrodla
        {
            get => dostepneZrodla;
            set
            {
                if (Equals(dostepneZrodla, value))
                    return;
                dostepneZrodla = value;
                RaisePropertyChanged(nameof(DodajNowe));
                RaisePropertyChanged(nameof(DostepneZrodla));
            }
        }

        public ICommand DodajNowe
        {
            get
            {
                return new RelayCommand(DodajNoweExecute, () => true);
            }
        }

        private void DodajNoweExecute()
        {
            // The dialog shows descriptive names, and its chosen EnumValue is cast back to Zrodlo
            // below.
            var nazwyZrodel = DostepneZrodla.ToList().Select(x => x.GetWartoscZOpisem()).ToList();
            var viewModel = new WybierzWartoscEnumViewModel("","Wybierz rodzaj źródła", nazwyZrodel);
            _windowService.ShowWindow(viewModel, "Wybór źródła");

            if (!viewModel.CzyZapisany)
                return;

            var wybranyRodzaj = (Zrodlo)viewModel.WybranaWartosc.EnumValue ;
            var noweUstawienie = new UstawienieZrodlaWydan(wybranyRodzaj);
            // A new entry starts with the default settings for its kind serialized to XML, so the
            // editor can deserialize it straight away.
            noweUstawienie.UstawieniaWXml = NadpiszDomyslnymi(wybranyRodzaj);
            WyswietloneUstawienia.Add(noweUstawienie);

        }




        public ICommand ResetujNaDomyslne
        {
            get
            {
                // Runs only when an entry is selected, because WybraneUstawienie is dereferenced.
                return new RelayCommand(ResetujNaDomyslneExecute, () => WybraneUstawienie != null);
            }
        }

        private void ResetujNaDomyslneExecute()
        {
            // Any answer other than Yes leaves the entry untouched.
            if (_messageService.ShowQuestion("Czy na pewno chcesz zresetować te ustawienia?") != MessageBoxResult.Yes)
                return;


            // Only the XML settings are replaced; the entry's priority and source data keep their
            // values.
            WybraneUstawienie.UstawieniaWXml = NadpiszDomyslnymi(WybraneUstawienie.DaneZrodla.RodzajZrodla);


        }


        public ICommand EdytujZrodlo
        {
            get
            {
                return new RelayCommand(()=> KonfigurujWybraneZrodlo(), () => WybraneUstawienie != null);
            }
        }

        public ICommand KonfigurujPriorytet
        {
            get
            {
                return new RelayCommand(KonfigurujPriorytetExecute, () => WybraneUstawienie != null);
            }
        }

        private void KonfigurujPriorytetExecute()
        {

            // Priority is edited on a clone, so cancelling changes nothing; on save only Punktacja
            // is taken from the dialog's conditions.
            var kopiaUstawien = SerializacjaXml.KlonujSerializujac(WybraneUstawienie.Priorytet);

            var zgodnie = new List<string>();
            var viewModel = new UstawieniaPriorytetuPoKolumnachViewModel(kopiaUstawien.Punktacja, zgodnie, _messageService);

            _windowService.ShowWindow(viewModel, "Priorytety");
            if (viewModel.CzyZapisany)
            {
                WybraneUstawienie.Priorytet.Punktacja = viewModel.WyswietloneWarunki.ToList();
            }
           
        }

        private void KonfigurujWybraneZrodlo()
        {
            _ = WybraneUstawienie.UstawieniaWXml;


            var rodzaj = WybraneUstawienie.DaneZrodla.RodzajZrodla; 

            // The entry's kind picks which settings type its XML is read as; any kind other than
            // these two throws.
            if (rodzaj == Zrodlo.SubiektNexo)
            {
                EdytujWybraneZrodloJakoSubiektaNexo();
                return;
            }
            
            if (rodzaj == Zrodlo.SubiektGT)
            {
                EdytujWybraneZrodloJakoSubiektaGt();
                return;
            }
           
            throw new Exception($"Brak możliwości edycji źródła typu: {WybraneUstawienie.DaneZrodla.RodzajZrodla}");
        }

        private void EdytujWybraneZrodloJakoSubiektaGt()
        {
            var ustawieniaSerializowane = WybraneUstawienie.UstawieniaWXml;
            var ustawieniaGt = SerializacjaXml.DeSerializeObjectFromString<UstawieniaWydanSubiektGt>(ustawieniaSerializowane);

            // Whatever object the property-grid helper returns is serialized back into the entry
            // as its new XML.
            var edytowaneUstawienia = KonfiguracjaPropertyGrid(ustawieniaGt, $"Źródło SGT", _messageService);
            WybraneUstawienie.UstawieniaWXml = SerializacjaXml.SerializeObjectToString(edytowaneUstawienia);
        }

        private void EdytujWybraneZrodloJakoSubiektaNexo()
        {
            var ustawieniaSerializowane = WybraneUstawienie.UstawieniaWXml;
            var ustawieniaNexo = SerializacjaXml.DeSerializeObjectFromString<UstawieniaWydanSubiektNexo>(ustawieniaSerializowane);


            // Same flow as for GT, but the XML is read and written as Nexo settings.
            var edytowaneUstawienia = KonfiguracjaPropertyGrid(ustawieniaNexo, $"Źródło nexo", _messageService);
            WybraneUstawienie.UstawieniaWXml = SerializacjaXml.SerializeObjectToString(edytowaneUstawienia);
        }

    

        private string NadpiszDomyslnymi(Zrodlo wybranyRodzaj)
        {

            if (wybranyRodzaj == Zrodlo.SubiektNexo)
                return SerializacjaXml.SerializeObjectToString(UstawieniaWydanSubiektNexo.GetDomyslne());

            if (wybranyRodzaj == Zrodlo.SubiektGT)
                return SerializacjaXml.SerializeObjectToString(UstawieniaWydanSubiektGt.GetDomyslne());

            // Kinds without defaults get an empty string rather than an exception.
            return string.Empty;
        }

        public override bool PrzedZapisem()
        {
            // Counts entries flagged as available in the API; for example flags true, false, true
            // give 2, so an error is shown and the save is refused, while 0 or 1 lets it through.
            if (WyswietloneUstawienia.Count(x => x.DaneZrodla.CzyDostepneWApi) > 1)
            {
                _messageService.ShowError("Nie można oznaczyć dwóch źródeł jako dostępnych w API");
                return false;
            }
           
            return true;
        }
    }
}
