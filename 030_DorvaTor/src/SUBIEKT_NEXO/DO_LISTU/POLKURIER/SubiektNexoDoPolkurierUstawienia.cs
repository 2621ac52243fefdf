/*
 * Holds the settings for building a courier shipment from Subiekt nexo data. It covers which
 * attributes supply the description, insurance, weight and parcel count, the default shipment
 * type, parcel type and dimensions, the pickup and sending points, and the pickup hours. Each
 * setter compares the new value with the current one and returns early when they are equal.
 * Otherwise it stores the value and raises PropertyChanged, so bound views refresh only on a real
 * change. The save file name is instance state in NazwaPliku rather than a constant.
 */
using DorvaTor.View.PRZEWOZNIK.POLKURIER;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    /// <summary>
    /// Binary serialization needs this attribute; the event's backing field is excluded below so
    /// that subscribers are not written out with the settings.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoPolkurierUstawienia: INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {

        /// <summary>
        /// Returns NazwaPliku, which has no default, so the result is null until a name has been
        /// assigned.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NazwaPliku;
        }
        private string nazwaPliku;
        public string NazwaPliku
        {
            get => this.nazwaPliku;
            set
            {
                // The comparison is ordinal, so null equals null but null and "" differ, and
                // switching between them raises a change.
                if (string.Equals(this.nazwaPliku, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nazwaPliku = value;
                this.RaisePropertyChanged(ArgumentyZmian.NazwaPliku);
            }
        }
        
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Subscribers such as bound views are often not serializable, so the delegate field stays
        /// out of the serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber leaving between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
        
        /// <summary>
        /// Starts as an empty list, so readers never see null unless null is assigned through the
        /// setter.
        /// </summary>
        private List<AtrybutSubiektNexoBase> opis = new List<AtrybutSubiektNexoBase>();
        public List<AtrybutSubiektNexoBase> Opis
        {
            get=> opis;
            set
            {
                // List does not override Equals, so this is a reference check. Assigning a new
                // list with the same items still raises a change, while adding items to the
                // current list raises nothing.
                if (Equals(this.opis, value))
                {
                    return;
                }
                this.opis = value;
                this.RaisePropertyChanged(ArgumentyZmian.Opis);
            }
        }

        private List<AtrybutSubiektNexoBase> ubezpieczenie = new List<AtrybutSubiektNexoBase>();
        public List<AtrybutSubiektNexoBase> Ubezpieczenie
        {
            get=> ubezpieczenie;
            set
            {
                if (Equals(this.ubezpieczenie, value))
                {
                    return;
                }
                this.ubezpieczenie = value;
                this.RaisePropertyChanged(ArgumentyZmian.Ubezpieczenie);
            }
        }

        /// <summary>
        /// Each new instance asks the helper for its starting shipment type when it is constructed.
        /// </summary>
        private KodNazwa typPrzesylki = PolkurierHelpers.GetDomyslnyTypPrzesylki();
        public KodNazwa TypPrzesylki
        {
            get => typPrzesylki;
            set
            {
                // This uses object.Equals, so a null on either side is handled without an
                // exception.
                if (Equals(typPrzesylki, value))
                {
                    return;
                }
                typPrzesylki = value;
                RaisePropertyChanged(ArgumentyZmian.TypPrzesylki);
            }
        }

        private  WyborAtrybutuUstawienia punktOdbioru=new WyborAtrybutuUstawienia();
        public WyborAtrybutuUstawienia PunktOdbioru
        {
            get => punktOdbioru;
            set
            {
                if (Equals(punktOdbioru, value))
                {
                    return;
                }
                punktOdbioru = value;
                RaisePropertyChanged(ArgumentyZmian.PunktOdbioru);
            }
        }
        
        /// <summary>
        /// Has no default and stays null until set.
        /// </summary>
        private string punktNadawczy;

        public string PunktNadawczy
        {
            get=> punktNadawczy;
            set
            {
                if (string.Equals(this.punktNadawczy, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.punktNadawczy = value;
                this.RaisePropertyChanged(ArgumentyZmian.PunktNadawczy);
            }
        }
        
        private List<AtrybutSubiektNexoBase> waga= new List<AtrybutSubiektNexoBase>();
        public List<AtrybutSubiektNexoBase> Waga
        {
            get=> waga;
            set
            {
                if (Equals(this.waga, value))
                {
                    return;
                }
                this.waga = value;
                this.RaisePropertyChanged(ArgumentyZmian.Waga);
            }
        }
        
        private List<AtrybutSubiektNexoBase> liczbaPaczek= new List<AtrybutSubiektNexoBase>();
        public List<AtrybutSubiektNexoBase> LiczbaPaczek
        {
            get=> liczbaPaczek;
            set
            {
                if (Equals(this.liczbaPaczek, value))
                {
                    return;
                }
                this.liczbaPaczek = value;
                this.RaisePropertyChanged(ArgumentyZmian.LiczbaPaczek);
            }
        }
        private TypPaczkiPolkurier domyslnyTypPaczki;
        public TypPaczkiPolkurier DomyslnyTypPaczki
        {
            get => domyslnyTypPaczki;
            set
            {
                // Compared with ==, and the field starts at the default value of its type.
                if (this.domyslnyTypPaczki == value)
                {
                    return;
                }
                domyslnyTypPaczki = value;
                this.RaisePropertyChanged(ArgumentyZmian.DomyslnyTypPaczki);
            }
        }
        
        /// <summary>
        /// Starts with a fresh dimensions object, so a new settings instance never shares one with
        /// another.
        /// </summary>
        private WymiaryCalkowitae domyslneWymiary = new WymiaryCalkowitae();
        public WymiaryCalkowitae DomyslneWymiary
        {
            get => domyslneWymiary;
            set
            {
                if (Equals(this.domyslneWymiary, value))
                {
                    return;
                }

                this.domyslneWymiary = value;
                this.RaisePropertyChanged(ArgumentyZmian.DomyslneWymiary);
            }
        }
        
        
        /// <summary>
        /// Starts as true.
        /// </summary>
        private bool czyNadanieWlasne=true;
        public bool CzyNadanieWlasne
        {
            get=> czyNadanieWlasne;
            set
            {
                if (this.czyNadanieWlasne == value)
                {
                    return;
                }
                this.czyNadanieWlasne = value;
                RaisePropertyChanged(ArgumentyZmian.CzyNadanieWlasne);
            }
        }

        /// <summary>
        /// Kept as plain text; the setter accepts any string without checking the time format.
        /// </summary>
        private string godzinaPodjeciaOd= "08:00";
        public string GodzinaPodjeciaOd
        {
            get => this.godzinaPodjeciaOd;
            set
            {
                if (string.Equals(this.godzinaPodjeciaOd, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.godzinaPodjeciaOd = value;
                this.RaisePropertyChanged(ArgumentyZmian.GodzinaPodjeciaOd);
            }
        }

        /// <summary>
        /// The default window runs from 08:00 to 16:00, and nothing here checks that the end comes
        /// after the start.
        /// </summary>
        private string godzinaPodjeciaDo= "16:00";
        
        public string GodzinaPodjeciaDo
        {
            get => this.godzinaPodjeciaDo;
            set
            {
                if (string.Equals(this.godzinaPodjeciaDo, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.godzinaPodjeciaDo = value;
                this.RaisePropertyChanged(ArgumentyZmian.GodzinaPodjeciaDo);
            }
        }
    }
}
