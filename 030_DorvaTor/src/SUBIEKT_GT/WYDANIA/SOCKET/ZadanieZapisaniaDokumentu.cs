/*
 * Parameters for a save-document-to-file task, serialized into the envelope's parameter string.
 */
namespace DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET
{
    public class ZadanieZapisaniaDokumentu
    {
        public int IdDokumentu { get; set; }
    }
}
