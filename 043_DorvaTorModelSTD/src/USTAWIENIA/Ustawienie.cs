/*
 * Represents one stored setting: identity, owner scope (profile, user, workstation), a
 * RodzajUstawienia kind and the payload as XML text in Wartosc. Konwertuj builds an instance from
 * a database DataRow, Zakoduj fills Wartosc from a settings object, and Dekoduj<T> turns Wartosc
 * back into a typed object. WyborUstawienia.Pojedyncze treats a Profil or IdUzytkownika of 0 and
 * an empty Stanowisko as unscoped when it picks one setting from several. Every property raises
 * PropertyChanged only when its value actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class Ustawienie : INotifyPropertyChanged
    {
        private int _id;
        private int _idUstawienia;
        private string _nazwa;
        private int _idUzytkownika;
        private int _profil;
        private string _stanowisko;
        private RodzajUstawienia _rodzaj;
        private string _wartosc;
        /// <summary>
        /// Leaves Wartosc null and Rodzaj at its default. Dekoduj&lt;T&gt; treats a null Wartosc
        /// like an empty one.
        /// </summary>
        public Ustawienie()
        {
            Stanowisko = string.Empty;
            Nazwa = string.Empty;
        }

        /// <summary>
        /// Creates an unscoped setting of the given kind with an empty payload, so Dekoduj&lt;T&gt;
        /// on it returns a freshly constructed T.
        /// </summary>
        public Ustawienie(RodzajUstawienia rodzaj)
        {
            Profil = 0;
            Rodzaj = rodzaj;
            Wartosc = string.Empty;
            Stanowisko = string.Empty;
            IdUzytkownika = 0;
            Nazwa = string.Empty;
        }

        /// <summary>
        /// Ties the payload to a profile but to no user or workstation. zserializowanyObiekt must
        /// be XML that Dekoduj&lt;T&gt; can read for the type later requested.
        /// </summary>
        public Ustawienie(int idProfilu, RodzajUstawienia rodzaj, string zserializowanyObiekt)
        {
            Profil = idProfilu;
            Rodzaj = rodzaj;
            Wartosc = zserializowanyObiekt;
            Stanowisko = string.Empty;
            IdUzytkownika = 0;
            Nazwa = string.Empty;
        }

        #region "Właściwości"
        public int Id { get => _id; set { if (_id == value) return; _id = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id))); } }
        public int IdUstawienia { get => _idUstawienia; set { if (_idUstawienia == value) return; _idUstawienia = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUstawienia))); } }
        public string Nazwa { get => _nazwa; set { if (string.Equals(_nazwa, value)) return; _nazwa = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa))); } }
        public int IdUzytkownika { get => _idUzytkownika; set { if (_idUzytkownika == value) return; _idUzytkownika = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUzytkownika))); } }
        public int Profil { get => _profil; set { if (_profil == value) return; _profil = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Profil))); } }
        public string Stanowisko { get => _stanowisko; set { if (string.Equals(_stanowisko, value)) return; _stanowisko = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Stanowisko))); } }
        public RodzajUstawienia Rodzaj { get => _rodzaj; set { if (_rodzaj == value) return; _rodzaj = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rodzaj))); } }
        public string Wartosc { get => _wartosc; set { if (string.Equals(_wartosc, value)) return; _wartosc = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc))); } }

        #endregion

        #region "Metody statyczne"
        /// <summary>
        /// ID and RODZAJ must hold values, since Convert.ToInt32 throws on DBNull. The nullable ID
        /// columns fall back to 0, while STANOWISKO and NAZWA become empty strings through
        /// DBNull.ToString. WARTOSC must be a byte array and is decoded as UTF-8. The RODZAJ
        /// integer is cast without checking that it is a defined enum member.
        /// </summary>
        public static Ustawienie Konwertuj(System.Data.DataRow dr)
        {
            return new Ustawienie()
            {
                Id = Convert.ToInt32(dr["ID"]),
                IdUstawienia = dr["ID_USTAWIENIA"] != DBNull.Value ? Convert.ToInt32(dr["ID_USTAWIENIA"]) : 0,
                Rodzaj = (RodzajUstawienia)Convert.ToInt32(dr["RODZAJ"]),
                IdUzytkownika = dr["ID_UZYTKOWNIKA"] != DBNull.Value ? Convert.ToInt32(dr["ID_UZYTKOWNIKA"]) : 0,
                Profil = dr["ID_PROFILU"] != DBNull.Value ? Convert.ToInt32(dr["ID_PROFILU"]) : 0,
                Stanowisko = dr["STANOWISKO"].ToString(),
                Nazwa = dr["NAZWA"].ToString(),
                Wartosc = dr["WARTOSC"] != DBNull.Value ? Encoding.UTF8.GetString((byte[])dr["WARTOSC"]) : string.Empty
            };
        }


        #endregion

        #region "Metody publiczne"
        //----------------------------------------------------------------------------------
        // metoda odkodowująca właściwość wartosc zwracająca typ C#
        //----------------------------------------------------------------------------------
        public T Dekoduj<T>() where T : new()
        {
            T Wynik = default(T);
            //-------------------------------
            // jeśli załadowana wartość jest
            // pusta, to konstruuj nowy objekt
            //-------------------------------
            if (string.IsNullOrWhiteSpace(Wartosc))
            {
                // An empty or whitespace payload yields a default-constructed object instead of a
                // parse error, which is why T needs the new() constraint.
                return new T();
            }


            //---------------------------
            // treść pola "wartosc" zapisuj do strumienia tekstowego
            //---------------------------
            using (StringReader sr = new StringReader(Wartosc))
            {
                //------------------------------------------
                // zaalokuj obiekt serializera xml o wymaganym typie
                //------------------------------------------
                XmlSerializer Ser = new XmlSerializer(typeof(T));
                // Prohibiting DTDs and clearing the resolver stop the reader from processing
                // document type declarations or fetching external resources named in the payload.
                using (XmlReader xrd = new XmlTextReader(sr) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
                {
                    // XmlSerializer throws InvalidOperationException when the XML does not match
                    // T, so a payload written for another type fails here.
                    Wynik = (T)Ser.Deserialize(xrd);
                    xrd.Close();
                }
                sr.Close();
            }

            return Wynik;
        }

        public void Zakoduj(object ustawienia)
        {
            // Replaces the whole payload. The text goes through the Wartosc setter, so
            // PropertyChanged is raised only if it differs from the current value.
            Wartosc = SerializacjaXml.SerializeObjectToString(ustawienia);
        }

        #endregion
        //----------------------------------------- TOSTRING -----------------------------------------
        public override string ToString()
        {
            // For example, Nazwa "Druk", an empty Stanowisko and a kind K give "Druk, Stanowisko:
            // , Rodzaj: K".
            return string.Format("{0}, Stanowisko: {1}, Rodzaj: {2}", Nazwa, Stanowisko, Rodzaj);
        }

        #region "Zdarzenia"
        /// <summary>
        /// Keeps subscribers out of binary serialization of the setting.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion

    } // koniec publicznej klasy 'Ustawienie'
}
