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
        public static void Pokaz(List<Zastepnik> listaZastepnikow)
        {
            // One line per placeholder, "Kod - Nazwa"; an empty list yields an empty text box.
            var s = new StringBuilder();

            foreach (var zastepnik in listaZastepnikow)
            {
                s.AppendLine(zastepnik.Kod + " - " + zastepnik.Nazwa);
            }

            // The window is built in code and shown modeless, so the caller continues at once and
            // several lists can be open together.
            var oknoWynikow = new DXWindow
            {
                Title = "Lista zastępników",
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Width = 400,
                Height = 500,
                Content = new DockPanel
                {
                    Children =
                    {
                        new TextEdit
                        {
                            // An editable box lets the user select and copy codes; edits are not
                            // read back.
                            Text = s.ToString(),
                            HorizontalContentAlignment = HorizontalAlignment.Left,
                            VerticalContentAlignment = VerticalAlignment.Top
                        }
                    }
                }
            };

            oknoWynikow.Show();
        }
        #endregion
    }
}
