using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.POBRANIA
{
    /// <summary>
    /// Zapisana wpłata pobrania wraz z kwotą pobrania z listu, do wyświetlenia na liście wpłat
    /// </summary>
    public class WplataPobraniaDoWyswietlenia : WplataPobrania
    {
        public decimal KwotaPobraniaNaLiscie { get; set; }

        /// <summary>
        /// Wiersz zawiera kolumny wpłaty oraz kolumny listu z przedrostkiem L_
        /// </summary>
        public new static WplataPobraniaDoWyswietlenia Konwertuj(DataRow wiersz, CultureInfo kultura)
        {
            var wplata = Uzupelnij(new WplataPobraniaDoWyswietlenia(), wiersz, kultura);
            wplata.KwotaPobraniaNaLiscie = wiersz["L_POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(wiersz["L_POBRANIE_KWOTA"], kultura) : decimal.Zero;
            return wplata;
        }
    }
}
