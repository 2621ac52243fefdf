/*
 * Settings view model for the WF-MAG to paczkomaty export. The constructor loads the saved
 * settings through WfMagDoPaczkomatyUstawienia.Odczytaj and fills two option lists for the view:
 * package types and shipping methods. Unlike the JAS settings, this view model receives no
 * injected services; loading and saving both go through static or instance methods of the settings
 * class. PrzedZapisem saves through Zapisz.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.WFMAG.DO_PACZKOMATY
{
    public class WfMagDoPaczkomatyUstawieniaViewModel : UstawieniaViewModelBase
    {
        private WfMagDoPaczkomatyUstawienia ustawienia;

        /// <summary>
        /// Ustawienia
        /// </summary>
        public WfMagDoPaczkomatyUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                // Assigning the same instance raises no change notification; only Ustawienia
                // itself is notified.
                if (Equals(ustawienia, value))
                    return;

                ustawienia = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<TypPaczkiPaczkomat> dostepneTypyPaczki;

        /// <summary>
        /// Dostępne typy paczki
        /// </summary>
        public ObservableCollection<TypPaczkiPaczkomat> DostepneTypyPaczki
        {
            get => dostepneTypyPaczki;
            set
            {
                if (Equals(dostepneTypyPaczki, value))
                    return;

                dostepneTypyPaczki = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<SposobNadaniaPrzesylki> dostepneSposobyNadaniaPrzesylki;

        /// <summary>
        /// Dostępne sposoby nadania przesyłki
        /// </summary>
        public ObservableCollection<SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki
        {
            get => dostepneSposobyNadaniaPrzesylki;
            set
            {
                if (Equals(dostepneSposobyNadaniaPrzesylki, value))
                    return;

                dostepneSposobyNadaniaPrzesylki = value;
                OnPropertyChanged();
            }
        }

        public WfMagDoPaczkomatyUstawieniaViewModel()
        {
            Ustawienia = WfMagDoPaczkomatyUstawienia.Odczytaj();

            // Contains every value declared in TypPaczkiPaczkomat, ordered by underlying value, so
            // adding an enum member adds an option with no other change.
            DostepneTypyPaczki = Enum
                .GetValues(typeof(TypPaczkiPaczkomat))
                .Cast<TypPaczkiPaczkomat>()
                .ToList()
                .ToObservableCollection();

            // Shipping methods are built by the shared EnumExtension helper rather than by the
            // inline enumeration used for package types.
            DostepneSposobyNadaniaPrzesylki = (EnumExtension.GetObservableCollection<SposobNadaniaPrzesylki>());
        }

        /// <summary>
        /// Always returns true after saving the settings.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();

            return true;
        }
    }
}
