using DorvaTor.ModelSTD.MAGAZYN.ENUMS;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Operacja magazynowa gotowa do uruchomienia, związana z ustawieniami i kontekstem.
    /// </summary>
    public abstract class OperacjaMagazynowaBase
    {
        /// <summary>
        /// Wykonuje operację dla podanego rodzaju transakcji. Zwraca false, gdy się nie powiodła.
        /// </summary>
        public abstract bool Wykonaj(TypObslugiwanejTransakcji typOperacji);
    }
}
