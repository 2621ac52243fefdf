/*
 * Edits the GLS HU accounts saved in the current settings profile. The constructor loads the
 * KontaGlsHu settings for the given settings kind and copies their account list into an observable
 * collection bound to the view. Adding, removing and marking the default account all act on that
 * collection only. The changes reach the database in PrzedZapisem, which writes the collection
 * back into the settings object and stores it serialized as XML under the same settings kind.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    public class KontaGlsHuViewModel : UstawieniaZBazyViewModelBase
    {
        private readonly IMessageBoxService _messageService;

        private KontaGlsHu _ustawienia;
        private KontaGlsHu Ustawienia { get => _ustawienia; set

            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            } }

        public KontaGlsHuViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService,
            RodzajUstawienia rodzajUstawienia) : base(bazaUstawien)

        {
            _messageService = messageService;
            // This must be assigned before the settings are fetched, because the fetch below reads
            // it.
            _rodzajUstawienia = rodzajUstawienia;

            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<KontaGlsHu>(_rodzajUstawienia);

            // The collection is a copy of the loaded list. Edits stay out of Ustawienia until
            // PrzedZapisem copies them back.
            Konta = new ObservableCollection<KontoGlsHu>(Ustawienia.Konta);
        }

        public ObservableCollection<KontoGlsHu> Konta
        {
            get { return _konta; }
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;
                // Raising change notices for the command properties makes bound controls read them
                // again and receive new command instances.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }

        private ObservableCollection<KontoGlsHu> _konta;
        private KontoGlsHu _wybraneKonto;
        private readonly RodzajUstawienia _rodzajUstawienia;

        public KontoGlsHu WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                // Changing the selection re-notifies the commands whose can-execute depends on it,
                // so the set-default and delete buttons enable or disable.
                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        public bool CzyWybraneKonto => WybraneKonto != null;

        public ICommand UstawDomyslne
        {
            get
            {
                return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute);
            }
        }

        private bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Each account whose Id matches the selected account gets CzyDomyslne set to true, and
        /// every other account gets false. With unique Ids, this leaves exactly one default
        /// account.
        /// </summary>
        private void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;

            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        

        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute);
            }
        }

        public bool CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            // The Guid is formatted with "N", which gives 32 hex digits with no hyphens. The new
            // account then becomes the selection, so it is ready to edit at once.
            var tmp = new KontoGlsHu
            {
                Id = Guid.NewGuid().ToString("N")
            };

            Konta.Add(tmp);

            WybraneKonto = tmp;
        }

        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute);
            }
        }

        public bool CanUsunKontoExecute()
        {
            return WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {

            // The confirmation shows the Id, name and login of the selected account, and nothing
            // is removed unless the user answers Yes.
            MessageBoxResult rv = _messageService.Show(
                "Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                "ID: " + WybraneKonto.Id + Environment.NewLine +
                "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine +
                "Login: " + WybraneKonto.Login + Environment.NewLine +
                "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.",
                "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (rv == MessageBoxResult.Yes)
            {
                // Removes only the first account whose Id matches the selected account, then
                // stops.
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
        /// The result of the database update becomes the return value, so the caller learns whether
        /// the save succeeded.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(_rodzajUstawienia, SerializacjaXml.SerializeObjectToString(Ustawienia));
        }
    }
}
