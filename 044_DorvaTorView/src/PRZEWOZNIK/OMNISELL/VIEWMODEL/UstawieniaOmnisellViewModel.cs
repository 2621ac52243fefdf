/*
 * Edits the Omnisell accounts stored in the current settings profile. The constructor reads
 * UstawieniaOmnisell from the settings store and copies its accounts into the editable Konta
 * collection, and commands add an account, remove one or mark one as the default. Edits change
 * only Konta until PrzedZapisem copies it back into Ustawienia and writes the serialized settings
 * to the store; its result is the store's update result.
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using System;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL
{
    public class UstawieniaOmnisellViewModel : UstawieniaZBazyViewModelBase
    {
        private UstawieniaOmnisell _ustawienia;
        private ObservableCollection<KontoOmnisell> _konta;
        private KontoOmnisell _wybraneKonto;

        /// <summary>
        /// Gives an empty account list; Baza and Ustawienia are left unset.
        /// </summary>
        public UstawieniaOmnisellViewModel()
        {
            Konta = new ObservableCollection<KontoOmnisell>();

        }


        public UstawieniaOmnisellViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaOmnisell>(RodzajUstawienia.OmnisellKonta);           
            Konta = new ObservableCollection<KontoOmnisell>(Ustawienia.Konta);

        }

        public UstawieniaOmnisell Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        /// <summary>
        /// Notifying the command names makes the view fetch new commands whose CanExecute reflects
        /// the new collection.
        /// </summary>
        public ObservableCollection<KontoOmnisell> Konta
        {
            get => _konta;
            set
            {
                if (Equals(_konta, value))
                {
                    return;
                }
                _konta = value;
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }
        public KontoOmnisell WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                {
                    return;
                }
                _wybraneKonto = value;
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public ICommand UstawDomyslne => new RelayCommand(() => UstawDomyslneExecute(), () => CanUstawDomyslneExecute());
        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;

            for(int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }            
        }
        public ICommand DodajNoweKonto => new RelayCommand(() => DodajNoweKontoExecute(), () => CanDodajNoweKontoExecute());
        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }
        /// <summary>
        /// The Id is a new GUID in 32 hex digits with no hyphens. The new account is selected at
        /// once so it can be edited.
        /// </summary>
        public void DodajNoweKontoExecute()
        {            
            KontoOmnisell nowe = new KontoOmnisell()
            {
                Id = Guid.NewGuid().ToString("N")                
            };
            Konta.Add(nowe);
            WybraneKonto = nowe;
        }

        public ICommand UsunKonto => new RelayCommand(() => UsunKontoExecute(), () => CanUsunKontoExecute());
        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// The prompt shows the account's Id, Nazwa and IdKlienta. Only the first entry with a
        /// matching Id is removed, and WybraneKonto still points to the removed object afterwards.
        /// </summary>
        public void UsunKontoExecute()
        {
            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno chcesz usunać konto:"+Environment.NewLine+"ID: "+WybraneKonto.Id + Environment.NewLine + "Nazwa: "+ WybraneKonto.Nazwa + Environment.NewLine + "Login: "+ WybraneKonto.IdKlienta + Environment.NewLine + "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                for(int i = 0; i < Konta.Count; i++)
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
        /// The edited collection replaces Ustawienia.Konta before serialization, so removed and
        /// added accounts are saved only at this point.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();

            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.OmnisellKonta, Serializacja.SerializeObjectToString(Ustawienia));

        }
    }
}
