/*
 * Runs a scheduled task that refreshes Orlen Paczka pickup points. Wykonaj takes the account GUID
 * from the task settings and loads the matching carrier account. It hands that account and the
 * core database to PobieraniePlacowePwrService, then turns the returned count into a WynikZadania.
 * A missing GUID, a missing account, zero points and exceptions raised while fetching all become
 * an error result rather than a throw.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.Model.Baza;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    public class AktualizacjaPunktowOrlen : IWykonanieZadania
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly BazaDanychPP _bazaCore;
        private readonly AktualizacjaPunktowOrlenUstawienia _ustawienia;

        public AktualizacjaPunktowOrlen(IBazaUstawien bazaUstawien, BazaDanychPP bazaCore,
            UstawienieZadaniaBase ustawienia)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _bazaCore = bazaCore ?? throw new ArgumentNullException(nameof(bazaCore));
            if (ustawienia == null)
            {
                throw new ArgumentNullException(nameof(ustawienia));
            }

            // The direct cast throws InvalidCastException when another settings type is passed, so
            // only AktualizacjaPunktowOrlenUstawienia is accepted here.
            _ustawienia = (AktualizacjaPunktowOrlenUstawienia) ustawienia;
        }

        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje($"{guidWykonania} - rozpoczęcie");
            if (string.IsNullOrWhiteSpace(_ustawienia.GuidKonta))
            {
                return WynikZadania.Blad("Brak podanego GUID konta dostępowego do API Orlen Paczka");
            }

            try
            {
                // The account is looked up under MetodaEksportuEnum.PaczkaWRuch. If an object
                // other than KontoPWR comes back, the cast throws and the catch below turns it
                // into an error result.
                var konto = (KontoPWR) new KontaPrzewoznikaService(_bazaUstawien,
                    MetodyEksportu.Instance).PobierzKonto(_ustawienia.GuidKonta,
                    MetodaEksportuEnum.PaczkaWRuch);
                if (konto==null)
                {
                    return WynikZadania.Blad($"Brak konta API Ornel Paczka o GUID: {_ustawienia.GuidKonta}");
                }

                int liczba = new PobieraniePlacowePwrService(konto, _bazaCore).PobierzAktualizuj();
                // Only a positive count is a success. A run that fetches 0 points is reported as
                // an error, so an empty update shows up as failed.
                if (liczba > 0)
                {
                    return WynikZadania.Sukces($"Pobrano {liczba} punktów Orlen Paczka");
                }

                return WynikZadania.Blad("Nie pobrano żadnych punktów Orlen Paczka");
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(guidWykonania, e);
                return WynikZadania.Blad(e.Message);
            }
        }
    }
}
