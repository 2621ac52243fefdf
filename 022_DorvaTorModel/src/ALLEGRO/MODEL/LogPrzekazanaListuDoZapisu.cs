using DorvaTor.Model.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Wpis logu przekazania numeru listu do zamówienia Allegro (tabela ALLEGRO_LOG_LISTU).
    /// Zamówienia starego API mają IdFormularza, zamówienia API Rest mają IdFormularzaRest.
    /// </summary>
    public class LogPrzekazanaListuDoZapisu
    {
        public long IdFormularza { get; set; }
        public string IdFormularzaRest { get; set; }
        public int IdKonta { get; set; }
        public long IdSprzedawcy { get; set; }
        public long IdListu { get; set; }
        public string NumerListu { get; set; }
        public MetodaEksportuEnum Metoda { get; set; }
        public StatusPrzekazaniaListu Status { get; set; }
        public string OpisStatusu { get; set; }
    }
}
