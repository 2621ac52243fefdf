/*
 * Stores which WFMAG document types to download and related cash-on-delivery and address settings.
 * Fourteen flags fall into three groups: eight commercial types, four warehouse types and two
 * order types. Each group has a derived string list built from the TypDokumentu enum names. Every
 * flag setter also notifies its group's list, so anything bound to a list recomputes when a flag
 * flips. Zapisz and Odczytaj round-trip the whole object through Serializacja under one fixed file
 * name in the Ustawienia location. The three Zaznacz methods narrow the selection to a single
 * group.
 */
using DevExpress.Mvvm;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.ADRESY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    public class PobieraneDokumenty : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Zapisz and Odczytaj share this name, so a saved file is found again only while both use
        /// it and the same MiejsceZapisu.
        /// </summary>
        private static string NAZWA_PLIKU = "wfmag_dokumenty.xml";
        private bool _pobierajFV;
        private bool _pobierajFZ;
        private bool _pobierajRZ;
        private bool _pobierajPR;
        private bool _pobierajFR;
        private bool _pobierajFN;
        private bool _pobierajFM;
        private bool _pobierajFUE;
        private bool _pobierajWZ;
        private bool _pobierajPZ;
        private bool _pobierajSU;
        private bool _pobierajZU;
        private bool _pobierajZo;
        private bool _pobierajZd;
        private UstawieniaWyznaczaniaAdresuWfMag _ustawieniaAdresu;
        private List<string> _formyPlatnosciPobrania;
        private PoleKwotyPobraniaWfMag _poleKwotyPobrania;
        private string _identyfikatorPobraniaZUwag;
        private bool _ostrzegajValrelioKwotaZerowa;
        #endregion

        #region [C]-tor
        /// <summary>
        /// Default selection: seven of the eight commercial flags are on (FUE stays off), every
        /// warehouse flag is off, and both order flags are on. PoleKwotyPobrania,
        /// IdentyfikatorPobraniaZUwag and OstrzegajValrelioKwotaZerowa keep their type defaults.
        /// Since no handler is attached yet, the setter notifications go nowhere.
        /// </summary>
        public PobieraneDokumenty()
        {
            PobierajFM = true;
            PobierajFN = true;
            PobierajFR = true;
            PobierajFV = true;
            PobierajFZ = true;
            PobierajPR = true;
            PobierajRZ = true;
            PobierajZd = true;
            PobierajZo = true;
            // Starts empty rather than null so callers can add payment forms without a null check.
            FormyPlatnosciDoPobrania = new List<string>();
            UstawieniaAdresu = new UstawieniaWyznaczaniaAdresuWfMag();
        }
        #endregion


        #region Properties
        /// <summary>
        /// The field is written before either notification fires. A listener that reads
        /// PobieraneDokumentyHandlowe in response therefore already sees the new flag. The other
        /// seven commercial flags follow the same pattern.
        /// </summary>
        public bool PobierajFV
        {
            get => _pobierajFV;
            set
            {
                if (_pobierajFV == value) return;
                _pobierajFV = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajFV));
            }
        }
        public bool PobierajFZ
        {
            get => _pobierajFZ;
            set
            {
                if (_pobierajFZ == value) return;
                _pobierajFZ = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajFZ));
            }
        }
        public bool PobierajRZ
        {
            get => _pobierajRZ;
            set
            {
                if (_pobierajRZ == value) return;
                _pobierajRZ = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajRZ));
            }
        }
        public bool PobierajPR
        {
            get => _pobierajPR;
            set
            {
                if (_pobierajPR == value) return;
                _pobierajPR = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajPR));
            }
        }
        public bool PobierajFR
        {
            get => _pobierajFR;
            set
            {
                if (_pobierajFR == value) return;
                _pobierajFR = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajFR));
            }
        }
        public bool PobierajFN
        {
            get => _pobierajFN;
            set
            {
                if (_pobierajFN == value) return;
                _pobierajFN = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajFN));
            }
        }
        public bool PobierajFM
        {
            get => _pobierajFM;
            set
            {
                if (_pobierajFM == value) return;
                _pobierajFM = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajFM));
            }
        }
        public bool PobierajFUE
        {
            get => _pobierajFUE;
            set
            {
                if (_pobierajFUE == value) return;
                _pobierajFUE = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyHandlowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajFUE));
            }
        }
        /// <summary>
        /// Warehouse flags notify PobieraneDokumentyMagazynowe instead of the commercial list. WZ,
        /// PZ, SU and ZU all behave the same way.
        /// </summary>
        public bool PobierajWZ
        {
            get => _pobierajWZ;
            set
            {
                if (_pobierajWZ == value) return;
                _pobierajWZ = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyMagazynowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajWZ));
            }
        }
        public bool PobierajPZ
        {
            get => _pobierajPZ;
            set
            {
                if (_pobierajPZ == value) return;
                _pobierajPZ = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyMagazynowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajPZ));
            }
        }
        public bool PobierajSU
        {
            get => _pobierajSU;
            set
            {
                if (_pobierajSU == value) return;
                _pobierajSU = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyMagazynowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajSU));
            }
        }
        public bool PobierajZU
        {
            get => _pobierajZU;
            set
            {
                if (_pobierajZU == value) return;
                _pobierajZU = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneDokumentyMagazynowe));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajZU));
            }
        }

        /// <summary>
        /// The two order flags notify PobieraneTypyZamowien. The enum members they map to are
        /// TypDokumentu.ZO and TypDokumentu.ZD, spelled differently from the property names.
        /// </summary>
        public bool PobierajZo
        {
            get => _pobierajZo;
            set
            {
                if (_pobierajZo == value) return;
                _pobierajZo = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneTypyZamowien));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajZo));
            }
        }
        public bool PobierajZd
        {
            get => _pobierajZd;
            set
            {
                if (_pobierajZd == value) return;
                _pobierajZd = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobieraneTypyZamowien));
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PobierajZd));
            }
        }
        public UstawieniaWyznaczaniaAdresuWfMag UstawieniaAdresu
        {
            get { return _ustawieniaAdresu; }
            set
            {
                // Uses Equals, so whatever equality UstawieniaWyznaczaniaAdresuWfMag defines
                // decides what counts as unchanged. By default that is reference identity.
                if (Equals(_ustawieniaAdresu, value))
                    return;

                _ustawieniaAdresu = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => UstawieniaAdresu));
            }
        }
        public List<string> FormyPlatnosciDoPobrania
        {
            get { return _formyPlatnosciPobrania; }
            set
            {
                // Reference comparison on the list: assigning a new list notifies, while editing
                // the current list's items raises nothing.
                if (Equals(_formyPlatnosciPobrania, value))
                    return;

                _formyPlatnosciPobrania = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => FormyPlatnosciDoPobrania));
            }
        }
        public PoleKwotyPobraniaWfMag PoleKwotyPobrania
        {
            get { return _poleKwotyPobrania; }
            set
            {
                if (Equals(_poleKwotyPobrania, value))
                    return;

                _poleKwotyPobrania = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => PoleKwotyPobrania));
            }
        }
        public string IdentyfikatorPobraniaZUwag
        {
            get => _identyfikatorPobraniaZUwag;
            set
            {
                // String == compares content. Null and empty string count as different values and
                // trigger a notification.
                if (_identyfikatorPobraniaZUwag == value) return;
                _identyfikatorPobraniaZUwag = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => IdentyfikatorPobraniaZUwag));
            }
        }
        public bool OstrzegajValrelioKwotaZerowa
        {
            get => _ostrzegajValrelioKwotaZerowa;
            set
            {
                if (_ostrzegajValrelioKwotaZerowa == value) return;
                _ostrzegajValrelioKwotaZerowa = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => OstrzegajValrelioKwotaZerowa));
            }
        }
        /// <summary>
        /// A new list is built on every read from the current flags, so editing the returned list
        /// never changes the flags. The order is fixed as FV, FZ, RZ, PR, FR, FN, FM, FUE, whatever
        /// order the flags were set in. With constructor defaults the result is FV, FZ, RZ, PR, FR,
        /// FN, FM. FUE is left out because its flag starts false.
        /// </summary>
        public List<string> PobieraneDokumentyHandlowe
        {
            get
            {
                var handlowe = new List<string>();
                if (PobierajFV)
                {
                    handlowe.Add(TypDokumentu.FV.ToString());
                }
                if (PobierajFZ)
                {
                    handlowe.Add(TypDokumentu.FZ.ToString());
                }
                if (PobierajRZ)
                {
                    handlowe.Add(TypDokumentu.RZ.ToString());
                }
                if (PobierajPR)
                {
                    handlowe.Add(TypDokumentu.PR.ToString());
                }
                if (PobierajFR)
                {
                    handlowe.Add(TypDokumentu.FR.ToString());
                }
                if (PobierajFN)
                {
                    handlowe.Add(TypDokumentu.FN.ToString());
                }
                if (PobierajFM)
                {
                    handlowe.Add(TypDokumentu.FM.ToString());
                }
                if (PobierajFUE)
                {
                    handlowe.Add(TypDokumentu.FUE.ToString());
                }
                return handlowe;
            }
        }
        /// <summary>
        /// Same pattern for warehouse types, in the order WZ, PZ, SU, ZU. With constructor defaults
        /// the list is empty. With all four flags on it holds all four names.
        /// </summary>
        public List<string> PobieraneDokumentyMagazynowe
        {
            get
            {
                var handlowe = new List<string>();
                if (PobierajWZ)
                {
                    handlowe.Add(TypDokumentu.WZ.ToString());
                }
                if (PobierajPZ)
                {
                    handlowe.Add(TypDokumentu.PZ.ToString());
                }
                if (PobierajSU)
                {
                    handlowe.Add(TypDokumentu.SU.ToString());
                }
                if (PobierajZU)
                {
                    handlowe.Add(TypDokumentu.ZU.ToString());
                }
                return handlowe;
            }
        }
        /// <summary>
        /// ZD is added before ZO even though the fields are declared the other way round.
        /// Constructor defaults give ZD, ZO.
        /// </summary>
        public List<string> PobieraneTypyZamowien
        {
            get
            {
                var handlowe = new List<string>();
                if (PobierajZd)
                {
                    handlowe.Add(TypDokumentu.ZD.ToString());
                }
                if (PobierajZo)
                {
                    handlowe.Add(TypDokumentu.ZO.ToString());
                }
                return handlowe;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Writes the entire current object, including the address and payment-form settings, to
        /// the shared file name.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
        /// <summary>
        /// Whatever Serializacja returns as null is replaced by a freshly constructed default, so
        /// callers always get an object. Any other failure handling belongs to Serializacja.
        /// </summary>
        public static PobieraneDokumenty Odczytaj()
        {
            var ret = Serializacja.DeSerializeObject<PobieraneDokumenty>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

            if (ret == null)
            {
                ret = new PobieraneDokumenty();
            }
            return ret;
        }
        /// <summary>
        /// Only clears the warehouse and order flags. Commercial flags are not switched on and keep
        /// their current values. Starting from defaults, the commercial list is unchanged, and the
        /// warehouse and order lists end up empty. Each setter notifies only for flags that
        /// actually change.
        /// </summary>
        public void ZaznaczTylkoHandlowe()
        {
            PobierajWZ = false;
            PobierajPZ = false;
            PobierajSU = false;
            PobierajZU = false;
            PobierajZo = false;
            PobierajZd = false;
        }
        /// <summary>
        /// Clears commercial and order flags and leaves warehouse flags untouched. Starting from
        /// constructor defaults, where every warehouse flag is off, all three derived lists end up
        /// empty. Warehouse types have to be switched on separately.
        /// </summary>
        public void ZaznaczTylkoMagazynowe()
        {
            PobierajFV = false;
            PobierajFZ = false;
            PobierajRZ = false;
            PobierajPR = false;
            PobierajFR = false;
            PobierajFN = false;
            PobierajFM = false;
            PobierajFUE = false;
            PobierajZo = false;
            PobierajZd = false; 
        }
        /// <summary>
        /// Clears commercial and warehouse flags and leaves the two order flags as they are. From
        /// constructor defaults only the order list stays non-empty, as ZD, ZO.
        /// </summary>
        public void ZaznaczTylkoZamowienia()
        {
            PobierajFV = false;
            PobierajFZ = false;
            PobierajRZ = false;
            PobierajPR = false;
            PobierajFR = false;
            PobierajFN = false;
            PobierajFM = false;
            PobierajFUE = false;
            PobierajWZ = false;
            PobierajPZ = false;
            PobierajSU = false;
            PobierajZU = false;
        }

        #endregion


        #region Events
        /// <summary>
        /// Keeps subscribed handlers out of serialization of the settings object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the last handler being removed between the null check
            // and the call.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
