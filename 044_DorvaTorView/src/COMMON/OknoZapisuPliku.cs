using DorvaTor.Model.INTERFEJSY;
using System.Windows.Forms;

namespace DorvaTor.View.COMMON
{
    /// <summary>
    /// Systemowe okno zapisu pliku; FileName podaje nazwę proponowaną i zwraca nazwę wybraną.
    /// </summary>
    public class OknoZapisuPliku : ISaveFileDialog
    {
        public string FileName { get; set; }

        public DialogResult ShowDialog()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.FileName = FileName;
                var wynik = dlg.ShowDialog();
                if (wynik == DialogResult.OK)
                {
                    FileName = dlg.FileName;
                }
                return wynik;
            }
        }
    }
}
