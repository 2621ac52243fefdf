/*
 * A settings view model that loads one settings object from a file-based store when constructed
 * and fills three read-only choice lists for the view to bind to: service codes, packaging codes
 * and every value of the cash-on-delivery return-form enum. The view edits the loaded object
 * directly. PrzedZapisem writes that same object back through the same store. Every property
 * raises its change notification only when given a different value.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.SELLO.DO_UPS
{
    public class SelloDoAllegroUpsAccessPointUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The one store used both to read the settings in the constructor and to write them in
        /// PrzedZapisem.
        /// </summary>
        private IBazaUstawienPlikowych _baza;

        public SelloDoAllegroUpsAccessPointUstawieniaViewModel(IBazaUstawienPlikowych bazaPlikow)
        {
            _baza = bazaPlikow;

            // The settings are read once, here, so later changes to the file are not picked up by
            // this instance.
            Ustawienia = _baza.ZPliku<SelloDoAllegroUpsAccessPointUstawienia>(SelloDoAllegroUpsAccessPointUstawienia.NAZWA_PLIKU);

            DostepneUslugiUps = KodUslugiUps.GetDostepneKodyAccessPoint().ToObservableCollection();
            DostepneKodyOpakowania = KodyOpakowaniaUps.GetDostepneKody().ToObservableCollection();
            // Enum.GetValues yields each enum member, ordered by underlying value, so the list
            // follows the enum's numbering rather than any display order.
            DostepneFormyZwrotuPobrania = Enum.GetValues(typeof(FormaZwrotuPobraniaUps)).Cast<FormaZwrotuPobraniaUps>().ToList().ToObservableCollection();
        }

        private SelloDoAllegroUpsAccessPointUstawienia _ustawienia;
        public SelloDoAllegroUpsAccessPointUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // object.Equals compares by reference unless the type overrides Equals, so
                // assigning the same instance (or null over null) raises no notification.
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value; OnPropertyChanged(() => Ustawienia);
            }
        }

        private ObservableCollection<KodUslugiUps> _dostepneUslugiUps;
        public ObservableCollection<KodUslugiUps> DostepneUslugiUps
        {
            get
            {
                return _dostepneUslugiUps;
            }
            set
            {
                if (object.Equals(_dostepneUslugiUps, value))
                {
                    return;
                }
                _dostepneUslugiUps = value; OnPropertyChanged(() => DostepneUslugiUps);
            }
        }



        private ObservableCollection<KodyOpakowaniaUps> _dostepneKodyOpakowania;
        public ObservableCollection<KodyOpakowaniaUps> DostepneKodyOpakowania
        {
            get
            {
                return _dostepneKodyOpakowania;
            }
            set
            {
                if (object.Equals(_dostepneKodyOpakowania, value))
                {
                    return;
                }
                _dostepneKodyOpakowania = value; OnPropertyChanged(() => DostepneKodyOpakowania);
            }
        }



        private ObservableCollection<FormaZwrotuPobraniaUps> _dostepneFormyZwrotuPobrania;
        public ObservableCollection<FormaZwrotuPobraniaUps> DostepneFormyZwrotuPobrania
        {
            get
            {
                return _dostepneFormyZwrotuPobrania;
            }
            set
            {
                if (object.Equals(_dostepneFormyZwrotuPobrania, value))
                {
                    return;
                }
                _dostepneFormyZwrotuPobrania = value; OnPropertyChanged(() => DostepneFormyZwrotuPobrania);
            }
        }


        /// <summary>
        /// This writes the current object, including edits made through bindings to its properties,
        /// and returns true without checking whether the write succeeded.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);

            return true;
        }
    }
}
