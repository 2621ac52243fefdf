using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.IO;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    /// <summary>
    /// The courier's label as it came from the service, kept before it is rotated, cropped or
    /// scaled for printing, so that a reprint can start again from the original image.
    /// </summary>
    public static class EtykietaUps
    {
        /// <summary>
        /// One GIF per parcel number in the print folder, named apart from the working file
        /// (numer.gif) that printing writes there.
        /// </summary>
        public static string GetScieskaOryginalnegoPliku(string numerPaczki)
        {
            return Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), "ups_oryginal_" + numerPaczki + ".gif");
        }
    }
}
