using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.URZADZENIA;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Reprezentuje ustawienia realizacji dokumentu Subiekta Nexo. To znaczy ustawienia na bazie których
    /// określane są wystąpienia dokumentów Subiekta Nexo po utworzeniu przesyłki.
    /// </summary>
    [XmlType("UstawieniaRealizacjiDokumentuSubiektNexo")]
    [XmlRoot("UstawieniaRealizacjiDokumentuSubiektNexo")]
    [System.Serializable()]
    public class UstawieniaRealizacjiDokumentuSubiektNexo : INotifyPropertyChanged
    {

        /// <summary>
        /// Realizuj zamówienie zawsze gdy dokonano generowania listu przewozowego
        /// </summary>
        [XmlElement("RealizujZamowieniePrzyGenerowaniuListu", Type = typeof(bool))]
        public bool RealizujZamowieniePrzyGenerowaniuListu
        {
            get { return _RealizujZamowieniePrzyGenerowaniuListu; }
            set
            {
                if (_RealizujZamowieniePrzyGenerowaniuListu == value) return;
                _RealizujZamowieniePrzyGenerowaniuListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RealizujZamowieniePrzyGenerowaniuListu)));
            }
        }

        private bool _RealizujZamowieniePrzyGenerowaniuListu;

        /// <summary>
        /// Określi typ dokumentu (np. paragon, faktura, itp.) w Subiekcie Nexo na podstawie ustawienia w zamówieniu. 
        /// (Dla marketplace takiego valrelio Allegro typ ten mógł zostać określony na Allegro) 
        /// </summary>
        [XmlElement("TypDokumentuOkreslanyWZamowieniu", Type = typeof(bool))]
        public bool TypDokumentuOkreslanyWZamowieniu
        {
            get { return _TypDokumentuOkreslanyWZamowieniu; }
            set
            {
                if (_TypDokumentuOkreslanyWZamowieniu == value) return;
                _TypDokumentuOkreslanyWZamowieniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypDokumentuOkreslanyWZamowieniu)));
            }
        }

        private bool _TypDokumentuOkreslanyWZamowieniu;

        /// <summary>
        /// Użytkownik pracujący w Sferze będzie traktowany jako osoba wystawiająca w Subiekcie.
        /// </summary>
        [XmlElement("UzytkownikSferyJakoOsobaWystawiajaca", Type = typeof(bool))]
        public bool UzytkownikSferyJakoOsobaWystawiajaca
        {
            get { return _UzytkownikSferyJakoOsobaWystawiajaca; }
            set
            {
                if (_UzytkownikSferyJakoOsobaWystawiajaca == value) return;
                _UzytkownikSferyJakoOsobaWystawiajaca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UzytkownikSferyJakoOsobaWystawiajaca)));
            }
        }

        private bool _UzytkownikSferyJakoOsobaWystawiajaca;


        /// <summary>
        /// Przy realizowaniu dokumentu nie nalezy go drukować
        /// </summary>
        [XmlElement("NieDrukujDokumentu", Type = typeof(bool))]
        public bool NieDrukujDokumentu
        {
            get { return _NieDrukujDokumentu; }
            set
            {
                // NieDrukujDokumentu and WydrukDokumentuWgUstawienDomyslnych are independent
                // flags. Nothing here clears one when the other is set. After construction this
                // one is false and the default-print one is true.
                if (_NieDrukujDokumentu == value) return;
                _NieDrukujDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieDrukujDokumentu)));
            }
        }

        private bool _NieDrukujDokumentu;

        /// <summary>
        /// Przy realizowaniu dokumentu należy go drukować na podstawie stosownego formatu domyślnego
        /// i domyślnej drukarki w Subiekcie.
        /// </summary>
        [XmlElement("WydrukDokumentuWgUstawienDomyslnych", Type = typeof(bool))]
        public bool WydrukDokumentuWgUstawienDomyslnych
        {
            get { return _WydrukDokumentuWgUstawienDomyslnych; }
            set
            {
                if (_WydrukDokumentuWgUstawienDomyslnych == value) return;
                _WydrukDokumentuWgUstawienDomyslnych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukDokumentuWgUstawienDomyslnych)));
            }
        }

        private bool _WydrukDokumentuWgUstawienDomyslnych;


        /// <summary>
        /// Wymusza przepisywanie danych płatności z zamówienia do dokumentu utworzonego w Subiekcie
        /// </summary>
        [XmlElement("WymusPrzepisywaniePlatnosci", Type = typeof(bool))]
        public bool WymusPrzepisywaniePlatnosci
        {
            get { return _WymusPrzepisywaniePlatnosci; }
            set
            {
                if (_WymusPrzepisywaniePlatnosci == value) return;
                _WymusPrzepisywaniePlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WymusPrzepisywaniePlatnosci)));
            }
        }

        private bool _WymusPrzepisywaniePlatnosci;
        /// <summary>
        /// Dokument utworzony po stronie Subiekta nie jest fiskalizowany
        /// </summary>
        [XmlElement("NieFiskalizuj", Type = typeof(bool))]
        public bool NieFiskalizuj
        {
            get { return _NieFiskalizuj; }
            set
            {
                if (_NieFiskalizuj == value) return;
                _NieFiskalizuj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieFiskalizuj)));
            }
        }

        private bool _NieFiskalizuj;

        /// <summary>
        /// Nothing in this class keeps this flag and NieFiskalizuj from both being true, so the
        /// code reading them decides which applies. Unlike NieFiskalizuj, it starts false.
        /// </summary>
        [XmlElement("FiskalizujNiektoreTypy", Type = typeof(bool))]
        public bool FiskalizujNiektoreTypy
        {
            get { return _FiskalizujNiektoreTypy; }
            set
            {
                if (_FiskalizujNiektoreTypy == value) return;
                _FiskalizujNiektoreTypy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FiskalizujNiektoreTypy)));
            }
        }

        private bool _FiskalizujNiektoreTypy;

        /// <summary>
        /// Typy dokumentu, których nazwa jest zgodna z zapamiętaną wartością na liście, będą fiskalizowane.
        /// </summary>
        [XmlArray("FiskalizujNiektoreTypyWybrane")]
        [XmlArrayItem("FiskalizujNiektoreTypyWybrane", typeof(string))]
        public List<string> FiskalizujNiektoreTypyWybrane
        {
            get { return _FiskalizujNiektoreTypyWybrane; }
            set
            {
                // The comparison is by reference, so editing the current list in place raises no
                // PropertyChanged. The list starts empty.
                if (Equals(_FiskalizujNiektoreTypyWybrane, value)) return;
                _FiskalizujNiektoreTypyWybrane = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FiskalizujNiektoreTypyWybrane)));
            }
        }
        private List<string> _FiskalizujNiektoreTypyWybrane;


        /// <summary>
        /// Do utworzenia paragonów będzie wykorzystywana zdefiniowana drukarka fiskalna
        /// </summary>
        [XmlElement("DrukarkaFiskalna", Type = typeof(UrzadzenieNexo))]
        public UrzadzenieNexo DrukarkaFiskalna
        {
            get { return _DrukarkaFiskalna; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to UrzadzenieNexo's
                // own Equals. The default is null, and XmlSerializer writes no element for a null
                // value.
                if (Equals(_DrukarkaFiskalna, value)) return;
                _DrukarkaFiskalna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DrukarkaFiskalna)));
            }
        }

        private UrzadzenieNexo _DrukarkaFiskalna;

        /// <summary>
        /// Five flags start true, while RealizujZamowieniePrzyGenerowaniuListu, NieDrukujDokumentu
        /// and FiskalizujNiektoreTypy start false. The constructor runs before the file is read, so
        /// a file missing any of the five elements keeps true for it, not false. XmlSerializer
        /// always writes these bools, so a value saved as false stays false.
        /// </summary>
        public UstawieniaRealizacjiDokumentuSubiektNexo()
        {
            UzytkownikSferyJakoOsobaWystawiajaca = true;
            TypDokumentuOkreslanyWZamowieniu = true;
            WydrukDokumentuWgUstawienDomyslnych = true;
            WymusPrzepisywaniePlatnosci = true;
            NieFiskalizuj = true;
            FiskalizujNiektoreTypyWybrane = new List<string>();
        }
        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Keeps handlers out of binary serialization under Serializable. XmlSerializer ignores
        /// events.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call handles an event with no subscribers.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
