/*
 * Exposes settings loaded by WfMagDoAllegroInpostUstawienia.Odczytaj for editing, together with
 * two option lists: every TypPaczkiPaczkomat value and the SposobNadaniaPrzesylki values from
 * EnumExtension. Each property raises change notification only when the new value differs by
 * Equals, so assigning the same instance again is silent. PrzedZapisem persists the current
 * settings through Zapisz before saving goes ahead.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.WFMAG.DO_ALLEGRO_INPOST
{
    [Serializable]
    public class WfMagDoAllegroInpostUstawieniaViewModel : UstawieniaViewModelBase
    {
        WfMagDoAllegroInpostUstawienia _ustawienia;

        public WfMagDoAllegroInpostUstawieniaViewModel()
        {
            // Loaded once here; PrzedZapisem writes this same instance back.
            Ustawienia = WfMagDoAllegroInpostUstawienia.Odczytaj();
            // Lists every defined TypPaczkiPaczkomat value, ordered by underlying numeric value as
            // Enum.GetValues returns them.
            DostepneTypyPaczek =
                Enum.GetValues(typeof(TypPaczkiPaczkomat)).Cast<TypPaczkiPaczkomat>().ToList().ToObservableCollection();
            DostepneSposobyNadaniaPrzesylki =
                EnumExtension.GetObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki>();
        }


        public WfMagDoAllegroInpostUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Object.Equals uses the type's own Equals override if there is one, otherwise
                // reference identity; a match skips the notification.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged();
            }
        }
        ObservableCollection<TypPaczkiPaczkomat> _dostepneTypyPaczek;
        public ObservableCollection<TypPaczkiPaczkomat> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }

                _dostepneTypyPaczek = value;
                OnPropertyChanged();
            }
        }
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki> _dostepneSposobyNadaniaPrzesylki;
        public ObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki
        {
            get => _dostepneSposobyNadaniaPrzesylki;
            set
            {
                if (Equals(_dostepneSposobyNadaniaPrzesylki, value))
                {
                    return;
                }

                _dostepneSposobyNadaniaPrzesylki = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns true whenever Zapisz completes; an exception from Zapisz propagates instead of
        /// producing false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
