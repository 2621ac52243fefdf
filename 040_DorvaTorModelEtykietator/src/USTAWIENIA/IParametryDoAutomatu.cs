/*
 * Declares a two-method contract: a void refresh and a boolean query.
 */
namespace DorvaTor.Model.Etykietator.USTAWIENIA
{
    public interface IParametryDoAutomatu
    {
        void OdswiezDostepneFunkcjonalnosci();
        bool CzyCmdAuto();
    }
}
