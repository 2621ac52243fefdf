using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.STATUS
{
    /// <summary>
    /// Przegląd obsłużonych statusów jednego mechanizmu (np. przenoszenia statusów do WF-Mag) z ostatnich
    /// LiczbaDni dni: każda próba przekazania statusu ze swoim statusem i źródłem, tylko nieudane przy
    /// TylkoBledy. Usunięcie wybranej obsługi sprawia, że mechanizm przetworzy ten status ponownie.
    /// </summary>
    public class PrzegladanieObsluzonychStatusowViewModel : INotifyPropertyChanged
    {
        private readonly IHistoriaStatusyDoObsluzenia _historia;
        private readonly MechanizmObslugiStatusu _mechanizm;
        private readonly IMessageBoxService _messageService;

        public PrzegladanieObsluzonychStatusowViewModel(IHistoriaStatusyDoObsluzenia historia, MechanizmObslugiStatusu mechanizm, IMessageBoxService messageService)
        {
            _historia = historia;
            _mechanizm = mechanizm;
            _messageService = messageService;
            WyswietloneObslugi = new ObservableCollection<DanePrzetworzonegoStatusu>();
        }

        private bool _tylkoBledy;
        /// <summary>
        /// Zmiana od razu odświeża listę.
        /// </summary>
        public bool TylkoBledy
        {
            get => _tylkoBledy;
            set
            {
                if (_tylkoBledy == value)
                    return;
                _tylkoBledy = value;
                OnPropertyChanged(nameof(TylkoBledy));
                Odswiez();
            }
        }

        private int _liczbaDni;
        /// <summary>
        /// Ile dni wstecz (od teraz) brane są zmiany statusów i próby ich przekazania; zmiana od razu
        /// odświeża listę.
        /// </summary>
        public int LiczbaDni
        {
            get => _liczbaDni;
            set
            {
                if (_liczbaDni == value)
                    return;
                _liczbaDni = value;
                OnPropertyChanged(nameof(LiczbaDni));
                Odswiez();
            }
        }

        private ObservableCollection<DanePrzetworzonegoStatusu> _wyswietloneObslugi;
        public ObservableCollection<DanePrzetworzonegoStatusu> WyswietloneObslugi
        {
            get => _wyswietloneObslugi;
            set
            {
                if (Equals(_wyswietloneObslugi, value))
                    return;
                _wyswietloneObslugi = value;
                OnPropertyChanged(nameof(WyswietloneObslugi));
            }
        }

        private DanePrzetworzonegoStatusu _wybranaObsluga;
        public DanePrzetworzonegoStatusu WybranaObsluga
        {
            get => _wybranaObsluga;
            set
            {
                if (Equals(_wybranaObsluga, value))
                    return;
                _wybranaObsluga = value;
                OnPropertyChanged(nameof(WybranaObsluga));
            }
        }

        public ICommand OdswiezListe => new RelayCommand(Odswiez, () => true);

        /// <summary>
        /// Pobiera z historii zmiany statusów i próby ich przekazania przez ten mechanizm od
        /// (teraz - LiczbaDni) i łączy je ze statusami i źródłami.
        /// </summary>
        public void Odswiez()
        {
            try
            {
                DaneDoObslugiStatusow dane = _historia.PobierzStatusyDoObsluzenia(DateTime.Now.AddDays(-LiczbaDni), _mechanizm);
                List<DanePrzetworzonegoStatusu> obslugi = TylkoBledy
                    ? FiltrowanieDanychService.FiltrujBledne(dane)
                    : FiltrowanieDanychService.FiltrujWszystkie(dane);
                WybranaObsluga = null;
                WyswietloneObslugi = new ObservableCollection<DanePrzetworzonegoStatusu>(obslugi.OrderByDescending(x => x.DanePrzetworzenia.DataProby));
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                _messageService.ShowError(ex.Message, "Obsłużone statusy");
            }
        }

        public ICommand UsunObsluge => new RelayCommand(UsunObslugeExecute, () => WybranaObsluga != null);

        /// <summary>
        /// Usuwa zapis wybranej obsługi, więc przy następnym przebiegu mechanizm przetworzy ten status
        /// ponownie.
        /// </summary>
        public void UsunObslugeExecute()
        {
            if (_messageService.ShowQuestion("Czy usunąć zapis obsługi wybranego statusu? Status zostanie przetworzony ponownie.", "Obsłużone statusy") != MessageBoxResult.Yes)
                return;
            _historia.UsunDaneObsluzenia(new List<long> { WybranaObsluga.DanePrzetworzenia.Id });
            Odswiez();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
