/*
 * Keeps the SUUS print settings: label format, the DrukujEtykietePrzyEksporcie flag and a list of
 * extra printouts. It persists them as suus_wydruki.xml in the Ustawienia location through
 * Serializacja. Zapisz writes the current instance, and Odczytaj reads it back.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [Serializable]
    public class UstawieniaWydrukuSuus : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "suus_wydruki.xml";
        private FormatEtykietySuus _FormatWydruku;
        private List<DodatkowyWydrukSuus> _DodatkoweWydruki;

        /// <summary>
        /// The defaults are the label format, DrukujEtykietePrzyEksporcie on, and an empty
        /// extra-print list, so DodatkoweWydruki is not null on a new instance.
        /// </summary>
        public UstawieniaWydrukuSuus()
        {
            FormatWydruku = FormatEtykietySuus.label;
            DrukujEtykietePrzyEksporcie = true;
            DodatkoweWydruki = new List<DodatkowyWydrukSuus>();
        }

        public FormatEtykietySuus FormatWydruku
        {
            get { return _FormatWydruku; }
            set
            {
                // Setters raise OnPropertyChanged only on an actual change. For DodatkoweWydruki
                // that means a different list instance, so editing the list in place raises
                // nothing.
                if (_FormatWydruku == value)
                {
                    return;
                }
                _FormatWydruku = value;
                OnPropertyChanged(nameof(FormatWydruku));
            }
        }

        public List<DodatkowyWydrukSuus> DodatkoweWydruki
        {
            get { return _DodatkoweWydruki; }
            set
            {
                if (Object.Equals(_DodatkoweWydruki, value))
                {
                    return;
                }
                _DodatkoweWydruki = value;
                OnPropertyChanged(nameof(DodatkoweWydruki));
            }
        }

        /// <summary>
        /// Exposes the file name through IUstawienieZapisywalneDoPliku.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// When there is no saved file, a fresh instance with the defaults is returned.
        /// </summary>
        public static UstawieniaWydrukuSuus Odczytaj()
        {
            return Serializacja.DeSerializeObject<UstawieniaWydrukuSuus>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuSuus();
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
