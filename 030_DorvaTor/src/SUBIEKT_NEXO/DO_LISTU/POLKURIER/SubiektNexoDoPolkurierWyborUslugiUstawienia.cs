/*
 * Holds the settings for choosing a courier service: which Subiekt nexo attributes give the
 * delivery method, and a list of text-to-code mappings. It is saved under a fixed file name shared
 * by every instance. Setters skip equal values and otherwise raise PropertyChanged through a
 * locally copied handler. The event's backing field is marked NonSerialized so that subscribers
 * are not written out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    [Serializable]
    public class SubiektNexoDoPolkurierWyborUslugiUstawienia: INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Because the name is static, every instance reports the same file name from
        /// GetNazwaPliku.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_polkurier_wybor_uslugi.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        
        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
        
        private List<AtrybutSubiektNexoBase> sposobDostawy =new List<AtrybutSubiektNexoBase>();
        public List<AtrybutSubiektNexoBase> SposobDostawy
        {
            get => sposobDostawy;
            set
            {
                // This is a reference comparison on List, so changing the current list's contents
                // raises no notification.
                if (Equals(sposobDostawy, value))
                {
                    return;
                }
                this.sposobDostawy = value;
                RaisePropertyChanged(ArgumentyZmian.SposobDostawy);
            }
        }
        
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        private List<TekstNaKodNazwa> mapowania = new List<TekstNaKodNazwa>();
        public List<TekstNaKodNazwa> Mapowania
        {
            get => mapowania;
            set
            {
                if (Equals(this.mapowania, value))
                {
                    return;
                }
                this.mapowania = value;
                this.RaisePropertyChanged(ArgumentyZmian.Mapowania);
            }
        }
    }
}
