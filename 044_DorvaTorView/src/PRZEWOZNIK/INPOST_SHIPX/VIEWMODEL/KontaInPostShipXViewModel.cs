/*
 * Edits the list of InPost ShipX accounts kept in the settings of the current profile. The
 * constructor loads the settings through IBazaUstawien and copies their accounts into the
 * observable Konta collection. The add, remove and set-default commands change Konta in place,
 * while WybraneKonto tracks the selection. Nothing is written back until PrzedZapisem copies Konta
 * into Ustawienia and stores the serialized settings, so it must run after the edits for them to
 * persist.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    public class KontaInPostShipXViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawien _bazaUstawien;

        /// <summary>
        /// The ObservableCollection is built from a copy of Ustawienia.Konta, so adding or removing
        /// accounts leaves the settings list unchanged until PrzedZapisem.
        /// </summary>
        public KontaInPostShipXViewModel(IBazaUstawien bazaUstawien)
        {
            this._bazaUstawien = bazaUstawien;
            this.Ustawienia = this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaInPostShipX>(RodzajUstawienia.InPostShipXKonta);
            this.Konta = new ObservableCollection<KontoInPostShipX>(this.Ustawienia.Konta);
        }

        private KontaInPostShipX _ustawienia;
        public KontaInPostShipX Ustawienia
        {
            get
            {
                return this._ustawienia;
            }
            set
            {
                // Equal values return early, so Jestem is only called on a real change.
                if (object.Equals(this._ustawienia, value))
                {
                    return;
                }
                this._ustawienia = value;
                this.Jestem(ArgumentyZmian.Ustawienia);
            }
        }

        private ObservableCollection<KontoInPostShipX> _konta;

        /// <summary>
        /// Lista kont użytkowników INPOST SHIPX.
        /// </summary>
        public ObservableCollection<KontoInPostShipX> Konta
        {
            get
            {
                return this._konta;
            }
            set
            {
                if (object.Equals(this._konta, value))
                {
                    return;
                }
                this._konta = value;
                // Besides Konta itself, the names of the three account commands are passed to
                // Jestem whenever the collection is replaced.
                this.Jestem(ArgumentyZmian.UstawDomyslne);
                this.Jestem(ArgumentyZmian.DodajNoweKonto);
                this.Jestem(ArgumentyZmian.UsunKonto);
                this.Jestem(ArgumentyZmian.Konta);
            }
        }

        private KontoInPostShipX _wybraneKonto;

        /// <summary>
        /// Zaznaczone konto użytkownika INPOST SHIPX.
        /// </summary>
        public KontoInPostShipX WybraneKonto
        {
            get
            {
                return this._wybraneKonto;
            }
            set
            {
                if (object.Equals(this._wybraneKonto, value))
                {
                    return;
                }
                this._wybraneKonto = value;
                // A new selection also passes CzyWybraneKonto and the two commands whose
                // CanExecute checks WybraneKonto to Jestem.
                this.Jestem(ArgumentyZmian.CzyWybraneKonto);
                this.Jestem(ArgumentyZmian.UstawDomyslne);
                this.Jestem(ArgumentyZmian.UsunKonto);
                this.Jestem(ArgumentyZmian.WybraneKonto);
            }
        }

        /// <summary>
        /// Czy wybrano konto
        /// </summary>
        public bool CzyWybraneKonto
        {
            get
            {
                // Derived from WybraneKonto with no field of its own, so it changes only through
                // the WybraneKonto setter.
                return this.WybraneKonto != null;
            }
        }

        private bool _nadanieWPaczkomacie;

        public bool NadanieWPaczkomacie
        {
            get
            {
                return this._nadanieWPaczkomacie;
            }
            set
            {
                if (this._nadanieWPaczkomacie == value)
                {
                    return;
                }
                this._nadanieWPaczkomacie = value;
                this.Jestem(ArgumentyZmian.NadanieWPaczkomacie);
            }
        }

        /// <summary>
        /// Ustawia domyślne wybrane konto.
        /// </summary>
        public ICommand UstawDomyslne
        {
            // Each read of the property builds a new RelayCommand over the Execute and CanExecute
            // methods below.
            get { return new RelayCommand(UstawDomyslneExecute, CanUstawDomyslneExecute); }
        }

        public bool CanUstawDomyslneExecute()
        {
            return this.WybraneKonto != null;
        }

        /// <summary>
        /// Requires a selection, which CanUstawDomyslneExecute checks. Matching is by Id: with
        /// accounts A, B and C and B selected, the loop leaves B true and A and C false, and any
        /// other account sharing B's Id would also be marked.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            // The selected object is flagged directly as well, so it ends up default even if no
            // entry in Konta matches its Id.
            this.WybraneKonto.CzyDomyslne = true;

            for (int i = 0; i < this.Konta.Count; i++)
            {
                if (this.Konta[i].Id == this.WybraneKonto.Id)
                {
                    this.Konta[i].CzyDomyslne = true;
                }
                else
                {
                    this.Konta[i].CzyDomyslne = false;
                }
            }
        }

        /// <summary>
        /// Dodaje nowe konto.
        /// </summary>
        public ICommand DodajNoweKonto
        {
            get { return new RelayCommand(DodajNoweKontoExecute, () => { return true; }); }
        }

        public void DodajNoweKontoExecute()
        {
            KontoInPostShipX k = new KontoInPostShipX();
            // Format "N" gives 32 hex digits without hyphens, used as the identity that the
            // set-default and remove loops compare.
            k.Id = Guid.NewGuid().ToString("N");
            k.Nazwa = "nowe...";

            this.Konta.Add(k);
            // Selecting the new account makes WybraneKonto non-null, so set-default and remove
            // become available for it.
            this.WybraneKonto = k;
        }

        /// <summary>
        /// Usuwanie wybranego konta.
        /// </summary>
        public ICommand UsunKonto
        {
            get { return new RelayCommand(UsunKontoExecute, CanUsunKontoExecute); }
        }

        public bool CanUsunKontoExecute()
        {
            return this.WybraneKonto != null;
        }

        public void UsunKontoExecute()
        {
            // Runs only when an account is selected; the dialog lists its Id, Nazwa and
            // IdOrganizacji and warns that shipments prepared with it can no longer be printed.
            var result = DXMessageBox.Show("Czy na pewno chcesz usunać konto:" + Environment.NewLine +
                "ID: " + this.WybraneKonto.Id + Environment.NewLine +
                "Nazwa: " + this.WybraneKonto.Nazwa + Environment.NewLine +
                "Id organizacji: " + this.WybraneKonto.IdOrganizacji + Environment.NewLine +
                "Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą."
            , "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                // Only the first account with the selected Id is removed, then the loop stops;
                // answering No leaves Konta unchanged.
                for (int i = 0; i < this.Konta.Count; i++)
                {
                    if (this.Konta[i].Id == this.WybraneKonto.Id)
                    {
                        this.Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        public override bool PrzedZapisem()
        {
            // ToList takes a snapshot of the current collection, replacing the list loaded in the
            // constructor.
            this.Ustawienia.Konta = this.Konta.ToList();

            // The whole settings object is serialized to a string and stored for the current
            // profile, and the result of that update is returned as the outcome.
            return this._bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.InPostShipXKonta, Serializacja.SerializeObjectToString(this.Ustawienia));
        }
    }
}
