/*
 * Describes one application function, keyed by a FunkcjaAplikacji value, with a display name,
 * description and active flag, and raises PropertyChanged from setters only on real changes. One
 * constructor takes the name directly; the other builds it from a module name and a permission
 * name and marks the function active. Konwertuj creates instances from a database row through the
 * first constructor. Id, Nazwa and Opis have private setters, so they are fixed after
 * construction.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    public class Funkcja : INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves Nazwamodulu and NazwaUprawnienia null; only the module-based constructor fills
        /// them.
        /// </summary>
        public Funkcja(FunkcjaAplikacji id,  string nazwa, string opis, bool czyAktywna)
        {
            Id = id;
            Nazwa = nazwa;
            Opis = opis;
            CzyAktywny = czyAktywna;
        }

        public Funkcja(FunkcjaAplikacji id, string modul, string nazwa, string opis)
        {
            Id = id;
            Nazwamodulu = modul;
            NazwaUprawnienia = nazwa;
            // Composes the display name, e.g. module "M" and permission "N" give "M - N"; later
            // changes to Nazwamodulu or NazwaUprawnienia do not update it.
            Nazwa = modul + " - " + nazwa;
            Opis = opis;
            CzyAktywny = true;
        }

        private FunkcjaAplikacji _id;
        public FunkcjaAplikacji Id
        {
            get { return _id; }
            private set
            {
                if (_id == value) return;

                _id = value;
                OnPropertyChanged(ArgumentyZmian.Id);
            }
        }

        private string _nazwaUprawnienia;
        public string NazwaUprawnienia
        {
            get { return _nazwaUprawnienia; }
            set
            {
                if (string.Equals(_nazwaUprawnienia, value)) return;

                _nazwaUprawnienia = value;
                OnPropertyChanged(ArgumentyZmian.NazwaUprawnienia);
            }
        }

        private string _nazwamodulu;
        public string Nazwamodulu
        {
            get { return _nazwamodulu; }
            set
            {
                if (string.Equals(_nazwamodulu, value)) return;

                _nazwamodulu = value;
                OnPropertyChanged(ArgumentyZmian.Nazwamodulu);
            }
        }

        private string _nazwa;
        public string Nazwa
        {
            get { return _nazwa; }
            private set
            {
                if (string.Equals(_nazwa, value)) return;

                _nazwa = value;
                OnPropertyChanged(ArgumentyZmian.Nazwa);
            }
        }

        private string _opis;
        public string Opis
        {
            get { return _opis; }
            private set {
                if (string.Equals(_opis, value)) return;

                _opis = value;
                OnPropertyChanged(ArgumentyZmian.Opis);
            }
        }

        private bool _czyAktywna;

        public bool CzyAktywny
        {
            get { return _czyAktywna; }
            set
            {
                if (_czyAktywna == value)
                    return;
                _czyAktywna = value;
                OnPropertyChanged(ArgumentyZmian.CzyAktywny);
            }
        }
        public static Funkcja Konwertuj(System.Data.DataRow dr)
        {
            // Convert.ToInt32 throws on a DBNull or non-numeric ID, and the enum cast accepts any
            // integer, including ones with no named FunkcjaAplikacji member.
            var funkcjaId = Convert.ToInt32(dr["ID"]);
            var nazwa = dr["NAZWA"].ToString();
            var opis = dr["OPIS"].ToString();
            // Only the exact text "1" means active; "0", "true" or an empty value all give false.
            var czyAktywana = dr["CZY_AKTYWNY"].ToString() == "1";
            return new Funkcja((FunkcjaAplikacji)funkcjaId, nazwa, opis, czyAktywana);
        }

        [field: NonSerialized()]
        public  event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
