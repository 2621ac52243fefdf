using DorvaTor.ModelSTD.COMON.ABSTRAKTY;

namespace DorvaTor.Model.PRZYGOTOWANIE_LISTU.INTERFEJSY
{
    /// <summary>
    /// Turns an input record into a consignment of the base type.
    /// </summary>
    public interface IKonwerterNaList
    {
        /// <summary>
        /// Konwertuje wartość <see cref=" RekordNadaniaConverted"/>
        /// </summary>
        /// <returns></returns>
        RekordNadaniaBase GetList();
    }

}
