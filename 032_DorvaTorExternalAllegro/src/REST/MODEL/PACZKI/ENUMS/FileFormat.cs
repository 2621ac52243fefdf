/*
 * Label file formats; ParcelKonwerter always requests PDF.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS
{
    public enum FileFormat
    {
        PDF,
        ZPL,
        EPL
    }
}
