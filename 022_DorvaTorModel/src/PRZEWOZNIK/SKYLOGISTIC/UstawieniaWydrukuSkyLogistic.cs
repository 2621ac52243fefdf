/*
 * Holds SkyLogistic print settings as a list of default label types and names the XML file they
 * are saved to. Assigning a new list raises the base class change notification.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    [Serializable]
    public class UstawieniaWydrukuSkyLogistic : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public UstawieniaWydrukuSkyLogistic()
        {
            DomyslnyTypWydruku = new List<TypListuSkyLogistic>();
        }
        public const string NAZWA_PLIKU = "sky_logistic_ustawienia_wydruku.xml";

        private List<TypListuSkyLogistic> _domyslnyTypWydruku;
        public List<TypListuSkyLogistic> DomyslnyTypWydruku
        {
            get => _domyslnyTypWydruku;
            set
            {
                // Equals compares list references, not contents, so assigning a different list
                // with the same items still notifies.
                if (Equals(_domyslnyTypWydruku, value))
                    return;

                _domyslnyTypWydruku = value;

                OnPropertyChanged(nameof(DomyslnyTypWydruku));
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
