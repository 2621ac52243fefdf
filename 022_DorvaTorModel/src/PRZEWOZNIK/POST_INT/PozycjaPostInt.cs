/*
 * Plain goods-item data with no change notification; ListPostInt writes each instance as one
 * POST_INT_TOWAR insert.
 */
using DorvaTor.Model.PRZEWOZNIK.POST_INT;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
public class PozycjaPostInt
{
    public string Nazwa { get; set; }
    public string Marka { get; set; }
    public string Uwagi { get; set; }
    public decimal Wartosc { get; set; }
    public string WartoscWaluta { get; set; }
    public decimal Waga { get; set; }
    public int Liczba { get; set; }
}
}
