/*
 * Declares listing document ids by a nosnik barcode and starting its cleanup for a user.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.MAGAZYN
{
    public interface IObslugaDokumentowNosnika
    {
        List<int> PobierzIdDokumentow(string kodKreskowyNosnika);
        bool UruchomCzyszczenie(string kodKreskowyNosnika, int idUzytkownika);
    }
}
