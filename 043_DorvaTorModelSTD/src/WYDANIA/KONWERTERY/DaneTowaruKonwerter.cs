using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using System.Data;

namespace DorvaTor.ModelSTD.WYDANIA.KONWERTERY
{
    /// <summary>
    /// Turns a product row a warehouse document source reads (columns named by KolTowWydania)
    /// into the product's basic data. A missing column or a database null gives an empty text.
    /// </summary>
    public static class DaneTowaruKonwerter
    {
        public static DaneTowaru ZDataRow(DataRow wiersz)
        {
            return new DaneTowaru
            {
                Id = PozycjaKonwerter.Tekst(wiersz, KolTowWydania.ID_TOWARU),
                Symbol = PozycjaKonwerter.Tekst(wiersz, KolTowWydania.SYMBOL),
                Nazwa = PozycjaKonwerter.Tekst(wiersz, KolTowWydania.NAZWA),
                Jm = PozycjaKonwerter.Tekst(wiersz, KolTowWydania.JM)
            };
        }
    }
}
