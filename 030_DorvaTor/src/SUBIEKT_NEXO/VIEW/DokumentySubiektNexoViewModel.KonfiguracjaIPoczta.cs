/*
 * Part of the Subiekt nexo documents view model that wires commands to two kinds of action:
 * opening settings dialogs and exporting the selected document by a postal shipping method. The
 * settings commands open a dialog. When its view model reports CzyZapisany, the command refreshes
 * the matching cached settings field (_przedEksportem, _ustawieniaPoEksporcie, _setKompletacja or
 * _setRealizacji) or, for remark mappings, writes the result back to the profile. Export commands
 * come in pairs per MetodaEksportuEnum value, differ only in the boolean passed to Eksportuj, and
 * are enabled only while WybranyDokument is set. Each export reads the cached settings fields when
 * it runs, so a saved configuration affects the next export without rebuilding the view model.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.Model.SubiektNexo.URZADZENIA;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Path = System.IO.Path;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {

        /// <summary>
        /// Edits the mappings from remark text to export method. The dialog starts from the
        /// mappings stored in the current profile, not from the cached _sterowanieUwagami, and
        /// offers a list copy of DostepneMetodyEksportu as targets. After a save, this method
        /// stores the result itself: it replaces only Mapowania on the cached object and serializes
        /// that whole object, so its other members are written with their in-memory values.
        /// </summary>
        public void KonfiguracjaSterowaniaUwagamiExecute()
        {
            var win = new MapowanieTekstuNaMetodeViewModel(_historia.PobierzUstawienieAktualnegoProfilu<UstawieniaSterowaniaUwagamiSubiektNexo>(RodzajUstawienia.SubiektNexoSterowanieUwagami).Mapowania, DostepneMetodyEksportu.ToList());
            win.UstawIdPomocy("subiekt-nexo-ust-ster-uwagami");
            // ShowDialog is modal, so CzyZapisany is read only after the user has closed the
            // window.
            new MapowanieTekstuNaMetodeView(win).ShowDialog();
            if (win.CzyZapisany)
            {
                _sterowanieUwagami.Mapowania = win.Mapowania;
                _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoSterowanieUwagami, Model.COMON.Serializacja.SerializeObjectToString(_sterowanieUwagami));
            }

        }
        /// <summary>
        /// A new RelayCommand is built each time the property is read; it has no state of its own,
        /// and its can-execute is a constant true.
        /// </summary>
        public ICommand KonfiguracjaPrzedEksportem
        {
            get
            {
                return new RelayCommand
                     (() => KonfiguracjaPrzedEksportemExecute(),
                      () => true);
            }
        }

        
        public void KonfiguracjaPrzedEksportemExecute()
        {
            // The dialog view model gets the history store and the message service and does its
            // own saving. This method only reloads _przedEksportem from the current profile, and
            // every export method reads WstepnePrzygotowanieListu from that field.
            var viewModel = new UstawieniaPrzedEksportemSubiektNexoViewModel(_historia,_messageService);
            // CzyZapisany is checked as soon as ShowWindow returns.
            _windowService.ShowWindow(viewModel, "Subiekt nexo - przed eksportem");
            if (viewModel.CzyZapisany)
            {
                _przedEksportem = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaPrzedEksportemSubiektNexo>(RodzajUstawienia.SubiektNexoPrzedEksportem);
            }
        }
        public ICommand KonfiguracjaPoEksporcie
        {
            get
            {
                return new RelayCommand
                     (() => KonfiguracjaPoEksporcieExecute(),
                      () => CanKonfiguracjaPoEksporcieExecute());
            }
        }

        public bool CanKonfiguracjaPoEksporcieExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the post-export settings modally. The dialog gets the Subiekt connection and the
        /// window service, so it can query data and open further windows of its own.
        /// </summary>
        public void KonfiguracjaPoEksporcieExecute()
        {
            var viewModel = new UstawieniaPoEksporcieSubiektNexoViewModel(_historia, _subiekt, _windowService, _messageService);
            var win = new UstawieniaPoEksporcieSubiektNexoView(viewModel);
            win.ShowDialog();
            if (viewModel.CzyZapisany)
            {
                // The refreshed value is read from _bazaUstawien, and the new
                // _ustawieniaPoEksporcie goes into every later Eksportuj call.
                _ustawieniaPoEksporcie = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieSubiektNexo>(RodzajUstawienia.SubiektNexoPoEksporcie);
            }
        }

        public ICommand KonfiguracjaKompletacji
        {
            get
            {
                return new RelayCommand
                     (() => KonfiguracjaKompletacjiExecute(),
                      () => true);
            }
        }

        
        public void KonfiguracjaKompletacjiExecute()
        {
            // Assortment kinds are fetched from Subiekt each time the command runs, so the dialog
            // works on the list as it was at that moment.
            List<RodzajAsortymentuSubiektNexo> ListaRodzajuAsortymetu = _subiekt.PobierzRodzajeAsortymentu();
            var viewModel = new UstawieniaKompletacjiSubiektNexoViewModel(_historia,ListaRodzajuAsortymetu, _subiekt, _windowService,_messageService);
            _windowService.ShowWindow(viewModel,"Subiekt nexo - kompletacja");
            if (viewModel.CzyZapisany)
            {
                // UruchamiajPrzedEksportem on this reloaded object is the flag every export method
                // passes to Eksportuj.
                _setKompletacja = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektNexo>(RodzajUstawienia.SubiektNexoKompletacja);
            }
        }

        public ICommand KonfigracjaRealizacji
        {
            get
            {
                return new RelayCommand
                     (() => KonfigracjaRealizacjiExecute(),
                      () => true);
            }
        }

        
        public void KonfigracjaRealizacjiExecute()
        {
            // The device list is read from Subiekt on each run and handed to the dialog together
            // with _bazaUstawien.
            var urzadzenia = _subiekt.PobierzUrzadzenia();
            var viewModel = new UstawieniaRealizacjiDokumentuSubiektNexoViewModel(_bazaUstawien,urzadzenia);
            _windowService.ShowWindow(viewModel, "SUBIEKT NEXO - REALIZACJA");
            if (viewModel.CzyZapisany)
            {
                // After a save, _setRealizacji is reloaded from the current profile through
                // _historia.
                _setRealizacji = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaRealizacjiDokumentuSubiektNexo>(RodzajUstawienia.SubiektNexoRealizacja);
            }
        }
        /// <summary>
        /// The command name differs from the methods it calls; both the command and the methods
        /// export with MetodaEksportuEnum.PocztaPaczka48.
        /// </summary>
        public ICommand EksportWybranegoDoKurierska48
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoFenritraExecute(),
                      () => CanEksportWybranegoDoFenritraExecute());
            }
        }

        public bool CanEksportWybranegoDoFenritraExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Shared shape of every postal export: the selected document, false as the second
        /// argument, the chosen method, the Subiekt connection and the cached settings objects.
        /// </summary>
        public void EksportWybranegoDoFenritraExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPaczka48;
            // The two flag arguments and GetPrzygotowanielistu(metoda) are evaluated at click
            // time, so they reflect whatever the settings commands last reloaded. For example,
            // after a kompletacja save, the new UruchamiajPrzedEksportem value is used here.
            Eksportuj(WybranyDokument, false, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem, _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }

        public ICommand EksportWybranegoDoKurierska48Edycja
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoFenritraEdycjaExecute(),
                      () => CanEksportWybranegoDoFenritraEdycjaExecute());
            }
        }

        public bool CanEksportWybranegoDoFenritraEdycjaExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Identical to EksportWybranegoDoFenritraExecute except that true is passed as the second
        /// argument; each Edycja export below differs from its plain twin in the same way.
        /// </summary>
        public void EksportWybranegoDoFenritraEdycjaExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPaczka48;
            Eksportuj(WybranyDokument, true, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
           _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }

        public ICommand OtworzUstawieniaPocztaPolecona
        {
            get
            {
                return new RelayCommand
                     (() => OtworzUstawieniaPocztaPoleconaExecute(),
                      () => CanOtworzUstawieniaPocztaPoleconaExecute());
            }
        }

        public bool CanOtworzUstawieniaPocztaPoleconaExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the registered-mail settings window modally. No view model is passed to it, and no
        /// cached field is refreshed after it closes.
        /// </summary>
        public void OtworzUstawieniaPocztaPoleconaExecute()
        {
            var win = new UstawieniaDokumentSnDoPoleconaView();
            win.ShowDialog();
        }

        public ICommand EksportWybranegoDoPoleconaEko
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoPoleconaEkoExecute(),
                      () => CanEksportWybranegoDoPoleconaEkoExecute());
            }
        }

        public bool CanEksportWybranegoDoPoleconaEkoExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Economy registered-mail export; only the method value PocztaPoleconyEkonomiczny
        /// distinguishes it from the other plain exports.
        /// </summary>
        public void EksportWybranegoDoPoleconaEkoExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPoleconyEkonomiczny;
            Eksportuj(WybranyDokument, false, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
            _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }

        /// <summary>
        /// XAML binds to this property name, while the methods it calls carry a doubled Eko in
        /// their names.
        /// </summary>
        public ICommand EksportWybranegoDoPoleconaEkoEdycja
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoPoleconaEkoEdycjaEkoExecute(),
                      () => CanEksportWybranegoDoPoleconaEkoEdycjaEkoExecute());
            }
        }

        public bool CanEksportWybranegoDoPoleconaEkoEdycjaEkoExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Edit variant for economy registered mail: same method value, with true as the second
        /// argument.
        /// </summary>
        public void EksportWybranegoDoPoleconaEkoEdycjaEkoExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPoleconyEkonomiczny;
            Eksportuj(WybranyDokument, true, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
           _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));

        }
        public ICommand EksportWybranegoDoPoleconaPrio
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoPoleconaPrioExecute(),
                      () => CanEksportWybranegoDoPoleconaPrioExecute());
            }
        }

        public bool CanEksportWybranegoDoPoleconaPrioExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Priority registered-mail export with PocztaPoleconyPriorytetowy and false as the second
        /// argument.
        /// </summary>
        public void EksportWybranegoDoPoleconaPrioExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPoleconyPriorytetowy;
            Eksportuj(WybranyDokument, false, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
            _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }

        public ICommand EksportWybranegoDoPoleconaPrioEdycja
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoPoleconaPrioEdycjaExecute(),
                      () => CanEksportWybranegoDoPoleconaPrioEdycjaExecute());
            }
        }

        public bool CanEksportWybranegoDoPoleconaPrioEdycjaExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Edit variant of the priority export; the second argument is true.
        /// </summary>
        public void EksportWybranegoDoPoleconaPrioEdycjaExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPoleconyPriorytetowy;
            Eksportuj(WybranyDokument, true, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
           _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));


        }
        public ICommand OtworzUstawieniaPocztaFirmowaPolecona
        {
            get
            {
                return new RelayCommand
                     (() => OtworzUstawieniaPocztaFirmowaPoleconaExecute(),
                      () => CanOtworzUstawieniaPocztaFirmowaPoleconaExecute());
            }
        }

        public bool CanOtworzUstawieniaPocztaFirmowaPoleconaExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the business registered-mail settings window modally, with no view model and no
        /// reload afterwards, like the plain registered-mail settings.
        /// </summary>
        public void OtworzUstawieniaPocztaFirmowaPoleconaExecute()
        {
            var win = new UstawieniaDokumentSnDoFirmowaPoleconaView();
            win.ShowDialog();
        }

        public ICommand EksportWybranegoDoFirmowaPolecona
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoFirmowaPoleconaExecute(),
                      () => CanEksportWybranegoDoFirmowaPoleconaExecute());
            }
        }

        public bool CanEksportWybranegoDoFirmowaPoleconaExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Business registered-mail export using PocztaPrzesylkaFirmowaPolecona.
        /// </summary>
        public void EksportWybranegoDoFirmowaPoleconaExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona;
            Eksportuj(WybranyDokument, false, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
         _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }

        public ICommand EksportWybranegoDoFirmowaPoleconaEdycja
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoFirmowaPoleconaEdycjaExecute(),
                      () => CanEksportWybranegoDoFirmowaPoleconaEdycjaExecute());
            }
        }

        public bool CanEksportWybranegoDoFirmowaPoleconaEdycjaExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Edit variant of the business registered-mail export; only the boolean argument changes.
        /// </summary>
        public void EksportWybranegoDoFirmowaPoleconaEdycjaExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona;
            Eksportuj(WybranyDokument, true, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
        _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }

        public ICommand EksportWybranegoDoValrovia
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoValroviaExecute(),
                      () => CanEksportWybranegoDoValroviaExecute());
            }
        }

        public bool CanEksportWybranegoDoValroviaExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Export using PocztaValrovia with the same cached settings as the other postal methods.
        /// </summary>
        public void EksportWybranegoDoValroviaExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaValrovia;
            Eksportuj(WybranyDokument, false, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
         _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }

        public ICommand EksportWybranegoDoValroviaEdycja
        {
            get
            {
                return new RelayCommand
                     (() => EksportWybranegoDoValroviaEdycjaExecute(),
                      () => CanEksportWybranegoDoValroviaEdycjaExecute());
            }
        }

        public bool CanEksportWybranegoDoValroviaEdycjaExecute()
        {
            return WybranyDokument != null;
        }

        /// <summary>
        /// Edit variant of the PocztaValrovia export, passing true as the second argument.
        /// </summary>
        public void EksportWybranegoDoValroviaEdycjaExecute()
        {
            MetodaEksportuEnum metoda = MetodaEksportuEnum.PocztaValrovia;
            Eksportuj(WybranyDokument, true, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem,
        _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
        }
    

        public ICommand UruchomUstawieniaAllegroPoczta
        {
            get
            {
                return new RelayCommand
                    (() => UruchomUstawieniaAllegroPocztaExecute(),
                     () => true);
            }
        }

        /// <summary>
        /// Allegro postal settings use the file-based store _bazaUstawienPlikowych instead of the
        /// profile history. No save flag is checked and no cached field is reloaded after the
        /// window.
        /// </summary>
        public void UruchomUstawieniaAllegroPocztaExecute()
        {
            var viewModel = new DO_POCZTY_ALLEGRO.SubiektNexoDoAllegroPocztaUstawieniaViewModel(_bazaUstawienPlikowych,_subiekt,_windowService);
            _windowService.ShowWindow(viewModel,"SUBIEKT NEXO - ALLEGRO POCZTA");

        }
        /// <summary>
        /// Uruchamia ustawienia przetwarzania dla odpowiedniej metody eksportu
        /// </summary>
        public ICommand UruchomUstawieniaPrzetwarzania
        {
            get
            {
                // The binding's command parameter reaches both delegates unchanged as object, so
                // one command serves every export method.
                return new RelayCommand<object>
                    (param => UruchomUstawieniaPrzetwarzaniaExecute(param),
                    param => CanUruchomUstawieniaPrzetwarzaniaExecute(param));
            }
        }

        public bool CanUruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu)
        {
            // A null parameter disables the command, so a bound control opens these settings only
            // when it supplies a parameter.
            return metodaEksportu != null;
        }
    }
}
