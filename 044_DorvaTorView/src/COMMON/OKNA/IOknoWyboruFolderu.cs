/*
 * Declares a contract where Pokaz returns a WinForms DialogResult and Wybrany exposes a string.
 */
using System.Windows.Forms;

namespace DorvaTor.View.COMMON.OKNA
{
    public interface IOknoWyboruFolderu
    {
        DialogResult Pokaz(string sciezkaBazowa);
        string Wybrany { get; }
    }
}
