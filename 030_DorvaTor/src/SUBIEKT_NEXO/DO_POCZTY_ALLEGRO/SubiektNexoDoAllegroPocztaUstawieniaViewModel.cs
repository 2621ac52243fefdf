/*
 * Backs the settings screen for the Allegro post link. At construction it loads
 * SubiektNexoDoAllegroPocztaUstawienia from its file and lists every RelatedToAllegroChannelType
 * value for choosing the default channel. Four commands each open a custom-field configuration
 * dialog for one of the settings' four field lists and write the returned list back. Each command
 * is enabled only while the matching switch in the settings is on. PrzedZapisem writes the
 * settings back through the same storage they were loaded from.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    public class SubiektNexoDoAllegroPocztaUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektNexoDoAllegroPocztaUstawieniaViewModel(
            IBazaUstawienPlikowych baza, ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService)
        {
            // _baza has to be assigned before the load below, which calls through it.
            _baza = baza;
            _subiekt = subiekt;
            _windowService = windowService;
            Ustawienia = _baza.ZPliku<SubiektNexoDoAllegroPocztaUstawienia>(SubiektNexoDoAllegroPocztaUstawienia.NAZWA_PLIKU);
            DostepneKanaly = EnumExtension.GetObservableCollection<RelatedToAllegroChannelType>();
        }
        
        #region definicja

        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        private IWindowService _windowService;
        private IBazaUstawienPlikowych _baza;

        private SubiektNexoDoAllegroPocztaUstawienia _Ustawienia;
        public SubiektNexoDoAllegroPocztaUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                // Besides Ustawienia, the setter raises the ArgumentyZmian entries for the four
                // command properties, so bindings re-read those commands, whose can-execute checks
                // read the switches of the new settings object.
                if (object.Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(ArgumentyZmian.KonfiguracjaPolaAktuZakupowego);
                OnPropertyChanged(ArgumentyZmian.KonfiguracjaPola2AktuZakupowego);
                OnPropertyChanged(ArgumentyZmian.KonfiguracjaPolaIdSprzedawcy);
                OnPropertyChanged(ArgumentyZmian.KonfiguracjaPola2IdSprzedawcy);
                OnPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }

        private ObservableCollection<RelatedToAllegroChannelType> _DostepneKanaly;
        public ObservableCollection<RelatedToAllegroChannelType> DostepneKanaly
        {
            get { return _DostepneKanaly; }
            set
            {
                if (object.Equals(_DostepneKanaly, value)) return;
                _DostepneKanaly = value;
                OnPropertyChanged(ArgumentyZmian.DostepneKanaly);
            }
        }

        /// <summary>
        /// The getter builds a new RelayCommand on each read, so every binding refresh yields a
        /// command tied to the current Ustawienia.
        /// </summary>
        public ICommand KonfiguracjaPolaAktuZakupowego => new RelayCommand(KonfiguracjaPolaAktuZakupowegoExecute, CanKonfiguracjaPolaAktuZakupowegoExecute);

        public bool CanKonfiguracjaPolaAktuZakupowegoExecute()
        {
            // Reports false while no settings object is set, instead of throwing.
            return Ustawienia?.IdAktuZakupowegoZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolaAktuZakupowegoExecute()
        {
            // Reads Ustawienia without a null check and relies on the can-execute result. The
            // current list goes into the dialog, and whatever the dialog returns replaces it.
            Ustawienia.IdAktuZakupowegoZPolaWlasnegoPola = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(Ustawienia.IdAktuZakupowegoZPolaWlasnegoPola, _subiekt, _windowService);
        }

        public ICommand KonfiguracjaPola2AktuZakupowego => new RelayCommand(KonfiguracjaPola2AktuZakupowegoExecute, CanKonfiguracjaPola2AktuZakupowegoExecute);

        public bool CanKonfiguracjaPola2AktuZakupowegoExecute()
        {
            return Ustawienia?.IdAktuZakupowegoZPolaWlasnego2 ?? false;
        }

        public void KonfiguracjaPola2AktuZakupowegoExecute()
        {
            // The second-kind dialog receives a list of allowed field types; for the purchase act
            // only Tekst is offered.
            Ustawienia.IdAktuZakupowegoZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(Ustawienia.IdAktuZakupowegoZPolaWlasnego2Pola, _subiekt, _windowService, new List<TypPola2NexoEnum>
                    {
                        TypPola2NexoEnum.Tekst
                    });
        }

        public ICommand KonfiguracjaPolaIdSprzedawcy => new RelayCommand(KonfiguracjaPolaIdSprzedawcyExecute, CanKonfiguracjaPolaIdSprzedawcyExecute);

        public bool CanKonfiguracjaPolaIdSprzedawcyExecute()
        {
            return Ustawienia?.IdSprzedajacegoZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolaIdSprzedawcyExecute()
        {
            // Same flow as the purchase-act command, but it reads and writes the seller field
            // list.
            Ustawienia.IdSprzedajacegoZPolaWlasnegoPola = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(Ustawienia.IdSprzedajacegoZPolaWlasnegoPola, _subiekt, _windowService);
        }

        public ICommand KonfiguracjaPola2IdSprzedawcy => new RelayCommand(KonfiguracjaPola2IdSprzedawcyExecute, CanKonfiguracjaPola2IdSprzedawcyExecute);

        public bool CanKonfiguracjaPola2IdSprzedawcyExecute()
        {
            return Ustawienia?.IdSprzedajacegoZPolaWlasnego2 ?? false;
        }

        public void KonfiguracjaPola2IdSprzedawcyExecute()
        {
            // For the seller identifier both Tekst and LiczbaCalkowita are offered, one type more
            // than in the purchase-act variant.
            Ustawienia.IdSprzedajacegoZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(Ustawienia.IdSprzedajacegoZPolaWlasnego2Pola, _subiekt, _windowService, new List<TypPola2NexoEnum>
                    {
                        TypPola2NexoEnum.Tekst, TypPola2NexoEnum.LiczbaCalkowita
                    });
        }

        #endregion

        #region override

        public override bool PrzedZapisem()
        {
            // Writes the settings through the same _baza they were loaded from, and then always
            // reports true.
            _baza.DoPliku(Ustawienia);
            return true;
        }

        #endregion
    }
}
