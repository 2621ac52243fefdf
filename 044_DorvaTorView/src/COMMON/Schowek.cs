using System.Windows;

namespace DorvaTor.View.COMMON
{
    /// <summary>
    /// Schowek systemowy: zapisuje podany tekst, aby użytkownik mógł go wkleić w innym programie.
    /// </summary>
    public static class Schowek
    {
        public static void Zapisz(string tekst)
        {
            Clipboard.SetText(tekst ?? string.Empty);
        }
    }
}
