/*
 * Unpacks one Schenker consignment row into the carrier's model objects; the row stores its
 * sender, receiver and payer as parallel groups of columns prefixed Nad, Odb and Platnik.
 * GetNadawca, GetOdbiorca and GetPlatnik each copy one group into a new KontrahentSchenker with
 * the same thirteen fields, and GetUslugi turns the Usl-prefixed service columns into one
 * UslugiSchenker. The methods share no state and can be called in any order. None of them checks
 * for a null row, so a null argument throws NullReferenceException on the first column read.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class SchenkerListKonwerter
    {
        /// <summary>
        /// Sender columns are assigned directly with no defaults, so a null column stays null in
        /// the result.
        /// </summary>
        public static KontrahentSchenker GetNadawca(DbModels.SchenkerList pobranyList)
        {
            return new KontrahentSchenker()
            {
                NumerKlienta = pobranyList.NadNumer,
                NumerLokalizacji = pobranyList.NadLokalizacja,
                NumerPaletowy = pobranyList.NadNrPaletowy,
                Nazwa1 = pobranyList.NadNazwa1,
                Nazwa2 = pobranyList.NadNazwa2,
                OsobaKontaktowa = pobranyList.NadKontakt,
                NIP = pobranyList.NadNip,
                Email = pobranyList.NadEmail,
                Telefon = pobranyList.NadTelefon,
                Miejscowosc = pobranyList.NadMiasto,
                KodKraju = pobranyList.NadKodKraju,
                Ulica = pobranyList.NadUlica,
                KodPocztowy = pobranyList.NadKodPocztowy
            };
        }

        /// <summary>
        /// Reads the same thirteen fields from the receiver group; a change to the party fields has
        /// to be repeated in all three party methods to keep them alike.
        /// </summary>
        public static KontrahentSchenker GetOdbiorca(DbModels.SchenkerList pobranyList)
        {
            return new KontrahentSchenker()
            {
                NumerKlienta = pobranyList.OdbNumer,
                NumerLokalizacji = pobranyList.OdbLokalizacja,
                NumerPaletowy = pobranyList.OdbNrPaletowy,
                Nazwa1 = pobranyList.OdbNazwa1,
                Nazwa2 = pobranyList.OdbNazwa2,
                OsobaKontaktowa = pobranyList.OdbKontakt,
                NIP = pobranyList.OdpNip,
                Email = pobranyList.OdbEmail,
                Telefon = pobranyList.OdbTelefon,
                Miejscowosc = pobranyList.OdbMiasto,
                KodKraju = pobranyList.OdbKodKraju,
                Ulica = pobranyList.OdbUlica,
                KodPocztowy = pobranyList.OdbKodPocztowy
            };
        }

        /// <summary>
        /// The payer object is created even when every payer column is null, so callers cannot
        /// detect an absent payer from a null return.
        /// </summary>
        public static KontrahentSchenker GetPlatnik(DbModels.SchenkerList pobranyList)
        {
            return new KontrahentSchenker()
            {
                NumerKlienta = pobranyList.PlatnikNumer,
                NumerLokalizacji = pobranyList.PlatnikLokalizacja,
                NumerPaletowy = pobranyList.PlatnikNrPaletowy,
                Nazwa1 = pobranyList.PlatnikNazwa1,
                Nazwa2 = pobranyList.PlatnikNazwa2,
                OsobaKontaktowa = pobranyList.PlatnikKontakt,
                NIP = pobranyList.PlatnikNip,
                Email = pobranyList.PlatnikEmail,
                Telefon = pobranyList.PlatnikTelefon,
                Miejscowosc = pobranyList.PlatnikMiasto,
                KodKraju = pobranyList.PlatnikKodKraju,
                Ulica = pobranyList.PlatnikUlica,
                KodPocztowy = pobranyList.PlatnikKodPocztowy
            };
        }

        public static UslugiSchenker GetUslugi(DbModels.SchenkerList pobranyList)
        {
            // Each yes/no service goes through BazaDanychPP.KonwertujFlageBool, while nullable
            // numbers use GetValueOrDefault, so a missing count or amount becomes zero; for
            // example a null UslPobranie gives KwotaPobrania 0.
            UslugiSchenker usl = new UslugiSchenker()
            {
                CzyWniesienie = BazaDanychPP.KonwertujFlageBool(pobranyList.UslWniesienie),
                CzyWyladunek = BazaDanychPP.KonwertujFlageBool(pobranyList.UslWyladunek),
                CzyObrotPaletami = BazaDanychPP.KonwertujFlageBool(pobranyList.UslObrotPalet),
                LiczbaPaletZwrotnych = pobranyList.UslObrotPaletLi.GetValueOrDefault(),
                KwotaPobrania = pobranyList.UslPobranie.GetValueOrDefault(),
                CzyAwizacjaDoSieci = BazaDanychPP.KonwertujFlageBool(pobranyList.UslAwizacjaSiec),
                CzyScedowanieKosztu = BazaDanychPP.KonwertujFlageBool(pobranyList.UslScedKoszt),
                CzyDokumentyZwrotneObraz = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDokZwrotne)
            };

            // Return documents as images are described by a count, type and reference in a
            // separate object. That object is attached even when the matching flag is false and
            // its columns are empty. The count is read as zero when null and then converted to
            // int.
            DokumentyZwrotneSchenker dokumentyObraz = new DokumentyZwrotneSchenker();
            dokumentyObraz.LiczbaDokumentow = (int)pobranyList.UslDokZwrotneLi.GetValueOrDefault();
            dokumentyObraz.Typ = pobranyList.UslDokZwrotneTyp;
            dokumentyObraz.NumerReferencyjny = pobranyList.UslDokZwrotneRef;

            usl.DokumentyZwrotneObraz = dokumentyObraz;
            usl.CzyDokumentyZwrotneOryginal = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDokZwrotOryg);

            // Original return documents are built the same way from their own columns, so the
            // image and original settings stay independent of each other.
            DokumentyZwrotneSchenker dokumentyOryginal = new DokumentyZwrotneSchenker();
            dokumentyOryginal.LiczbaDokumentow = pobranyList.UsDokZwrotOrygLi.GetValueOrDefault();
            dokumentyOryginal.Typ = pobranyList.UslDokZwrotOrygTyp;
            dokumentyOryginal.NumerReferencyjny = pobranyList.UslDokZwrotOrygRef;

            usl.DokumentyZwrotneOryginal = dokumentyOryginal;
            // The remaining services are set one by one after construction; their order does not
            // matter, since each line writes a different property from its own column.
            usl.CzyDostawaDo10 = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDost10);
            usl.CzyDostawaNadzien = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDostDzien);
            usl.CzyDostawaDo13 = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDost13);
            usl.CzyDostawaUzgadniana = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDostUzg);
            usl.CzyDostawaPo16 = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDostPo16);
            usl.CzyDostawaDo10Premium = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDost10Premium);
            usl.CzyDostawaDo13Premium = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDost13Premium);
            usl.CzySystemPaletowy11 = BazaDanychPP.KonwertujFlageBool(pobranyList.UslSysPalet11);
            usl.CzyPolecenieOdbioru = BazaDanychPP.KonwertujFlageBool(pobranyList.UslPolecOdb);
            usl.CzyAwizacjaEmailOdbiorcy = BazaDanychPP.KonwertujFlageBool(pobranyList.UslAwizOdbEmail);
            // Notification contact details are copied as text beside their flags and are not
            // cleared when a flag is false, so a stored address or number can be present while
            // that service is off.
            usl.EmailDoAwizacjiOdbiorcy = pobranyList.UslAwizOdbEmailAdres;
            usl.CzyAwizacjaSmsOdbiorcy = BazaDanychPP.KonwertujFlageBool(pobranyList.UslAwizOdbSms);
            usl.TelefonDoAwizacjiSmsOdbiorcy = pobranyList.UslAwizOdbSmsTel;
            usl.CzyAwizacjaTelefonicznaOdbiorcy = BazaDanychPP.KonwertujFlageBool(pobranyList.UslAwizOdbTel);
            usl.TelefonDoAwizacjiTelefonicznejOdbiorcy = pobranyList.UslAwizOdbTelTel;
            usl.CzyAwizacjaEmailNadawcy = BazaDanychPP.KonwertujFlageBool(pobranyList.UslAwizNadEmail);
            usl.EmailDoAwizacjiNadawcy = pobranyList.UslAwizNadEmailAdres;
            usl.CzyAwizacjaSmsNadawcy = BazaDanychPP.KonwertujFlageBool(pobranyList.UslAwizNadSms);
            usl.TelefonDoAwizacjiSmsNadawcy = pobranyList.UslAwizNadSmsTel;
            usl.CzyAwizacjaTelefonicznaNadawcy = BazaDanychPP.KonwertujFlageBool(pobranyList.UslAwizNadTel);
            usl.TelefonDoAwizacjiTelefonicznejNadawcy = pobranyList.UslAwizNadTelTel;
            usl.CzyOdbiorPoranek = BazaDanychPP.KonwertujFlageBool(pobranyList.UslOdbPoranek);
            usl.CzyOdbiorPopoludnie = BazaDanychPP.KonwertujFlageBool(pobranyList.UslOdbPopol);
            usl.CzyDostawaPoranek = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDostPoranek);
            usl.CzyDostawaPopoludnie = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDostPopol);
            usl.CzyWindaPrzyOdbiorze = BazaDanychPP.KonwertujFlageBool(pobranyList.UslOdbWinda);
            usl.CzyWindaPrzyDostawie = BazaDanychPP.KonwertujFlageBool(pobranyList.UslDostWinda);
            usl.CzyOdbiorWDniuZlecenia = BazaDanychPP.KonwertujFlageBool(pobranyList.UslOdbDnZlec);
            usl.CzyBrak24TOdbior = BazaDanychPP.KonwertujFlageBool(pobranyList.B24TOdbior);
            usl.CzyBrak24TDostawa = BazaDanychPP.KonwertujFlageBool(pobranyList.B24TDostawa);

            return usl;
        }
    }
}
