/*
 * Converts bank account details between the external BankInfo and the internal
 * KontoBankoweEurohermes, six fields each way.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    public class KontoBankoweEurohermesKonwerter
    {
        /// <summary>
        /// Nulls pass through unchanged, so an absent IBAN stays null in Iban.
        /// </summary>
        public static KontoBankoweEurohermes Konwertuj(BankInfo bank)
        {
            return new KontoBankoweEurohermes
            {
                Wlasciciel = bank.accountOwner,
                Numer = bank.accountNumber,
                KodBanku = bank.bankCode,
                NazwaBanku = bank.bankName,
                Iban = bank.iban,
                Bic = bank.bic
            };
        }

        /// <summary>
        /// Every null becomes an empty string here, so round-tripping a record with a null bic
        /// gives an empty Bic, not null.
        /// </summary>
        public static BankInfo Konwertuj(KontoBankoweEurohermes konto)
        {
            return new BankInfo
            {
                accountOwner = konto.Wlasciciel ?? string.Empty,
                accountNumber = konto.Numer ?? string.Empty,
                bankCode = konto.KodBanku ?? string.Empty,
                bankName = konto.NazwaBanku ?? string.Empty,
                iban = konto.Iban ?? string.Empty,
                bic = konto.Bic ?? string.Empty
            };
        }
    }
}
