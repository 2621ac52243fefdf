/*
 * Edits the DSV account list stored in the current profile's settings. The constructor loads the
 * settings, and Konta holds the accounts the grid edits; Ustawienia.Konta is replaced from it only
 * in PrzedZapisem, which also writes the serialized settings back. Choosing an account through
 * WybranoKonto fills PodmiotyDlaKonta with its parties, and KontaDsvView copies that collection
 * back into the account. Most commands are rebuilt on every read, so the setters re-announce them
 * to refresh their enabled state.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    public class KontaDsvViewModel:UstawieniaZBazyViewModelBase
    {
        #region KONSTRUKTOR
        public KontaDsvViewModel(
            IBazaUstawien bazaUstawien,
            IMessageBoxService messageService)
        {
            _bazaUstawien = bazaUstawien;
            _messageService = messageService;

            // Loads the DsvKonta setting of the active profile; its Konta list is then copied into
            // a new ObservableCollection, so adding or removing accounts in Konta leaves the
            // stored list unchanged until PrzedZapisem.
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaDsv>(RodzajUstawienia.DsvKonta);
            Konta = new ObservableCollection<KontoDsv>(Ustawienia.Konta);
            PodmiotyDlaKonta = new ObservableCollection<PodmiotDsv>();

            DostepneTypy = EnumExtension.GetObservableCollection<TypPodmiotuDsvEnum>();
        }

        #endregion

        #region PUBLIC PROPERTIES

        private readonly IBazaUstawien _bazaUstawien;
        private readonly IMessageBoxService _messageService;

        public DorvaTor.Model.PRZEWOZNIK.DSV.KontaDsv Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Each setter here returns early on an equal value, so re-assigning the same
                // object raises no PropertyChanged.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged(() => Ustawienia);
            }
        }
        public ObservableCollection<KontoDsv> Konta
        {
            get { return _konta; }
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;
                // The command properties return a new RelayCommand on every read, so notifying
                // them makes bindings fetch a fresh command and re-evaluate its CanExecute against
                // the replaced collection.
                RaisePropertyChanged(() => UstawDomyslne);
                RaisePropertyChanged(() => DodajNoweKonto);
                RaisePropertyChanged(() => UsunKonto);
                RaisePropertyChanged(() => Konta);
            }
        }

        public KontoDsv WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                // Selecting or clearing an account changes what UsunKonto, UstawDomyslne and
                // DodajPodmiot allow, and CzyWybraneKonto, so all are re-announced;
                // PodmiotyDlaKonta is not reloaded here but by WybranoKontoExecute.
                RaisePropertyChanged(() => CzyWybraneKonto);
                RaisePropertyChanged(() => WybranoKonto);
                RaisePropertyChanged(() => UstawDomyslne);
                RaisePropertyChanged(() => UsunKonto);
                RaisePropertyChanged(() => DodajPodmiot);
                RaisePropertyChanged(() => WybraneKonto);
            }
        }

        public ObservableCollection<PodmiotDsv> PodmiotyDlaKonta
        {
            get { return _oczyszczonaListaPodmiotow; }
            set
            {
                if (Equals(_oczyszczonaListaPodmiotow, value)) return;
                _oczyszczonaListaPodmiotow = value;
                RaisePropertyChanged(() => DodajPodmiot);
                RaisePropertyChanged(() => PodmiotyDlaKonta);
            }
        }
        public PodmiotDsv WybranyPodmiotKonta
        {
            get { return _wybranyPodmiotKonta; }
            set
            {
                if (Equals(_wybranyPodmiotKonta, value)) return;
                _wybranyPodmiotKonta = value;
                RaisePropertyChanged(() => WybranyPodmiotKonta);
            }
        }

        public ObservableCollection<TypPodmiotuDsvEnum> DostepneTypy
        {
            get { return _dostepneTypy; }
            set
            {
                if (Equals(_dostepneTypy, value)) return;
                _dostepneTypy = value;
                RaisePropertyChanged(() => DostepneTypy);
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;

        #endregion

        #region PUBLIC COMMANDS

        public System.Windows.Input.ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, () => true);

        /// <summary>
        /// Loads the selected account's parties into the grid and clears the row selection; with
        /// no account selected the grid is emptied.
        /// </summary>
        public void WybranoKontoExecute()
        {
            PodmiotyDlaKonta = WybraneKonto?.Podmioty.ToObservableCollection() ?? new ObservableCollection<PodmiotDsv>();
            // Clears the party selection, since a row picked under the previous account is not
            // part of the newly loaded list.
            WybranyPodmiotKonta = null;
        }

        public System.Windows.Input.ICommand UstawDomyslne => new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
        public bool CanUstawDomyslneExecute() => WybraneKonto != null;

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            // Makes the selected account the only default one by Id: with accounts A, B, C and B
            // selected, the loop leaves A false, B true, C false; accounts sharing B's Id would
            // also be marked.
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        public System.Windows.Input.ICommand DodajNoweKonto => new RelayCommand(DodajNoweKontoExecute, () => true);

        public void DodajNoweKontoExecute()
        {
            // The "N" format gives 32 hexadecimal digits without hyphens, so each new account gets
            // a fresh unique Id.
            var k = new KontoDsv() { Id = Guid.NewGuid().ToString("N") };
            Konta.Add(k);
            WybraneKonto = k;
        }
        public System.Windows.Input.ICommand UsunKonto => new RelayCommand(UsunKontoExecute, () => WybraneKonto != null);
        public void UsunKontoExecute()
        {
            // The confirmation shows Id, name and login and warns that shipments prepared with
            // this account can no longer be printed after removal.
            var msg = $"Czy na pewno chcesz usunać konto:{Environment.NewLine}ID: {WybraneKonto.Id}{Environment.NewLine}Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}Login: {WybraneKonto.Login}{Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.";
            if (MessageBoxResult.Yes == _messageService.Show(msg, "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // On Yes, removes only the first account whose Id matches the selection; on No
                // nothing changes.
                for (int i = 0; i < Konta.Count; i++)
                {
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Appends a blank party to the grid's collection only; it reaches WybraneKonto.Podmioty
        /// when KontaDsvView copies the list back on a focus or cell change.
        /// </summary>
        public System.Windows.Input.ICommand DodajPodmiot => new RelayCommand(() => { PodmiotyDlaKonta.Add(new PodmiotDsv()); }, () => WybraneKonto != null);


        /// <summary>
        /// Called before saving: syncs the edited Konta into Ustawienia, serializes it to a string
        /// and returns whether the profile setting was updated.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.DsvKonta, Ustawienia.SerializeObjectToString());
        }

        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.DSV.KontoDsv> _konta;

        private DorvaTor.Model.PRZEWOZNIK.DSV.KontaDsv _ustawienia;
    #endregion
    #region PRIVATE PROPERTIES
	    private DorvaTor.Model.PRZEWOZNIK.DSV.KontoDsv _wybraneKonto;
	
	    private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.DSV.PodmiotDsv> _oczyszczonaListaPodmiotow;
	
	    private DorvaTor.Model.PRZEWOZNIK.DSV.PodmiotDsv _wybranyPodmiotKonta;
	
	    private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum> _dostepneTypy;
    #endregion
    }
    }
