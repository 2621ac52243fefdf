/*
 * Edits what the WfMag integration does after an export for the current profile, with settings
 * loaded from Baza under RodzajUstawienia.WfMagPoEksporcie. One command edits PolaDoZapisuListu in
 * a child window built from the injected export methods and extra-field definitions. Two more
 * replace the placeholder settings for the warehouse and trade tables, and PrzedZapisem serializes
 * the object back under the same key.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.ENUMS;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG.MODEL.POLA;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;
using static DorvaTor.WFMAG.MODEL.POLA.DefinicjaPolaWfMag;

namespace DorvaTor.WFMAG.VIEW
{
    public class UstawieniaPoEksporcieWfMagViewModel : UstawieniaZBazyViewModelBase
    {
        private IMessageBoxService _messageService;
        private IWindowService _windowService;
        private List<MetodaEksportu> _dostepneMetody;
        private List<DefinicjaPolaWfMag> _definicjePolDodatkowych;

        /// <summary>
        /// Baza is set first because the last line loads Ustawienia from it.
        /// </summary>
        public UstawieniaPoEksporcieWfMagViewModel(IBazaUstawien bazaUstawien,
            IMessageBoxService messageService,
            IWindowService windowService, 
            List<MetodaEksportu> dostepneMetodyEksportu, 
            List<DefinicjaPolaWfMag> definicjePolDodatkowych)
        {
            _messageService = messageService;
            _windowService = windowService;
            this.Baza = bazaUstawien;
            _dostepneMetody = dostepneMetodyEksportu;
            _definicjePolDodatkowych = definicjePolDodatkowych;
            Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieWfMag>(RodzajUstawienia.WfMagPoEksporcie);
        }


        private UstawieniaPoEksporcieWfMag _ustawienia;
        public UstawieniaPoEksporcieWfMag Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // Re-announces the command properties so bindings fetch commands built over the
                // new object.
                OnPropertyChanged(() => KonfigurujPolaDoZapisuListu);
                OnPropertyChanged(() => MagazynoweZastepnikiListu);
                OnPropertyChanged(() => HandloweZastepnikiListu);
                OnPropertyChanged(() => Ustawienia);
            }
        }


        #region Komendy




        public ICommand KonfigurujPolaDoZapisuListu
        {
            get
            {
                // The null-conditional keeps the command disabled when no settings are loaded;
                // otherwise it follows ZapisujNrListuWPolach.
                return new RelayCommand(KonfigurujPolaDoZapisuListuExecute, () => Ustawienia?.ZapisujNrListuWPolach ?? false);
            }
        }
        public void KonfigurujPolaDoZapisuListuExecute()
        {
            // The child view model receives the current PolaDoZapisuListu plus the injected
            // methods and definitions. CzyZapisany is read as soon as ShowWindow returns.
            var vm = new PolaDoZapisuListuWfMagViewModel(Ustawienia.PolaDoZapisuListu, _messageService, _dostepneMetody, _definicjePolDodatkowych);
            _windowService.ShowWindow(vm, "Pola");
            if (vm.CzyZapisany)
            {
                // ToList copies WyswietlanePola into a new List, so the settings no longer share
                // that collection with the dialog.
                Ustawienia.PolaDoZapisuListu = vm.WyswietlanePola.ToList();
            }
        }




        /// <summary>
        /// Replaces the warehouse-table placeholder settings with what KonfigurujZastepnikiListu
        /// returns. Enabled only while MagazynowyWstawiajDanePaczekDoTabeli is true.
        /// </summary>
        public ICommand MagazynoweZastepnikiListu
        {
            get
            {
                return new RelayCommand(() => 
                {
                    Ustawienia.MagazynowyWstawiajDanePaczekDoTabeliUstawienia = KonfigurujZastepnikiListu(Ustawienia.MagazynowyWstawiajDanePaczekDoTabeliUstawienia, _windowService);
                }, () => Ustawienia.MagazynowyWstawiajDanePaczekDoTabeli);
            }
        }


        /// <summary>
        /// Trade-side counterpart, gated by HandlowyWstawiajDanePaczekDoTabeli.
        /// </summary>
        public ICommand HandloweZastepnikiListu
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.HandlowyWstawiajDanePaczekDoTabeliUstawienia = KonfigurujZastepnikiListu(Ustawienia.HandlowyWstawiajDanePaczekDoTabeliUstawienia, _windowService);
                }, () => Ustawienia.HandlowyWstawiajDanePaczekDoTabeli);
            }
        }




        /// <summary>
        /// Returns the store's result, so a failed write comes back as false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return this.Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WfMagPoEksporcie, Ustawienia.SerializeObjectToString());
        }

        #endregion

        
    }
}
