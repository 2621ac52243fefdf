/*
 * Executes the database cleanup task. When SzczegolyListu is set, Wykonaj asks the database for a
 * maximum record id derived from LiczbaDni and deletes letter details up to that id. The deleted
 * count is logged and returned in a success result, and exceptions become an error result.
 */
using System;
using DorvaTor.Model.Baza;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    public class CzyszczenieBazy : IWykonanieZadania
    {
        private readonly BazaDanychPP _baza;
        private readonly CzyszczenieBazyUstawienia _ustawienia;

        public CzyszczenieBazy(BazaDanychPP baza, UstawienieZadaniaBase ustawienia)
        {
            _baza = baza ?? throw new ArgumentNullException(nameof(baza));
            if (ustawienia == null)
            {
                throw new ArgumentNullException(nameof(ustawienia));
            }

            // The 'as' cast yields null for any other settings type, and that null is turned into
            // an ArgumentException naming the actual type.
            _ustawienia = ustawienia as CzyszczenieBazyUstawienia;
            if (_ustawienia == null)
            {
                throw new ArgumentException($"Nieprawidłowy typ ustawień dla zadania: {ustawienia.GetType()}");
            }
        }


        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje(guidWykonania + " - rozpoczęcie zadania");
            try
            {
                int usunietoListy = 0;
                // With the flag off nothing is deleted, and the task still reports success with 0
                // records.
                if (_ustawienia.SzczegolyListu)
                {
                    // The delete receives the id computed from the day count, not the day count
                    // itself.
                    int maxId = _baza.UstalMaxIdDoDaty(_ustawienia.LiczbaDni);
                    usunietoListy = _baza.UsunSzczegolyListow(maxId);
                }
                Loger.Instance.ZalogujInformacje($"{guidWykonania} - usunięto {usunietoListy} rekordów");
                return WynikZadania.Sukces($"Usunięto {usunietoListy} rekordów");
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(guidWykonania + " - błąd: " + e.Message, e);
                return WynikZadania.Blad(e.Message);
            }
        }
    }
}
