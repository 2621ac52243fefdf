using System;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Sets the completion date of one document.
    /// </summary>
    public interface ISubiektGtAktualizacjaTerminuRealizacji
    {
        /// <summary>
        /// Aktualizuje termin realizacji dokumentu.
        /// </summary>
        /// <param name="idDokumentu"> id dokumentu</param>
        /// <param name="dataRealizacji"> data do ustanowienia.</param>
        bool AktualizujTerminRealizacji(long idDokumentu, DateTime dataRealizacji);
    }
}
