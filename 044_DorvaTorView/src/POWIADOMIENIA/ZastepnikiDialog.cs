/*
 * Shows placeholder lists in a window. Two overloads turn either ZastepnikPowiadomienia objects or
 * ready strings into one newline-separated text and pass it, with a fixed title, to the third
 * overload. That overload builds a 400×500 DXWindow, centred on screen, holding one TextEdit in a
 * DockPanel.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;

using DorvaTor.ModelSTD.POWIADOMIENIA;


namespace DorvaTor.View.POWIADOMIENIA
{
    public static class ZastepnikiDialog
    {
        #region Public methods
        /// <summary>
        /// Wyświetla okno z listą zastępników.
        /// </summary>
        /// <param name="listaZastepnikow">Lista zastępników</param>
        public static void Pokaz(List<ZastepnikPowiadomienia> listaZastepnikow)
        {
            var s = new StringBuilder();

            foreach (var zastepnik in listaZastepnikow)
            {
                // A placeholder with Kod "A" and Nazwa "B" yields the line "A - B". AppendLine
                // also ends the last line with a newline, unlike the string.Join overload.
                s.AppendLine(zastepnik.Kod + " - " + zastepnik.Nazwa);
            }

            Pokaz(s.ToString(), "Lista zastępników");
        }

        /// <summary>
        /// Wyświetla okno z gotowymi liniami zastępników, jedna pod drugą.
        /// </summary>
        public static void Pokaz(List<string> linie)
        {
            Pokaz(string.Join(System.Environment.NewLine, linie), "Lista zastępników");
        }

        /// <summary>
        /// Wyświetla okno z podanym tekstem i tytułem.
        /// </summary>
        public static void Pokaz(string tekst, string tytul)
        {
            var oknoWynikow = new DXWindow
            {
                Title = tytul,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Width = 400,
                Height = 500,
                Content = new DockPanel
                {
                    Children =
                    {
                        new TextEdit
                        {
                            Text = tekst,
                            HorizontalContentAlignment = HorizontalAlignment.Left,
                            VerticalContentAlignment = VerticalAlignment.Top
                        }
                    }
                }
            };

            // Show rather than ShowDialog: the method returns at once, and each call opens another
            // independent window.
            oknoWynikow.Show();
        }
        #endregion
    }
}
