/*
 * Contract that takes an UstawieniaAnulowaniaListow through one call and maps an
 * IPretendentOperacjiAnulowania to a ParametryWyjscioweAnulowania through another.
 */
namespace DorvaTor.Model.Etykietator.ANULOWANIE
{
    public interface IAnulowanieListuZEtykiety
    {
        void WczytajUstawienia(UstawieniaAnulowaniaListow ustawienia);

        ParametryWyjscioweAnulowania Anuluj(IPretendentOperacjiAnulowania pretendent);
    }
}
