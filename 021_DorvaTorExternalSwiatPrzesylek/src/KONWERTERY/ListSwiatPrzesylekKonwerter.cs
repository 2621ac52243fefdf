/*
 * Builds the CreateRequest that ZapiszList sends from a ListSwiatPrzesylek. Konwertuj fills
 * package, sender, receiver and options through one private helper each. CzyWyznaczanyOperator
 * picks the options type, and it is the same flag ZapiszList uses to pick the CreateService
 * policy, so the options and the policy agree within one call.
 */
using DorvaTor.External.SwiatPrzesylek.API.Common;
using DorvaTor.External.SwiatPrzesylek.API.Create;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;

namespace DorvaTor.External.SwiatPrzesylek.KONWERTERY
{
    class ListSwiatPrzesylekKonwerter
    {
        /// <summary>
        /// list must be non-null; the helpers read its members without checks.
        /// </summary>
        public static CreateRequest Konwertuj(ListSwiatPrzesylek list)
        {
           return new CreateRequest()
            {
                package = GetPackage(list.Paczka),
                sender = GetAdress(list.Nadawca),
                receiver = GetAdress(list.Odbiorca),
                options = GetOptions(list)
            };
        }

        private static OptionsServiceObj GetOptions(ListSwiatPrzesylek list)
        {
            // Each branch reads its own block without a check: UslugiNonRouting when the flag is
            // true, UslugiPreRouting otherwise. The selected block must therefore be set, and
            // Uslugi is read on both paths.
            if (list.CzyWyznaczanyOperator)
            {
                // A missing Operator yields @operator 0 through ?. and ??. The @ only lets the
                // keyword serve as the property name operator.
                return new OptionsNonRoutingObj()
                {
                    collection = list.UslugiNonRouting.OdbiorPrzezKurier,
                    @operator = list.UslugiNonRouting.Operator?.Id??0,
                    cod = list.Uslugi.KwotaPobrania,
                    cod_currency = list.Uslugi.WalutaPobrania,
                    cod_bank_account = list.Uslugi.NumerRachunkuBankowego,
                    number = list.LiczbaPaczek
                };

            }
            else
            {
                // pickup_mode is the numeric value of the Podjecie enum member.
                return new OptionsPreRoutingObj()
                {
                    pickup_mode = (int) list.UslugiPreRouting.Podjecie,
                    cod_currency = list.Uslugi.WalutaPobrania,
                    cod = list.Uslugi.KwotaPobrania,
                    cod_bank_account = list.Uslugi.NumerRachunkuBankowego,
                    number = list.LiczbaPaczek
                };
            }
        }

        private static AddressObj GetAdress(AdresSwiatPrzesylek adres)
        {
            if (adres == null)
            {
                return null;
            }
            return new AddressObj
            {
                name = adres.Nazwisko,
                company = adres.NazwaFirmy,
                tel = adres.Telefon,
                email = adres.Email,
                country = adres.KodKraju,
                zip_code = adres.KodPocztowy,
                address_line_1 = adres.Linia1,
                address_line_2 = adres.Linia2,
                city = adres.Miejscowosc
            };

        }

        /// <summary>
        /// Reads paczka without a null check, so a list whose Paczka is null throws
        /// NullReferenceException here. size_d takes Wysokosc, size_l Dlugosc and size_w Szerokosc,
        /// the same pairing as PaczkaSwiatPrzesylekDoPackageObj.
        /// </summary>
        private static PackageObj GetPackage(PaczkaSwiatPrzesylek paczka)
        {
            return new PackageObj()
            {
                @ref = paczka.Referencja,
                content = paczka.Zawartosc,
                size_d = paczka.Wysokosc,
                size_l = paczka.Dlugosc,
                size_w = paczka.Szerokosc,
                value = paczka.Wartosc,
                weight = paczka.Waga
            };
        }
    }
}
