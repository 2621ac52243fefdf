/*
 * Declares the steps a caller runs on one document: load it by id, add lines, save, then read the
 * errors.
 */
using InsERT.Moria.ModelDanych;

namespace DorvaTor.Model.SubiektNexo.Sfera.OPAKOWANIA.INTERFEJSY
{
    public interface IDokumentDoUzupelnieniaOpakowan
    {
        void WczytajDokument(int idDokumentu);
        void DodajPozycje(Asortyment asortyment, int ilosc);
        bool Zapisz();
        string WypiszBledy();
    }
}
