/*
 * Reads library file records for one document or several, fetches a file's bytes, and writes files
 * under their original names into a target folder, returning a list of strings.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.BIBLIOTEKA.INTERFEJSY
{
    public interface IPobieraniePlikowZBiblioteki
    {
        List<PlikBiblioteki> PobierzPlikiDokumentow(List<int> idDokumentow);
        List<PlikBiblioteki> PobierzPlikiDokumentu(int idDokumentu);
        byte[] PobierzZawartoscPliku(PlikBiblioteki plik);
        List<string> ZapiszPlikiWNazwieOryginalnej(List<PlikBiblioteki> plikDoZapisaniaplikiDoZapisania, string katalogDocelowy);
    }
}
