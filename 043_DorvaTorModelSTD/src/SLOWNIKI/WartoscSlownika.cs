/*
 * Completes the dictionary value chain: it takes Id, Nazwa, Opis and IdSlownika from its base
 * classes and adds audit data, with change notification through ArgumentyZmianSlownikow.Audyt.
 * Instances come from the default constructor, from Konwertuj, which reads a database row, or from
 * GetPustaDoFiltrowWyszukiwania. GetNazwa and GetNazwaOpis copy selected fields into lighter
 * objects.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class WartoscSlownika : WartoscSlownikaNazwaOpisId, IAudytowalny, ICloneable
    {
        private DaneAudytowe daneAudytowe;

        /// <summary>
        /// Konstruktor podstawowy obiektu wartości słownika.
        /// </summary>
        public WartoscSlownika()
        {
            // A new value starts with its own audit object instead of null.
            Audyt = new DaneAudytowe();
        }

        /// <summary>
        /// Dane audytowe wartości słownika.
        /// </summary>
        public DaneAudytowe Audyt
        {
            get { return daneAudytowe; }
            set
            {
                // Uses object Equals, so what counts as the same audit data depends on
                // DaneAudytowe's Equals.
                if (Equals(daneAudytowe, value))
                {
                    return;
                }
                daneAudytowe = value;

                OnPropertyChanged(ArgumentyZmianSlownikow.Audyt);
            }
        }

        /// <summary>
        /// Metoda do konwertowania wiersza z datatable na obiekt wartości.
        /// </summary>
        /// <param name="dr">Wiersz pobrany z bazy danych.</param>
        /// <returns>Obiekt wartości słownika.</returns>
        public static WartoscSlownika Konwertuj(DataRow dr)
        {
            var wsBaza = new WartoscSlownika();
            // Convert.ToInt32 throws if ID or ID_SLOWNIKA is DBNull, while a DBNull NAZWA or OPIS
            // becomes "" through ToString.
            wsBaza.ID = Convert.ToInt32(dr["ID"]);
            wsBaza.Audyt = DaneAudytowe.Konwertuj(dr);
            wsBaza.IdSlownika = Convert.ToInt32(dr["ID_SLOWNIKA"]);
            wsBaza.Nazwa = dr["NAZWA"].ToString();
            wsBaza.Opis = dr["OPIS"].ToString();
            // CzyAktywny is set after Audyt is replaced from the row, so CZY_AKTYWNY overrides
            // whatever DaneAudytowe.Konwertuj set there. Only the text "1" gives true; "0", DBNull
            // and anything else give false.
            wsBaza.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            return wsBaza;
        }

        /// <summary>
        /// Metoda do klonowania obiektu.
        /// </summary>
        /// <returns>Nowy obiekt.</returns>
        [SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        public object Clone()
        {
            return SerializacjaXml.KlonujSerializujac<WartoscSlownika>(this);
        }

        /// <summary>
        /// The constructors already set ID to 0 and Nazwa and Opis to "", so these assignments
        /// raise no change events. Audyt stays the fresh object from the constructor.
        /// </summary>
        public static WartoscSlownika GetPustaDoFiltrowWyszukiwania()
        {
            var wartoscSlownika = new WartoscSlownika();
            wartoscSlownika.ID = 0;
            wartoscSlownika.Nazwa = "";
            wartoscSlownika.Opis = "";
            return wartoscSlownika;
        }

        /// <summary>
        /// Copies only ID and Nazwa into a new object; Opis, IdSlownika and Audyt are left out, and
        /// no subscribers carry over.
        /// </summary>
        public WartoscSlownikaNazwa GetNazwa()
        {
            var wsn = new WartoscSlownikaNazwa();
            wsn.ID = ID;
            wsn.Nazwa = Nazwa;
            return wsn;
        }

        /// <summary>
        /// Like GetNazwa but also copies Opis; IdSlownika and Audyt are still left out.
        /// </summary>
        public WartoscSlownikaNazwaOpis GetNazwaOpis()
        { var wsn = new WartoscSlownikaNazwaOpis();
            wsn.ID = ID;
            wsn.Nazwa = Nazwa;
            wsn.Opis = Opis;
            return wsn;        
        }
    }
}
