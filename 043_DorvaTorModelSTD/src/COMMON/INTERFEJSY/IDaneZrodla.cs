using System;

namespace DorvaTor.ModelSTD.COMMON.INTERFEJSY
{
    /// <summary>
    /// Obiekt udostępnia informacje o źródle danych
    /// </summary>
    public interface IDaneZrodla
    {
        /// <summary>
        /// Returns where the object's data came from.
        /// </summary>
        DaneZrodla GetDaneZrodla();
        /// <summary>
        /// Returns the moment the object's data was brought in.
        /// </summary>
        DateTime GetDataImportu();
    }
}
