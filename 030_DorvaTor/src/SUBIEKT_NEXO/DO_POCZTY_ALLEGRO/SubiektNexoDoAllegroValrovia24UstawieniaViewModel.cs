/*
 * A view model for a settings screen. The constructor gets a
 * SubiektNexoDoAllegroValrovia24Ustawienia object from the injected store through ZPliku and fills
 * three option lists for binding: insurance kinds, delivery terms and delivery methods.
 * PrzedZapisem passes the same Ustawienia instance back to that store through DoPliku. Each
 * property setter ignores equal values and raises a change notification otherwise.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    public class SubiektNexoDoAllegroValrovia24UstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Shared by the constructor and PrzedZapisem, and both dereference it, so a null store
        /// fails at construction.
        /// </summary>
        IBazaUstawienPlikowych _bazaUstawien = null;
        private ObservableCollection<RodzajUbezpieczeniaType> _RodzajeUbezpieczenia;
        private ObservableCollection<TerminKurierskaType> _DostepneTerminy;
        private SubiektNexoDoAllegroValrovia24Ustawienia _Ustawienia;
        private ObservableCollection<string> _DostepneSposobyDostawy;

        public SubiektNexoDoAllegroValrovia24UstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, List<string> dostepneSposobyDostawy)
        {
            _bazaUstawien = bazaUstawien;
            // The file name is given only here. DoPliku later receives just the object.
            Ustawienia = _bazaUstawien.ZPliku<SubiektNexoDoAllegroValrovia24Ustawienia>("subiekt_nexo_allegroValrovia24_ustawienia.xml" );
            RodzajeUbezpieczenia = EnumExtension.GetObservableCollection<RodzajUbezpieczeniaType>();
            // Unlike the insurance list, which takes every enum value, the terms list is built by
            // hand and offers only KRAJOWY and EKSPRES24.
            DostepneTerminy = new ObservableCollection<TerminKurierskaType>();
            DostepneTerminy.Add(TerminKurierskaType.KRAJOWY);
            DostepneTerminy.Add(TerminKurierskaType.EKSPRES24);
            // The delivery methods come from the caller, so their contents depend on who builds
            // this view model.
            DostepneSposobyDostawy = dostepneSposobyDostawy.ToObservableCollection();
        }

        public ObservableCollection<RodzajUbezpieczeniaType> RodzajeUbezpieczenia
        {
            get
            {
                return _RodzajeUbezpieczenia;
            }

            set
            {
                // object.Equals also handles null on either side. Assigning the instance already
                // held, or an equal value, raises no notification.
                if (object.Equals(_RodzajeUbezpieczenia, value) == true) return;
                _RodzajeUbezpieczenia = value;
                RaisePropertyChanged(nameof(RodzajeUbezpieczenia));
            }
        }

        public ObservableCollection<TerminKurierskaType> DostepneTerminy
        {
            get
            {
                return _DostepneTerminy;
            }

            set
            {
                if (object.Equals(_DostepneTerminy, value) == true) return;
                _DostepneTerminy = value;
                RaisePropertyChanged(nameof(DostepneTerminy));
            }
        }

        public SubiektNexoDoAllegroValrovia24Ustawienia Ustawienia
        {
            get
            {
                return _Ustawienia;
            }
            set
            {
                if (object.Equals(_Ustawienia, value) == true) return;
                _Ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> DostepneSposobyDostawy
        {
            get
            {
                return _DostepneSposobyDostawy;
            }
            set
            {
                if (object.Equals(_DostepneSposobyDostawy, value) == true) return;
                _DostepneSposobyDostawy = value;
                RaisePropertyChanged(nameof(DostepneSposobyDostawy));
            }
        }
        /// <summary>
        /// This always returns true, so the result never stops the save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);

            return true;
        }
    }
}
