/*
 * Document statuses numbered 0 to 8, each carrying a Description attribute with a Polish label
 * that System.ComponentModel reflection can read; the label can differ in spelling from the member
 * name, as Uniewazniony differs from its accented label. Four members, 5 to 8, cover order states
 * and are told apart by whether the order is fulfilled and whether stock is reserved.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum StatusDokumentuSubiektGt
    {
        [Description("Wycofany")]
        Wycofany = 0,
        [Description("Wykonany")]
        Wykonany = 1,
        [Description("Unieważniony")]
        Uniewazniony = 2,
        [Description("Odłożony")]
        Odlozony = 3,
        [Description("MM Wydany")]
        MMWydany = 4,
        [Description("Zamówienie nie zrealizowane")]
        ZamowienieNieZrealizowane = 5,
        [Description("Zamówienie nie zrealizowane bez rezerwacji")]
        ZamowienieNieZrealizowaneBezRezerwacji = 6,
        [Description("Zamówienie nie zrealizowane z rezerwacją")]
        ZamowienieNieZrealizowaneZRezerwacja = 7,
        [Description("Zamówienie zrealizowane")]
        ZamowienieZrealizowane = 8,
    }
}
