namespace DorvaTor.Model.COMON.ENUMS
{
    /// <summary>
    /// Ordered by progress: 0 nothing picked, 1 partial, 2 complete.
    /// </summary>
    public enum StanZgrupowanejPozycjiKompletacji
    {
        /// <summary>
        /// Towar nie był kompletowany w zaznaczonych listach
        /// </summary>
        BrakSkompletowanychPozycji = 0,
        /// <summary>
        /// Towar nie jest jeszcze w pełni skompletowany
        /// </summary>
        NiepelnaKompletacja = 1,
        /// <summary>
        /// Cały towar jest skompletowany
        /// </summary>
        TowarSkompletowany = 2
    }
}
