/*
 * Declares the library operations. Three DodajDokument overloads take a DokumentBiblioteki alone,
 * with a PlikBiblioteki, or with a file and its bytes, and each returns an int. File contents are
 * added, read and removed by int id, and both removals also take a user id. GetRodzaje returns
 * WartoscSlownika entries.
 */
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IBiblioteka
    {  
        int DodajDokument(DokumentBiblioteki nowy);

        int DodajDokument(DokumentBiblioteki nowy, PlikBiblioteki plik);

        int DodajDokument(DokumentBiblioteki nowy, PlikBiblioteki plik, byte[] zawartosc);
         
        bool AktualizujDokument(DokumentBiblioteki edytowany);

        int DodajPlik(PlikBiblioteki plik, byte[] zawartosc);

        bool UsunPlik(int idPliku, int idUzytkownika);
         
        bool UsunZawartosc(int idPliku, int idUzytkownika);

        byte[] PobierzZawartosc(int idPliku);
               
        List<WartoscSlownika> GetRodzaje();       
    }
}
