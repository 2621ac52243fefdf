/*
 * Holds, for one warehouse completion status, the list of action settings tied to it, and raises
 * PropertyChanged when either property is replaced. Dodaj builds a flag-change or print entry,
 * fills in its identifier, type and placeholder name, and appends it to the list in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE
{
    [Serializable]
    public class UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym : INotifyPropertyChanged
    {
        public UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym()
        {
            UstawieniaAkcji = new List<UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase>();
        }

        private StanKompletacjiDokumentu _statusMagazynowy;
        public StanKompletacjiDokumentu StatusMagazynowy
        {
            get { return _statusMagazynowy; }
            set
            {
                if (_statusMagazynowy == value) return;
                _statusMagazynowy = value;
                OnPropertyChanged(ArgumentyZmianUstawienAkcjiPoStatusie.StatusMagazynowy);
            }
        }


        private List<UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase>
            _ustawieniaAkcji;
        /// <summary>
        /// These two mappings let XmlSerializer write and read the list's entries as their concrete
        /// types; a new entry type needs its own XmlElement line here.
        /// </summary>
        [XmlElement(typeof(UstawieniaAkcjiZmianyFlagiSubiektNexo))]
        [XmlElement(typeof(UstawieniaAkcjiWydrukuSubiektNexo))]
        public List<UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase>
            UstawieniaAkcji
        {
            get { return _ustawieniaAkcji; }
            set
            {
                // List equality is by reference, so assigning a different list with the same
                // entries still raises the event.
                if (Equals(_ustawieniaAkcji, value)) return;
                _ustawieniaAkcji = value;
                OnPropertyChanged(ArgumentyZmianUstawienAkcjiPoStatusie.UstawieniaAkcji);
            }
        }

        #region PropertyChanged

        /// <summary>
        /// Kept out of serialization so that subscribers are not saved with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler changedEventHandler = PropertyChanged;
            changedEventHandler?.Invoke(this, eventArgs);
        }
        #endregion

        public void Dodaj(TypAkcjiSubiektNexoPoStatusieMagazynowym typAkcji)
        {
            UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase akcja = null;
            if (typAkcji == TypAkcjiSubiektNexoPoStatusieMagazynowym.ZmianaFlagi)
            {
                akcja = new UstawieniaAkcjiZmianyFlagiSubiektNexo();
            }
            else if (typAkcji == TypAkcjiSubiektNexoPoStatusieMagazynowym.WydrukDokumentu)
            {
                akcja = new UstawieniaAkcjiWydrukuSubiektNexo();
            }
            else throw new InvalidOperationException(
                string.Format("Nie można tworzyć ustawień dla akcji typu {0}", typAkcji));

            // Format N gives 32 hex digits with no hyphens.
            akcja.Guid = Guid.NewGuid().ToString("N");
            akcja.Typ = typAkcji;
            akcja.NazwaWlasna = "Wpisz nazwę...";

            // Appends in place, so no PropertyChanged is raised; this needs UstawieniaAkcji to be
            // non-null, which the constructor ensures but the setter does not enforce.
            UstawieniaAkcji.Add(akcja);
        }

    }
}
