/*
 * Edits the stored account list for the current profile. The constructor loads the KontaGeis
 * setting, exposes its Konta as an observable collection and selects the first entry. Commands add
 * an account with a new GUID Id, mark the selected account as default and delete it after
 * confirmation. Account Ids are the key for the default and delete steps. Nothing reaches the
 * store until PrzedZapisem copies the collection back into Ustawienia and serializes it.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.PRZEWOZNIK;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL
{
    public class KontaGeisViewModel : UstawieniaZBazyViewModelBase
    {
		#region PROPERTIES
		private KontaGeis ustawienia;
		private ObservableCollection<KontoGeis> konta;
		private KontoGeis wybraneKonto;
		public KontaGeis Ustawienia { get => ustawienia; set { if (Equals(ustawienia, value)) return; ustawienia = value; OnPropertyChanged(); } }
		/// <summary>
		/// Raises changes for the command properties too; their getters build new RelayCommand
		/// objects, so bindings pick up fresh ones.
		/// </summary>
		public ObservableCollection<KontoGeis> Konta { get => konta; set { if (Equals(konta, value)) return; konta = value; OnPropertyChanged("UstawDomyslne"); OnPropertyChanged("DodajNoweKonto"); OnPropertyChanged("UsunKonto"); OnPropertyChanged(); } }
		public KontoGeis WybraneKonto { get => wybraneKonto; set { if (Equals(wybraneKonto, value)) return; wybraneKonto = value; OnPropertyChanged("CzyWybraneKonto"); OnPropertyChanged("UstawDomyslne"); OnPropertyChanged("UsunKonto"); OnPropertyChanged(); } }
		/// <summary>
		/// Computed from WybraneKonto, so the WybraneKonto setter raises this name as well.
		/// </summary>
		public Boolean CzyWybraneKonto { get => (WybraneKonto != null); }
		#endregion


		#region CONSTRUCTORS

		/// <summary>
		/// Leaves Baza and Ustawienia unset; only an empty account collection is created.
		/// </summary>
		public KontaGeisViewModel()
            : base()
        {
            Konta = new ObservableCollection<KontoGeis>();
        }

        public KontaGeisViewModel(IBazaUstawien bazaUstawien)
            : base()
        {
            this.Baza = bazaUstawien;
            this.Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<KontaGeis>(RodzajUstawienia.GeisKonta);
            this.Konta = this.Ustawienia.Konta.ToObservableCollection<KontoGeis>();
            // Null when there are no accounts, which makes the default and delete commands
            // unavailable.
            this.WybraneKonto = Konta.FirstOrDefault();
        }
        #endregion

        #region KOMENDY
        public ICommand WybranoKonto { get { return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute); } }

        public Boolean CanWybranoKontoExecute()
        {
            return (WybranoKonto != null);
        }

        public void WybranoKontoExecute()
        {
        }

        public ICommand UstawDomyslne { get { return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute); } }

        public Boolean CanUstawDomyslneExecute()
        {
            return (WybraneKonto != null);
        }

        public void UstawDomyslneExecute()
        {
            this.WybraneKonto.CzyDomyslne = true;
            // Each account's flag becomes true only when its Id equals the selected Id. For
            // example, accounts A, B and C with B selected end as false, true, false.
            for (Int32 i = 0; i < Konta.Count; i++)
                this.Konta[i].CzyDomyslne = (Konta[i].Id == WybraneKonto.Id);
        }

        public ICommand DodajNoweKonto { get { return new RelayCommand(DodajNoweKontoExecute, CanDodajNoweKontoExecute); } }

        public Boolean CanDodajNoweKontoExecute()
        {
            return true;
        }

        public void DodajNoweKontoExecute()
        {
            KontoGeis noweKonto = new KontoGeis();
            noweKonto.Nazwa = "nowe konto...";
            // The "N" format gives 32 hex digits without dashes; this Id is what the default and
            // delete steps match on.
            noweKonto.Id = Guid.NewGuid().ToString("N");
            this.Konta.Add(noweKonto);
            // Selects the new account so it can be edited right away.
            this.WybraneKonto = noweKonto;
        }
        public ICommand UsunKonto { get { return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute); } }

        public Boolean CanUsunKontoExecute()
        {
            return (WybraneKonto != null);
        }

        public void UsunKontoExecute()
        {
            // DevExpress DXMessageBox confirmation showing Id, name and key; only a Yes answer
            // deletes.
            if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine + "ID: " + WybraneKonto.Id + Environment.NewLine + "Nazwa: " + WybraneKonto.Nazwa + Environment.NewLine + "Login: " + WybraneKonto.KluczLienta + Environment.NewLine + "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // Removes the first account with the matching Id and stops; WybraneKonto itself is
                // not reassigned here.
                for (Int32 i = 0; i < Konta.Count; i++)
                    if (this.Konta[i].Id == WybraneKonto.Id)
                    {
                        this.Konta.RemoveAt(i);
                        break;
                    }
            }
        }
        public override bool PrzedZapisem()
        {
            // Copies the edited collection back before serializing; the store's update result
            // becomes the return value.
            Ustawienia.Konta = Konta.ToList();
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.GeisKonta, DorvaTor.Model.COMON.Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion
    }
}
