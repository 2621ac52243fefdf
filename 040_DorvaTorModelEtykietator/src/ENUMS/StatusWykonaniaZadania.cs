using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.ENUMS
{
    /// <summary>
    /// Codes are grouped by stage: 50-60 reading, 100-103 list preparation, 200-201 saving files,
    /// 300-302 printing. Values are explicit, so stored or reported codes stay stable when members
    /// are reordered.
    /// </summary>
    public enum StatusWykonaniaZadania
    {
        /// <summary>
        /// Kept outside every stage range, so an unset result is never taken for a real stage
        /// outcome.
        /// </summary>
        [Description("Nieustalony")]
        Nieustalony = 999,
        [Description("Sukces")]
        Sukces = 1,
        [Description("Błąd przy odczytaniu danych")]
        BladPrzyOdczytaniuDanych = 50,
        //Stwierdzenie wykrycia wielu możliwych mapowań dla jednego rekordu
        [Description("Wykryto wiele możliwych mapowań dla danego rekordu")]
        NiejednoznaczneMapowanie = 60,
        /// <summary>
        /// 100 is a communication failure and 101 a business rejection. 102 covers other
        /// preparation errors.
        /// </summary>
        [Description("Błąd komunikacyjny przy przygotowaniu listu")]
        BladKomunikacyjnyPrzyPrzygotowaniuListu = 100,
        [Description("Błąd biznesowy przy przygotowaniu listu")]
        BladBiznesowyPrzyPrzygotowaniuListu = 101,
        [Description("Błąd przy przygotowaniu listu")]
        BladPrzyPrzygotowaniuListu = 102,
        [Description("Przygotowanie listu anulowane przez użytkownika")]
        PrzygotowanieListuAnulowanePrzezUzytkownika = 103,
        //Błąd przy zapis plików
        [Description("Błąd przy zapisywaniu plików")]
        BladPrzyZapisywaniuPlikow = 200,
        //Brak plików do zapisania
        [Description("Brak plików do zapisania")]
        BrakPlikowDoZapisania = 201,
        [Description("Błąd przy wydruku")]
        BladPrzyWydruku = 300,
        [Description("Brak plików do wydruku")]
        BrakPlikowDoWydruku = 302,
        /// <summary>
        /// The call was not carried out because the calling licence is not active (EtykietatorCmdView).
        /// </summary>
        [Description("Licencja nieaktywna")]
        LicencjaNieAktywna = 400
    }
}
