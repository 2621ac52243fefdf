/*
 * Implements a task that refreshes the stored Poczta Polska postal points for one access account.
 * The settings class holds the account GUID. The task's constructor casts the generic settings to
 * that class and uses the Historia instance both as history and as the settings store. Wykonaj
 * looks the account up, passes it to PobieraniePlacowekPocztyService, and turns the returned count
 * or any exception into a WynikZadania.
 */
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.Model;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.ComponentModel;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    [Serializable]
    public class AktualizacjaPlacowekPocztyUstawienia : UstawienieZadaniaBase
    {
        public AktualizacjaPlacowekPocztyUstawienia()
        {
            // Fixing the kind here lets every settings instance identify its own task type.
            RodzajZadania = RodzajZadania.PocztaPolskaAktualizacjaPlacowek;
        }

        private string _GuidKonta;
        [DisplayName("GUID konta")]
        [Description("Identyfikator (GUID) konta dostępowego z zakładki POCZTA POLSKA")]
        public string GuidKonta
        {
            get { return _GuidKonta; }
            set
            {
                // The ordinal check skips ZaznaczZmiane when the GUID is unchanged, so reassigning
                // the same value records no change.
                if (string.Equals(_GuidKonta, value, StringComparison.Ordinal)) return;
                _GuidKonta = value;
                this.ZaznaczZmiane(x => x.GuidKonta);
            }
        }
        public override string ToString() => GuidKonta;
    }
    
    public class AktualizacjaPlacowekPoczty : IWykonanieZadania
    {
        private readonly AktualizacjaPlacowekPocztyUstawienia _ustawienia;
        private readonly Historia _historia;
        private readonly IBazaUstawien _bazaUstawien;
        public AktualizacjaPlacowekPoczty(UstawienieZadaniaBase ustawienia,Historia historia)
        {
            if (ustawienia == null)
            {
                throw new ArgumentNullException(nameof(ustawienia));
            }

            // Settings of any other type fail here with InvalidCastException, before Wykonaj runs.
            _ustawienia = (AktualizacjaPlacowekPocztyUstawienia)ustawienia;
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            // Historia doubles as the IBazaUstawien that the accounts service reads.
            _bazaUstawien = _historia;
        }

        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje($"{guidWykonania} - {"rozpoczęcie"}");

            // A null, empty or whitespace GUID fails before any service is created.
            if (string.IsNullOrWhiteSpace(_ustawienia.GuidKonta))
            {
                return WynikZadania.Blad("Brak podanego GUID konta dostępowego do API Poczty Polskiej");
            }
            try
            {
                var kontaServis = new KontaPrzewoznikaService(_bazaUstawien, MetodyEksportu.Instance);

                // Every Poczta Polska method reads the same accounts (PocztaPolskaKonta).
                var konto = kontaServis.PobierzKonto(_ustawienia.GuidKonta,MetodaEksportuEnum.PocztaPoleconyEkonomiczny);

                // A missing account is reported as a failure that names the GUID searched for.
                if (konto == null)
                {
                    return WynikZadania.Blad($"Brak konta Poczty Polskiej o GUID: {_ustawienia.GuidKonta}");
                }

                // A non-KontoPocztyPolskiej account throws here and is caught below as an error
                // result.
                var kontoPocztyPolskiej = (KontoPocztyPolskiej)konto;

                var pobieraniePlacowekPocztyService = new PobieraniePlacowekPocztyService(_historia);
                int aktualizacja = pobieraniePlacowekPocztyService.PobierzAktualizujPlacowki(kontoPocztyPolskiej);

                // Only a positive count is success, so a run that stores zero points is reported
                // as an error.
                if (aktualizacja > 0)
                {
                    return WynikZadania.Sukces($"Pobrano {aktualizacja} punktów Poczty Polskiej");
                }
                else
                {
                    return WynikZadania.Blad("Nie pobrano żadnych punktów Poczty Polskiej");
                }
            }
            catch (Exception ex)
            {
                // Exceptions inside the try are logged under the run GUID and returned as a failed
                // result, so callers get a WynikZadania instead of an exception.
                Loger.Instance.ZalogujBlad(guidWykonania, ex);
                return WynikZadania.Blad(ex.Message);
            }
        }
    }
}
