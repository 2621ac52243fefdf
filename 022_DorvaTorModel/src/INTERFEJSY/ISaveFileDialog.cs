using System.Windows.Forms;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Wrapper over the Windows Forms save dialog so it can be replaced in view models.
    /// </summary>
    public interface ISaveFileDialog
    {
        /// <summary>
        /// Pobiera nazwę pliku.
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// Wyświetla okno dialogowe.
        /// </summary>
        /// <returns>Wybór użytkownika.</returns>
        DialogResult ShowDialog();
    }
}
