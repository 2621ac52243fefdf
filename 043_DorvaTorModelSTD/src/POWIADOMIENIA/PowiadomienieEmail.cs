/*
 * Email form of a notification. It extends WiadomoscEmail with a reference to the general
 * Powiadomienie record, this row's own Id and the IdPowiadomienia it points to. The Powiadomienie
 * is fixed at construction; Konwertuj then fills the message fields of that same instance from a
 * DataRow.
 */
using System;
using System.Data;
using System.Text;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Klasa reprezentujaca powiadomienie o typie wiadomosci email
    /// </summary>
    public class PowiadomienieEmail : WiadomoscEmail
    {
        private Powiadomienie _danePowiadomienia;
        private int _id;
        private int _idPowiadomienia;

        /// <summary>
        /// Dane ogolne o powiadomieniu
        /// </summary>
        public Powiadomienie DanePowiadomienia
        {
            get { return _danePowiadomienia; }
            // Private setter: only the constructor assigns the notification data.
            private set
            {
                if (Equals(_danePowiadomienia, value))
                    return;
                _danePowiadomienia = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.DanePowiadomienia);
            }
        }

        /// <summary>
        /// ID rekordu powiadomienia w tabeli danych email
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Id);
            }
        }

        /// <summary>
        /// ID powiadomienia
        /// </summary>
        public int IdPowiadomienia
        {
            get { return _idPowiadomienia; }
            set
            {
                if (_idPowiadomienia == value)
                    return;
                _idPowiadomienia = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.IdPowiadomienia);
            }
        }

        /// <summary>
        /// Konwertuje wiersz danych do obiektu powiadomienia
        /// </summary>
        /// <param name="dr">Wiersz danych</param>
        public void Konwertuj(DataRow dr)
        {
            // Fills this instance in place. DanePowiadomienia stays as passed to the constructor,
            // and CzyWiadomoscHtml keeps its default true. ID and ID_POW throw
            // InvalidCastException on DBNull.
            Id = Convert.ToInt32(dr["ID"]);
            IdPowiadomienia = Convert.ToInt32(dr["ID_POW"]);
            Temat = dr["TEMAT"].ToString();
            // TRESC must hold a byte array, which is decoded as UTF-8; DBNull gives an empty body.
            Tresc = dr["TRESC"] != DBNull.Value ? Encoding.UTF8.GetString((byte[])dr["TRESC"]) : String.Empty;
            Do = dr["ODBIORCA"].ToString();
            Dw = dr["DW"].ToString();
            Udw = dr["UDW"].ToString();
        }

        /// <summary>
        /// Konstruktor powiadomienia
        /// </summary>
        public PowiadomienieEmail(Powiadomienie powiadomienie)
        {
            DanePowiadomienia = powiadomienie;
        }
    }
}
