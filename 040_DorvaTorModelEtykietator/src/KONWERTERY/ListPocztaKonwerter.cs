/*
 * Turns one order's source parameters into a Poczta Polska shipment object for the chosen export
 * method. GetList switches on the method and hands the parameters to one private builder per
 * shipment kind. Each builder fills the address through the address converter, reads per-carrier
 * field values through a fresh SprawdzService, and may look up a pickup or sending point through
 * the point search. Problems found along the way are added to the shared BledyPrzetwarzania
 * container and conversion carries on, so a caller gets a shipment object and must inspect that
 * container afterwards. Weights become whole grams and cash-on-delivery and declared-value amounts
 * become whole hundredths, both by scaling and truncation, while two parcel helpers also read size
 * rules through the file settings store.
 */
using System;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System.Collections.Generic;
using DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKAk;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    /// <summary>
    /// Holds no per-call state apart from the error container: every builder creates its result
    /// object and its SprawdzService anew. One instance can therefore convert several orders in
    /// turn, and their error messages collect in the same container.
    /// </summary>
    public class ListPocztaKonwerter
    {
        /// <summary>
        /// Public and readonly, so callers read the collected messages from here after GetList. The
        /// converter only adds to it, and nothing here clears it between conversions.
        /// </summary>
        public readonly IBledyPrzetwarzaniaKontener BledyPrzetwarzania;
        /// <summary>
        /// Point search used both by id and by name, postal code and street. A null result from
        /// either lookup is recorded as an error, never thrown.
        /// </summary>
        private readonly IPunktyOdbioruV2 _wyszukiwarkaPlacowekOdbioru;
        /// <summary>
        /// Built in the constructor from the country dictionary, and used by every builder to map
        /// the recipient to the carrier's address type.
        /// </summary>
        private readonly AdresPocztyKonwerter _adresPocztyKonwerter;
        /// <summary>
        /// Handed to every SprawdzService created by GetSprawdz, together with the account, the
        /// error container and the export method.
        /// </summary>
        private readonly IZawartoscPola _pola;
        /// <summary>
        /// Source of the UstawieniaValrovia and UstawieniaBiznesowa settings, requested on every
        /// parcel-list build. These settings decide whether parcel sizes come from the dimensions
        /// or from the parcel type text.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// Four of the dependencies are checked for null and fail fast with an
        /// ArgumentNullException that names the parameter. sloKrajow is passed on to the address
        /// converter without a check here.
        /// </summary>
        public ListPocztaKonwerter(IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IPunktyOdbioruV2 wyszukiwarkaPlacowekOdbioru, IHistoriaSlownikKrajow sloKrajow, IZawartoscPola pola, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            BledyPrzetwarzania = bledyPrzetwarzania ?? throw new ArgumentNullException($"{nameof(bledyPrzetwarzania)}");
            _wyszukiwarkaPlacowekOdbioru = wyszukiwarkaPlacowekOdbioru ?? throw new ArgumentNullException($"{nameof(wyszukiwarkaPlacowekOdbioru)}");
            _pola = pola ?? throw new ArgumentNullException($"{nameof(pola)}");
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException($"{nameof(bazaUstawienPlikowych)}");
            _adresPocztyKonwerter = new AdresPocztyKonwerter(sloKrajow);
        }

        /// <summary>
        /// Entry point that picks the builder for the export method. Any method not listed throws
        /// NotImplementedException instead of recording an error. Inside the builders, most input
        /// problems are added to BledyPrzetwarzania and the object is still returned.
        /// </summary>
        public PrzesylkaType GetList(OdczytaneParametryStaleZeZrodla parametry, KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.PocztaPrzesylkaBiznesowa:
                    {
                        return DoPrzesylkaBiznesowaType(parametry, konto, metoda);
                    }
                case MetodaEksportuEnum.PocztaValrovia:
                    {
                        return DoUslugaKurierskaType(parametry, konto, metoda);
                    }
                case MetodaEksportuEnum.PocztaPoleconyEkonomiczny:
                    {
                        // The boolean selects the category: false here gives EKONOMICZNA, true in
                        // the next case gives PRIORYTETOWA. Neither letter case uses konto.
                        return DoPrzesylkaPoleconaKrajowaType(parametry, false);
                    }
                case MetodaEksportuEnum.PocztaPoleconyPriorytetowy:
                    {
                        return DoPrzesylkaPoleconaKrajowaType(parametry, true);
                    }
                case MetodaEksportuEnum.AllegroPrzesylkaPolecona:
                    {
                        return DoAllegroPrzesylkaPolecona(parametry, konto, metoda);
                    }
                case MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie:
                    {
                        return DoAllegroPocztaPolskaOdbiorWPunkcie(parametry, konto, metoda);
                    }
                case MetodaEksportuEnum.AllegroValroviaKurier48:
                    {
                        return DoAllegroValroviaKurier48(parametry, konto, metoda);
                    }
                case MetodaEksportuEnum.PocztaValroviaKurier2021:
                    {
                        return DoValrovia2021KurierType(parametry, konto, metoda);
                    }
                default:
                    {
                        throw new NotImplementedException("Brak metody konwersji na typ: " + metoda);
                    }
            }
        }

        /// <summary>
        /// Builds a business parcel with a relatedToAllegro block for the Kurier 48 variant. The
        /// transaction block, size, caution flag, insurance kind and declared value come from
        /// carrier fields read at index 0. Weight, cash on delivery, insurance amount and
        /// description come from the source parameters. If a pickup point is given and found, it
        /// goes into Items and the recipient address is replaced using the point's data.
        /// </summary>
        private PrzesylkaType DoAllegroValroviaKurier48(OdczytaneParametryStaleZeZrodla parametry, KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            var daneObj = new PrzesylkaBiznesowaType();
            var sprawdz = GetSprawdz(konto, metoda);
            daneObj.relatedToAllegro = new RelatedToAllegroType();
            daneObj.relatedToAllegro.sellerId = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroValroviaKurier48IdSprzedajacego);
            daneObj.relatedToAllegro.idTransakcji = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroValroviaKurier48IdTransakcji);
            daneObj.relatedToAllegro.deliveryMethod = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroValroviaKurier48IdSposobuDostawy);
            daneObj.relatedToAllegro.channel = sprawdz.WezEnum<RelatedToAllegroChannelType>(IdPolaPrzewoznika.AllegroValroviaKurier48KanalAllegro, 0);
            // The address first comes from the recipient through the address converter; a pickup
            // point found further down may replace it.
            daneObj.adres = _adresPocztyKonwerter.Get(parametry.Odbiorca);
            // Only the first parcel's weight is used, converted from kilograms to grams;
            // Paczki must hold at least one entry or indexing throws.
            daneObj.masa = GetMasa(parametry.Paczki[0].Waga);
            daneObj.gabaryt = sprawdz.WezEnum<GabarytBiznesowaType>(IdPolaPrzewoznika.AllegroValroviaKurier48Gabaryt, 0);
            daneObj.ostroznie = sprawdz.WezBool(IdPolaPrzewoznika.AllegroValroviaKurier48Ostroznie, 0);
            // GetPobranieType returns null when the source cash-on-delivery amount is not
            // positive, so pobranie stays unset in that case.
            daneObj.pobranie = GetPobranieType(parametry.Parametry, konto);
            // Insurance is always created here, even for a zero amount, whereas
            // GetUbezpieczenieType returns null for zero. The amount comes from the source and the
            // kind from a carrier field.
            daneObj.ubezpieczenie = new UbezpieczenieType();
            daneObj.ubezpieczenie.kwota = parametry.Parametry.KwotaUbezpieczenia;
            daneObj.ubezpieczenie.rodzaj = sprawdz.WezEnum<RodzajUbezpieczeniaType>(IdPolaPrzewoznika.AllegroValroviaKurier48UbezpieczenieRodzaj, 0);
            var wartoscDecimal = sprawdz.WezDecimal(IdPolaPrzewoznika.AllegroValroviaKurier48Wartosc, 0);
            // Declared value in hundredths, truncated toward zero: 123.456 becomes 12345. A value
            // beyond the int range makes the decimal-to-int cast throw OverflowException.
            daneObj.wartosc = (int)(wartoscDecimal * 100);

            // All point data is read up front. A positive id takes precedence over the name,
            // street, postal code and city.
            var placowkaOdbioruId = sprawdz.WezInt(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruId, 0);
            var placowkaOdbioruNazwa = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruNazwa);
            var placowkaOdbioruKodPocztowy = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruKodPocztowy);
            var placowkaOdbioruMiasto = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruMiasto);
            var placowkaOdbioruUlica = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruUlica);
            // Nothing happens when the id is 0 or less and the name is blank. For example, id 0
            // with a name but a blank postal code reaches the last branch and records an error,
            // while id 15 uses the id lookup and ignores the text fields entirely.
            if (placowkaOdbioruId > 0 || !string.IsNullOrWhiteSpace(placowkaOdbioruNazwa))
            {
                if (placowkaOdbioruId > 0)
                {
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruId);
                    if (placowka != null)
                    {
                        // A found point becomes the single entry of Items.
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                        // The address is swapped for the value that ZastapDanymiPunktu returns
                        // from the current address and the found point.
                        daneObj.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(daneObj.adres, placowka);
                    }
                    else
                    {
                        // A missing point is only recorded: Items and adres stay as they were, and
                        // the shipment is still returned.
                        BledyPrzetwarzania.Add($"Na liście punktów odbioru Poczty Polskiej nie ma placówki o id: {placowkaOdbioruId}");
                    }
                }
                else if (!string.IsNullOrWhiteSpace(placowkaOdbioruNazwa) && !string.IsNullOrWhiteSpace(placowkaOdbioruKodPocztowy))
                {
                    // Extra text key for the lookup: the name, the street, then the postal code
                    // and city, separated by Environment.NewLine. With name P, street S 1, postal
                    // code 00-001 and city C, the key is P, a newline, S 1, a newline, then 00-001
                    // C. A blank street or city still leaves its line or its space in place.
                    var idPunktu = placowkaOdbioruNazwa + Environment.NewLine + placowkaOdbioruUlica + Environment.NewLine + placowkaOdbioruKodPocztowy + " " + placowkaOdbioruMiasto;
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruNazwa, placowkaOdbioruKodPocztowy, placowkaOdbioruUlica, idPunktu);
                    if (placowka != null)
                    {
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                        daneObj.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(daneObj.adres, placowka);
                    }
                    else
                    {
                        BledyPrzetwarzania.Add("Na liście punktów odbioru Poczty Polskiej nie ma placówki o nazwie: " + placowkaOdbioruNazwa + " i kodzie pocztowym: " + placowkaOdbioruKodPocztowy);
                    }
                }
                else
                {
                    BledyPrzetwarzania.Add("Nie ma możliwości wyboru punktu valrelio nie ma ani id, ani nazwy i kodu pocztowego punktu");
                }
            }

            // Each call generates a new 32-hex-digit guid without hyphens, so converting the same
            // order twice yields different identifiers.
            daneObj.guid = Guid.NewGuid().ToString("N");
            daneObj.opis = parametry.Parametry.OpisZawartosci;
            return daneObj;
        }

        /// <summary>
        /// Creates a new SprawdzService per conversion, bound to the account, the export method and
        /// the shared error container. The domestic registered-letter builder takes no account and
        /// never creates one.
        /// </summary>
        private SprawdzService GetSprawdz(KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            return new SprawdzService(_pola, konto, BledyPrzetwarzania, metoda);
        }       

        /// <summary>
        /// Same layout as the Kurier 48 builder, but it reads the AllegroOdbiorWPunkcie carrier
        /// fields instead. The transaction block, size, caution flag, insurance kind and declared
        /// value come from fields; weight, cash on delivery, insurance amount and description come
        /// from the source.
        /// </summary>
        private PrzesylkaType DoAllegroPocztaPolskaOdbiorWPunkcie(OdczytaneParametryStaleZeZrodla parametry, KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            var daneObj = new PrzesylkaBiznesowaType();
            var sprawdz = GetSprawdz(konto, metoda);
            daneObj.relatedToAllegro = new RelatedToAllegroType();
            daneObj.relatedToAllegro.sellerId = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdSprzedajacego);
            daneObj.relatedToAllegro.idTransakcji = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdTransakcji);
            daneObj.relatedToAllegro.deliveryMethod = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdSposobuDostawy);
            daneObj.relatedToAllegro.channel = sprawdz.WezEnum<RelatedToAllegroChannelType>(IdPolaPrzewoznika.AllegroOdbiorWPunkcieKanalAllegro, 0);
            daneObj.adres = _adresPocztyKonwerter.Get(parametry.Odbiorca);
            // Only the first parcel's weight is used, converted from kilograms to grams; an
            // empty Paczki list throws here.
            daneObj.masa = GetMasa(parametry.Paczki[0].Waga);
            daneObj.gabaryt = sprawdz.WezEnum<GabarytBiznesowaType>(IdPolaPrzewoznika.AllegroOdbiorWPunkcieGabaryt, 0);
            daneObj.ostroznie = sprawdz.WezBool(IdPolaPrzewoznika.AllegroOdbiorWPunkcieOstroznie, 0);
            daneObj.pobranie = GetPobranieType(parametry.Parametry, konto);
            // Insurance is created unconditionally here, with a possibly zero amount.
            daneObj.ubezpieczenie = new UbezpieczenieType();
            daneObj.ubezpieczenie.kwota = parametry.Parametry.KwotaUbezpieczenia;
            daneObj.ubezpieczenie.rodzaj = sprawdz.WezEnum<RodzajUbezpieczeniaType>(IdPolaPrzewoznika.AllegroOdbiorWPunkcieUbezpieczenieRodzaj, 0);
            var wartoscDecimal = sprawdz.WezDecimal(IdPolaPrzewoznika.AllegroOdbiorWPunkcieWartoscPrzesylki, 0);
            // Hundredths, truncated: 49.999 becomes 4999.
            daneObj.wartosc = (int)(wartoscDecimal * 100);

            var placowkaOdbioruId = sprawdz.WezInt(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruId, 0);
            var placowkaOdbioruNazwa = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruNazwa);
            var placowkaOdbioruKodPocztowy = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruKodPocztowy);
            var placowkaOdbioruMiasto = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruMiasto);
            var placowkaOdbioruUlica = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruUlica);
            // The point lookup follows the same rules as the Valrovia Kurier 48 marketplace
            // variant: id first, then name with postal code, and otherwise an error.
            if (placowkaOdbioruId > 0 || !string.IsNullOrWhiteSpace(placowkaOdbioruNazwa))
            {
                if (placowkaOdbioruId > 0)
                {
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruId);
                    if (placowka != null)
                    {
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                        // A point found by id or by name also replaces the recipient address here.
                        daneObj.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(daneObj.adres, placowka);
                    }
                    else
                    {
                        BledyPrzetwarzania.Add($"Na liście punktów odbioru Poczty Polskiej nie ma placówki o id: {placowkaOdbioruId}");
                    }
                }
                else if (!string.IsNullOrWhiteSpace(placowkaOdbioruNazwa) && !string.IsNullOrWhiteSpace(placowkaOdbioruKodPocztowy))
                {
                    var idPunktu = placowkaOdbioruNazwa + Environment.NewLine + placowkaOdbioruUlica + Environment.NewLine + placowkaOdbioruKodPocztowy + " " + placowkaOdbioruMiasto;
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruNazwa, placowkaOdbioruKodPocztowy, placowkaOdbioruUlica, idPunktu);
                    if (placowka != null)
                    {
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                        daneObj.adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(daneObj.adres, placowka);
                    }
                    else
                    {
                        BledyPrzetwarzania.Add("Na liście punktów odbioru Poczty Polskiej nie ma placówki o nazwie: " + placowkaOdbioruNazwa + " i kodzie pocztowym: " + placowkaOdbioruKodPocztowy);
                    }
                }
                else
                {
                    BledyPrzetwarzania.Add("Nie ma możliwości wyboru punktu valrelio nie ma ani id, ani nazwy i kodu pocztowego punktu");
                }
            }

            // The guid and description are set last; neither depends on the point lookup.
            daneObj.guid = Guid.NewGuid().ToString("N");
            daneObj.opis = parametry.Parametry.OpisZawartosci;
            return daneObj;
        }

        /// <summary>
        /// Registered-letter variant with a relatedToAllegro block. It has no cash on delivery,
        /// insurance, size or point lookup: only the address, weight, description and the
        /// posteRestante flag read from a carrier field.
        /// </summary>
        private PrzesylkaType DoAllegroPrzesylkaPolecona(OdczytaneParametryStaleZeZrodla parametry, KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            var daneObj = new PrzesylkaFirmowaPoleconaType();
            var sprawdz = GetSprawdz(konto, metoda);
            daneObj.guid = Guid.NewGuid().ToString("N");
            daneObj.relatedToAllegro = new RelatedToAllegroType();
            daneObj.relatedToAllegro.sellerId = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroPoleconaIdSprzedajacego);
            daneObj.relatedToAllegro.idTransakcji = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroPoleconaIdTransakcji);
            daneObj.relatedToAllegro.deliveryMethod = sprawdz.GetTekst(IdPolaPrzewoznika.AllegroPoleconaIdSposobuDostawy);
            daneObj.relatedToAllegro.channel = sprawdz.WezEnum<RelatedToAllegroChannelType>(IdPolaPrzewoznika.AllegroPoleconaKanalAllegro, 0);
            // No point lookup follows, so the recipient address set here is final.
            daneObj.adres = _adresPocztyKonwerter.Get(parametry.Odbiorca);
            // The first parcel's weight is converted to grams; Paczki must be non-empty.
            daneObj.masa = GetMasa(parametry.Paczki[0].Waga);
            daneObj.opis = parametry.Parametry.OpisZawartosci;
            // The flag is read at index 0, like the other single-value fields.
            daneObj.posteRestante = sprawdz.WezBool(IdPolaPrzewoznika.AllegroPoleconaPosteRestante,0);
            return daneObj;
        }

        /// <summary>
        /// Domestic registered letter built from source data only, without carrier fields. The flag
        /// picks PRIORYTETOWA or EKONOMICZNA, and the size and weight come from
        /// DoPrzesylkaPoleconaKrajowaTypePaczki.
        /// </summary>
        private PrzesylkaPoleconaKrajowaType DoPrzesylkaPoleconaKrajowaType(OdczytaneParametryStaleZeZrodla parametry, bool czyPriorytet)
        {
            var daneObj = new PrzesylkaPoleconaKrajowaType();
            daneObj.guid = Guid.NewGuid().ToString("N");
            daneObj.adres = _adresPocztyKonwerter.Get(parametry.Odbiorca);
            daneObj.kategoria = czyPriorytet ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            daneObj.opis = parametry.Parametry.OpisZawartosci;
            // The helper receives the whole parcel list and applies its one-entry rule.
            DoPrzesylkaPoleconaKrajowaTypePaczki(ref daneObj, parametry.Paczki);
            return daneObj;
        }

        /// <summary>
        /// Sets the size and weight of a registered letter from the parcel entries. Exactly one
        /// entry is converted. More than one entry only records an error and leaves size and weight
        /// untouched. A null or empty list gives GABARYT_A with no weight.
        /// </summary>
        public void DoPrzesylkaPoleconaKrajowaTypePaczki(ref PrzesylkaPoleconaKrajowaType przesylka, List<OdczytaneParametryPaczki> parametry)
        {
            if (parametry != null && parametry.Count == 1)
            {
                var paczka = parametry[0];
                // A Liczba above 1 is reported, but conversion continues, so the letter is still
                // built from this entry's type and weight.
                if (paczka.Liczba > 1) BledyPrzetwarzania.Add("Przesyłka polecona nie moze zawierać podpaczek");
                // The type text must be exactly A or B, case-sensitive. A lowercase a or any other
                // text records an error and leaves gabaryt at the value it already had.
                if (!string.IsNullOrWhiteSpace(paczka.Rodzaj))
                {
                    if (paczka.Rodzaj == "A") przesylka.gabaryt = GabarytType.GABARYT_A;
                    else if (paczka.Rodzaj == "B") przesylka.gabaryt = GabarytType.GABARYT_B;
                    else BledyPrzetwarzania.Add("Nie rozpoznano gabarytu przesyłki poleconej krajowej: " + paczka.Rodzaj);
                }
                else
                {
                    // A blank type text defaults to GABARYT_A.
                    przesylka.gabaryt = GabarytType.GABARYT_A;
                }

                przesylka.masa = GetMasa(paczka.Waga);
                // Weight is only marked as specified when it truncates to at least 1 gram: 0.0009
                // kg gives 0 and masaSpecified false.
                przesylka.masaSpecified = przesylka.masa > 0;
            }
            else if (parametry != null && parametry.Count > 1)
            {
                BledyPrzetwarzania.Add("Przesyłka polecona nie moze zawierać podpaczek");
            }
            else
            {
                // With no entries at all the letter gets the default size A, zero weight and a
                // cleared specified flag.
                przesylka.gabaryt = GabarytType.GABARYT_A;
                przesylka.masa = 0;
                przesylka.masaSpecified = false;
            }
        }

        /// <summary>
        /// Converts kilograms to whole grams, truncated toward zero: 1.2345 becomes 1234. Negative
        /// weights give negative grams, and values past the int range throw OverflowException from
        /// the cast.
        /// </summary>
        private int GetMasa(decimal wagaWKg)
        {
            return (int)(wagaWKg * 1000);
        }

        /// <summary>
        /// Builds the 2021 courier shipment. Cash on delivery, receipt confirmation, insurance and
        /// declared value are only filled when their amount or count is positive. Expanded parcels
        /// from GetPodpaczkiValroviaKurier2021 supply the main parcel and the sub-shipments. The
        /// other options come from carrier fields, and a sending point and a pickup point are
        /// looked up.
        /// </summary>
        private Valrovia2021KurierType DoValrovia2021KurierType(OdczytaneParametryStaleZeZrodla parametry, KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            var daneObj = new Valrovia2021KurierType();
            var sprawdz = GetSprawdz(konto, metoda);

            daneObj.guid = Guid.NewGuid().ToString("N");
            daneObj.adres = _adresPocztyKonwerter.Get(parametry.Odbiorca);
            daneObj.nadawca = null;

            // This repeats the check inside GetPobranieType, which already returns null for a
            // non-positive amount.
            if(parametry.Parametry.KwotaPobrania > 0)
            {
                daneObj.Pobranie = GetPobranieType(parametry.Parametry, konto);
            }

            // A positive count turns receipt confirmation on, and the delivery way is then read
            // from its own field. With a count of 0, both properties keep their defaults.
            var potwierdzenieOdbioruLiczba = sprawdz.WezInt(IdPolaPrzewoznika.PocztaValroviaKurier2021PotwierdzenieOdbioruLiczba,0);
            if(potwierdzenieOdbioruLiczba > 0)
            {
                daneObj.PotwierdzenieOdbioru.Ilosc = potwierdzenieOdbioruLiczba;
                daneObj.PotwierdzenieOdbioru.Sposob = sprawdz.WezEnum<SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum>(IdPolaPrzewoznika.PocztaValroviaKurier2021PotwierdzenieOdbioruPrzekazanie);
            }

            // Shipment-level insurance uses GetUbezpieczenieType with the STANDARD kind, only for
            // a positive amount. Per-parcel insurance is handled separately in the parcel helper.
            if(parametry.Parametry.KwotaUbezpieczenia > 0)
            {
                daneObj.Ubezpieczenie = GetUbezpieczenieType(parametry.Parametry);
            }

            daneObj.opis = parametry.Parametry.OpisZawartosci;

            // The first expanded parcel describes the main shipment, and any others become
            // sub-shipments. For example, one entry with Liczba 3 gives three parcels: parcel 0
            // supplies Masa, Format, Ponadgabaryt and Ostroznie, while parcels 1 and 2 go to
            // SubPrzesylki.
            var paczki = GetPodpaczkiValroviaKurier2021(parametry.Paczki, sprawdz);
            if (paczki == null || paczki.Any() == false)
            {
                // Reached when the source has no parcel entries or every entry has a Liczba of 0
                // or less. The shipment is still returned, without weight or format.
                BledyPrzetwarzania.Add("Brak definicji paczek dla zamówienia: " + parametry.Parametry.NumerObiektu);
            }
            else
            {
                var pierwszaPaczka = paczki.First();
                // Only these properties are copied from the first parcel. Its own per-parcel
                // insurance and value are not transferred to the main shipment.
                daneObj.Masa = pierwszaPaczka.Paczka.Masa;

                daneObj.Format = pierwszaPaczka.Paczka.Format;
                daneObj.Ponadgabaryt = pierwszaPaczka.Paczka.PonadGabaryt;

                daneObj.Format = pierwszaPaczka.Paczka.Format;
                daneObj.Ostroznie = pierwszaPaczka.Paczka.Ostroznie;

                if (paczki.Count > 1)
                {
                    for (int i = 1; i < paczki.Count; i++)
                    {
                        daneObj.SubPrzesylki.Add(paczki[i]);
                    }
                }
            }

            // Declared value in hundredths, truncated, and set only for a positive field value.
            var wartoscDecimal = sprawdz.WezDecimal(IdPolaPrzewoznika.PocztaValroviaKurier2021Wartosc, 0);
            if (wartoscDecimal > 0)
            {
                daneObj.Wartosc = (int)(wartoscDecimal * 100);
            }

            // This read, like those of Epo, GodzinaDoreczenia and zawartosc.Specjalna, uses the
            // WezEnum overload without an index argument.
            daneObj.ZwrotDokumentow = sprawdz.WezEnum<ZwrotDokumentowValrovia2021Enum>(IdPolaPrzewoznika.PocztaValroviaKurier2021ZwrotDokumentow);
            // The field value is stored as read, with no check for a positive id.
            daneObj.IdDokumentyZwrotneAdresy = sprawdz.WezInt(IdPolaPrzewoznika.PocztaValroviaKurier2021ZwrotDokumentowIdAdresu, 0);

            daneObj.Epo = sprawdz.WezEnum<RodzajeEpoPoczty>(IdPolaPrzewoznika.PocztaValroviaKurier2021RodzajEpo);
            daneObj.OdbiorWSobote = sprawdz.WezBool(IdPolaPrzewoznika.PocztaValroviaKurier2021OdbiorWSobote,0);
            daneObj.zawartosc = new ZawartoscValrovia2021Type();
            daneObj.zawartosc.Specjalna = sprawdz.WezEnum<ZawartoscSpecjalnaEnum>(IdPolaPrzewoznika.PocztaValroviaKurier2021ZawartoscSpecjalna);
            daneObj.zawartosc.Innna = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaKurier2021ZawartoscInna);
            daneObj.SprawdzenieZawartosciPrzezOdbiorce = sprawdz.WezBool(IdPolaPrzewoznika.PocztaValroviaKurier2021SprawdzenieZawartosci,0);
            daneObj.DoRakWlasnych = sprawdz.WezBool(IdPolaPrzewoznika.PocztaValroviaKurier2021DoRakWlasnych,0);

            daneObj.KopertaValrovia = sprawdz.WezBool(IdPolaPrzewoznika.PocztaValroviaKurier2021Koperta,0);
            daneObj.GodzinaDoreczenia = sprawdz.WezEnum<GodzinaDoreczeniaValrovia2021Enum>(IdPolaPrzewoznika.PocztaValroviaKurier2021GodzinaDoreczenia);
            // The flag and the date are read independently, so the date is set whether or not the
            // flag is on.
            daneObj.CzyDoreczenieWDniu = sprawdz.WezBool(IdPolaPrzewoznika.PocztaValroviaKurier2021DoreczenieWWybranymDniu, 0);
            daneObj.DoreczenieWDniu = sprawdz.WezDateTime(IdPolaPrzewoznika.PocztaValroviaKurier2021DataDoreczenia, 0);

            // The sending point is looked up by id only. A non-positive id skips it, and an
            // unknown id is recorded as an error.
            var punktNadaniaId = sprawdz.WezInt(IdPolaPrzewoznika.PocztaValroviaKurier2021IdPunktuNadania, 0);
            if (punktNadaniaId > 0)
            {
                var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(punktNadaniaId);
                if (placowka != null)
                {
                    daneObj.PunktNadania = new PunktNadaniaType(placowka.Placowka);
                }
                else
                {
                    BledyPrzetwarzania.Add($"Na liście punktów nadaniaPoczty Polskiej nie ma placówki o id: {punktNadaniaId}");
                }
            }

            var placowkaOdbioruId = sprawdz.WezInt(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruId, 0);
            var placowkaOdbioruNazwa = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruNazwa);
            var placowkaOdbioruKodPocztowy = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruKodPocztowy);
            var placowkaOdbioruMiasto = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruMiasto);
            var placowkaOdbioruUlica = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruUlica);
            // The pickup point follows the id-first, then name and postal code rule. Unlike the
            // two relatedToAllegro builders, it leaves the recipient address untouched and stores
            // the point in PunktOdbioru instead of Items.
            if (placowkaOdbioruId > 0 || !string.IsNullOrWhiteSpace(placowkaOdbioruNazwa))
            {
                if (placowkaOdbioruId > 0)
                {
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruId);
                    if (placowka != null)
                    {
                        daneObj.PunktOdbioru = new PunktOdbioruType(placowka.Placowka);
                    }
                    else
                    {
                        BledyPrzetwarzania.Add($"Na liście punktów odbioru Poczty Polskiej nie ma placówki o id: {placowkaOdbioruId}");
                    }
                }
                else if (!string.IsNullOrWhiteSpace(placowkaOdbioruNazwa) && !string.IsNullOrWhiteSpace(placowkaOdbioruKodPocztowy))
                {
                    var idPunktu = placowkaOdbioruNazwa + Environment.NewLine + placowkaOdbioruUlica + Environment.NewLine + placowkaOdbioruKodPocztowy + " " + placowkaOdbioruMiasto;
                    // Same name-based lookup and composed key text as in the other builders.
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruNazwa, placowkaOdbioruKodPocztowy, placowkaOdbioruUlica, idPunktu);
                    if (placowka != null)
                    {
                        daneObj.PunktOdbioru = new PunktOdbioruType(placowka.Placowka);                        
                    }
                    else
                    {
                        BledyPrzetwarzania.Add("Na liście punktów odbioru Poczty Polskiej nie ma placówki o nazwie: " + placowkaOdbioruNazwa + " i kodzie pocztowym: " + placowkaOdbioruKodPocztowy);
                    }
                }
                else
                {
                    BledyPrzetwarzania.Add("Nie ma możliwości wyboru punktu valrelio nie ma ani id, ani nazwy i kodu pocztowego punktu");
                }
            }            
            return daneObj;
        }

        /// <summary>
        /// Expands each parcel entry into Liczba sub-shipments, each with its own guid, format,
        /// weight in grams and optional insurance and value. The settings decide where the format
        /// comes from: it is either computed from weight and dimensions against configured maxima,
        /// or parsed from the type text. A null or empty input returns an empty list without
        /// reading the settings.
        /// </summary>
        public List<SubValrovia2021KurierType> GetPodpaczkiValroviaKurier2021(List<OdczytaneParametryPaczki> parametryPaczki, SprawdzService sprawdz)
        {
            if (parametryPaczki == null || parametryPaczki.Any()==false)
                return new List<SubValrovia2021KurierType>();

            // Settings are requested once per call, before the loop, so all parcels of one order
            // use the same rules.
            var ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaValrovia>(UstawieniaValrovia.NAZWA_PLIKU);

            var daneObj = new List<SubValrovia2021KurierType>();
            // Declared outside the loops and used only as the out target; each successful check
            // writes it before it is read.
            FormatValrovia2021Type formatPaczki = default(FormatValrovia2021Type);
            for (int i = 0; i < parametryPaczki.Count; i++)
            {
                var paczka = parametryPaczki[i];
                // Makes Liczba copies of the same entry; a count of 0 or below contributes no
                // parcels.
                for (int j = 0; j < paczka.Liczba; j++)
                {
                    var paczkaObj = new SubValrovia2021KurierType();
                    paczkaObj.Paczka.guid = PocztaHelper.GetGuid();
                    if (ustawienia.WyznaczajFormatZMaksymalnychParametrow)
                    {
                        // A new size service is built for every expanded parcel from the same
                        // configured maxima.
                        var paczkaWyznaczenieFormatuService = new MaksymalneWymiaryValroviaService(ustawienia.MaksymalneParametry);
                        // Sprawdz returns whether the weight and three dimensions fit a format,
                        // and passes that format out.
                        var formatZParametrow = paczkaWyznaczenieFormatuService.Sprawdz(paczka.Waga, paczka.Dlugosc, paczka.Szerokosc, paczka.Wysokosc, out formatPaczki);
                        if (formatZParametrow)
                        {
                            paczkaObj.Paczka.Format = formatPaczki;
                        }
                        else
                        {
                            BledyPrzetwarzania.Add("Nie rozpoznano gabarytu paczki Valrovia 2.0 z wymiarów: " + paczka.GetWagaWymiary());
                            paczkaObj.Paczka.Format = FormatValrovia2021Type.XXL;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(paczka.Rodzaj))
                        {
                            FormatValrovia2021Type formatObjekt;
                            // Enum.TryParse matches member names case-sensitively and also accepts
                            // numeric text, so a number parses even when it names no defined
                            // member.
                            if (Enum.TryParse(paczka.Rodzaj, out formatObjekt))
                            {
                                paczkaObj.Paczka.Format = formatObjekt;
                            }
                            else
                            {
                                BledyPrzetwarzania.Add("Błąd konwersji typu paczki: " + paczka.Rodzaj);
                                // An unparsed or blank type falls back to XXL, so every parcel
                                // always ends up with a format.
                                paczkaObj.Paczka.Format = FormatValrovia2021Type.XXL;
                            }
                        }
                        else
                        {
                            paczkaObj.Paczka.Format = FormatValrovia2021Type.XXL;
                        }
                    }
                           
                    // Per-parcel reads use the entry index i, not the copy index j. All copies
                    // expanded from one entry therefore share the same insurance, value, caution
                    // and oversize values.
                    var paczkaUbezpieczenie = sprawdz.WezDecimal(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaUbezpieczenie, i);
                    if (paczkaUbezpieczenie > 0)
                    {

                        paczkaObj.Paczka.Ubezpieczenie = new UbezpieczenieType();
                        paczkaObj.Paczka.Ubezpieczenie.kwota = paczkaUbezpieczenie;
                        // Per-parcel insurance is created only for a positive amount and always
                        // with the STANDARD kind.
                        paczkaObj.Paczka.Ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;
                    }

                    // Whole grams, truncated, computed the same way as in GetMasa.
                    paczkaObj.Paczka.Masa = (int)(paczka.Waga * 1000);

                    var paczkaWartosc = sprawdz.WezDecimal(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaWartosc, i);
                    if (paczkaWartosc > 0)
                    {
                        // Value in hundredths, truncated; it is left unset when not positive.
                        paczkaObj.Paczka.Wartosc = (int)(paczkaWartosc * 100);
                    }
                    paczkaObj.Paczka.Ostroznie = sprawdz.WezBool(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaOstroznie, i);
                    paczkaObj.Paczka.PonadGabaryt = sprawdz.WezBool(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaPonadgabaryt, i);

                    daneObj.Add(paczkaObj);
                }
            }

            return daneObj;
        }

        /// <summary>
        /// Builds a business parcel. The address, cash on delivery, insurance, declared value and
        /// description come from the source and from fields. Size and weight come from the first
        /// expanded parcel, further parcels go into Items, and an optional pickup point also goes
        /// into Items. Unlike the relatedToAllegro builders, this one does not replace the
        /// recipient address with the point's data.
        /// </summary>
        private PrzesylkaBiznesowaType DoPrzesylkaBiznesowaType(OdczytaneParametryStaleZeZrodla parametry, KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            var daneObj = new PrzesylkaBiznesowaType();
            var sprawdz = GetSprawdz(konto, metoda);

            daneObj.guid = PocztaHelper.GetGuid();
            daneObj.adres = _adresPocztyKonwerter.Get(parametry.Odbiorca);
            daneObj.pobranie = GetPobranieType(parametry.Parametry, konto);
            // GetUbezpieczenieType returns null for a zero amount, so insurance is omitted then.
            daneObj.ubezpieczenie = GetUbezpieczenieType(parametry.Parametry);
            var wartoscDecimal = sprawdz.WezDecimal(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaWartosc, 0);
            // Always set, to 0 when the field yields 0; 10.5 becomes 1050.
            daneObj.wartosc = (int)(wartoscDecimal * 100);
            daneObj.nadawca = null;
            daneObj.opis = parametry.Parametry.OpisZawartosci;

            // Each entry is expanded by Liczba, so a single entry with Liczba 2 already makes this
            // a multi-parcel shipment.
            var paczki = GetPodpaczkiPrzesylkaBiznesowa(parametry.Paczki);
            if (paczki != null && paczki.Any() == false)
            {
                BledyPrzetwarzania.Add("Nie odczytano żadnych paczek dla dokumentu: " + parametry.Parametry.NumerObiektu);
            }
            else
            {
                // The first expanded parcel provides the main weight, its specified flag and the
                // size.
                daneObj.masa = paczki[0].masa;
                daneObj.masaSpecified = paczki[0].masaSpecified;
                daneObj.gabaryt = paczki[0].gabaryt;
            }
          
            var placowkaOdbioruId = sprawdz.WezInt(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruId, 0);
            var placowkaOdbioruNazwa = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruNazwa);
            var placowkaOdbioruKodPocztowy = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruKodPocztowy);
            var placowkaOdbioruMiasto = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruMiasto);
            var placowkaOdbioruUlica = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruUlica);

            // Multi-parcel and pickup-point options are reported as conflicting, but processing
            // does not stop; both are still handled below.
            if (paczki.Count > 1)
            {
                if (placowkaOdbioruId > 0 || string.IsNullOrWhiteSpace(placowkaOdbioruNazwa) == false)
                {
                    BledyPrzetwarzania.Add("Dla przesyłki Valrovia kurier 48 można przygotować albo przesyłkę wielopaczkową, albo z odbiorem w punkcie");
                }
            }            

            if (placowkaOdbioruId > 0 || !string.IsNullOrWhiteSpace(placowkaOdbioruNazwa))
            {
                if (placowkaOdbioruId > 0)
                {
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruId);
                    if (placowka != null)
                    {
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                    }
                    else
                    {
                        BledyPrzetwarzania.Add($"Na liście punktów odbioru Poczty Polskiej nie ma placówki o id: {placowkaOdbioruId}");
                    }
                }
                else if (!string.IsNullOrWhiteSpace(placowkaOdbioruNazwa) && !string.IsNullOrWhiteSpace(placowkaOdbioruKodPocztowy))
                {
                    var idPunktu = placowkaOdbioruNazwa + Environment.NewLine + placowkaOdbioruUlica + Environment.NewLine + placowkaOdbioruKodPocztowy + " " + placowkaOdbioruMiasto;
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruNazwa, placowkaOdbioruKodPocztowy, placowkaOdbioruUlica, idPunktu);
                    if (placowka != null)
                    {
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                    }
                    else
                    {
                        BledyPrzetwarzania.Add("Na liście punktów odbioru Poczty Polskiej nie ma placówki o nazwie: " + placowkaOdbioruNazwa + " i kodzie pocztowym: " + placowkaOdbioruKodPocztowy);
                    }
                }
                else
                {
                    BledyPrzetwarzania.Add("Nie ma możliwości wyboru punktu valrelio nie ma ani id, ani nazwy i kodu pocztowego punktu");
                }
            }

            // For a multi-parcel shipment, Items is replaced by the parcels after the first, so a
            // point placed in Items above does not remain. For example, three parcels give an
            // Items array holding parcels 1 and 2.
            if (paczki.Count > 1)
            {
                List<object> dodatkowePaczki = new List<object>();
                for (int i = 1; i < paczki.Count; i++)
                {
                    dodatkowePaczki.Add(paczki[i]);
                }
                daneObj.Items = dodatkowePaczki.ToArray();
            }

            return daneObj;
        }

        /// <summary>
        /// Builds the courier service shipment. opis comes from a carrier field, while zawartosc
        /// prefers the source description and falls back to a field. The delivery term, declared
        /// value and pickup point also come from fields, and parcels carry only weights here.
        /// </summary>
        private UslugaKurierskaType DoUslugaKurierskaType(OdczytaneParametryStaleZeZrodla parametry, KontoPocztyPolskiej konto, MetodaEksportuEnum metoda)
        {
            var daneObj = new UslugaKurierskaType();
            var sprawdz = GetSprawdz(konto, metoda);
            daneObj.guid = Guid.NewGuid().ToString("N");
            daneObj.adres = _adresPocztyKonwerter.Get(parametry.Odbiorca);
            daneObj.pobranie = GetPobranieType(parametry.Parametry, konto);
            // GetUbezpieczenieType is used here, so a zero amount leaves insurance null, unlike
            // the relatedToAllegro builders.
            daneObj.ubezpieczenie = GetUbezpieczenieType(parametry.Parametry);
            daneObj.nadawca = null;
            daneObj.opis = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaOpis);
            // A blank or whitespace-only source description counts as missing, and the field value
            // is used instead.
            daneObj.zawartosc = !string.IsNullOrWhiteSpace(parametry.Parametry.OpisZawartosci) ? parametry.Parametry.OpisZawartosci : sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaZawartosc);
            var wartoscDecimal = sprawdz.WezDecimal(IdPolaPrzewoznika.PocztaValroviaWartosc, 0);
            daneObj.wartosc = (int)(wartoscDecimal * 100);
            daneObj.termin = sprawdz.WezEnum<TerminKurierskaType>(IdPolaPrzewoznika.PocztaValroviaRodzaj, 0);

            var paczki = GetPodpaczkiUslugaKurierska(parametry.Paczki);
            // Only the first parcel's weight is copied. An empty parcel list, or entries whose
            // Liczba are all 0, make paczki[0] throw ArgumentOutOfRangeException.
            daneObj.masa = paczki[0].masa;
            daneObj.masaSpecified = paczki[0].masaSpecified;
            var placowkaOdbioruId = sprawdz.WezInt(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruId, 0);
            var placowkaOdbioruNazwa = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruNazwa);
            var placowkaOdbioruKodPocztowy = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruKodPocztowy);
            var placowkaOdbioruMiasto = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruMiasto);
            var placowkaOdbioruUlica = sprawdz.GetTekst(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruUlica);

            // The conflict between multi-parcel and pickup point is only recorded; both are still
            // processed.
            if (paczki.Count > 1)
            {
                if (placowkaOdbioruId > 0 || string.IsNullOrWhiteSpace(placowkaOdbioruNazwa) == false)
                {
                    BledyPrzetwarzania.Add("Dla przesyłki Valrovia kurier 24 można przygotować albo przesyłkę wielopaczkową, albo z odbiorem w punkcie");
                }
            }

            if (placowkaOdbioruId > 0 || !string.IsNullOrWhiteSpace(placowkaOdbioruNazwa))
            {
                if (placowkaOdbioruId > 0)
                {
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruId);
                    if (placowka != null)
                    {
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                    }
                    else
                    {
                        BledyPrzetwarzania.Add($"Na liście punktów odbioru Poczty Polskiej nie ma placówki o id: {placowkaOdbioruId}");
                    }
                }
                else if (!string.IsNullOrWhiteSpace(placowkaOdbioruNazwa) && !string.IsNullOrWhiteSpace(placowkaOdbioruKodPocztowy))
                {
                    var idPunktu = placowkaOdbioruNazwa + Environment.NewLine + placowkaOdbioruUlica + Environment.NewLine + placowkaOdbioruKodPocztowy + " " + placowkaOdbioruMiasto;
                    var placowka = _wyszukiwarkaPlacowekOdbioru.WybierzPlacowke(placowkaOdbioruNazwa, placowkaOdbioruKodPocztowy, placowkaOdbioruUlica, idPunktu);
                    if (placowka != null)
                    {
                        daneObj.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
                    }
                    else
                    {
                        BledyPrzetwarzania.Add("Na liście punktów odbioru Poczty Polskiej nie ma placówki o nazwie: " + placowkaOdbioruNazwa + " i kodzie pocztowym: " + placowkaOdbioruKodPocztowy);
                    }
                }
                else
                {
                    BledyPrzetwarzania.Add("Nie ma możliwości wyboru punktu valrelio nie ma ani id, ani nazwy i kodu pocztowego punktu");
                }
            }

            // Parcels after the first replace Items, overwriting a pickup point set above.
            if (paczki.Count > 1)
            {
                var zmiennaWymagajacaPrzepisania = new List<object>();
                for (int i = 1; i < paczki.Count; i++)
                {
                    zmiennaWymagajacaPrzepisania.Add(paczki[i]);
                }
                daneObj.Items = zmiennaWymagajacaPrzepisania.ToArray();
            }

            return daneObj;
        }

        /// <summary>
        /// Expands entries by Liczba into sub-services that carry only a weight in grams and its
        /// specified flag. A null or empty input gives an empty list.
        /// </summary>
        private List<SubUslugaKurierskaType> GetPodpaczkiUslugaKurierska(List<OdczytaneParametryPaczki> parametry)
        {
            var lista = new List<SubUslugaKurierskaType>();
            if (parametry != null && parametry.Any())
            {
                foreach (var paczka in parametry)
                {
                    for (int i = 0; i < paczka.Liczba; i++)
                    {
                        var subUslugaObj = new SubUslugaKurierskaType();
                        subUslugaObj.masa = (int)(paczka.Waga * 1000);
                        // The weight is marked as specified only when at least one gram remains
                        // after truncation.
                        subUslugaObj.masaSpecified = subUslugaObj.masa > 0;
                        lista.Add(subUslugaObj);
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Expands entries by Liczba, as the Valrovia 2021 helper does, but an unparsed type leaves
        /// the size at the enum default instead of falling back to XXL.
        /// </summary>
        public List<SubPrzesylkaBiznesowaType> GetPodpaczkiPrzesylkaBiznesowa(List<OdczytaneParametryPaczki> parametry)
        {
            // Settings come from the UstawieniaBiznesowa file, requested once per call and only
            // for non-empty input; each sub-parcel also gets its own guid from
            // PocztaHelper.GetGuid.
            var lista = new List<SubPrzesylkaBiznesowaType>();
            if (parametry == null || parametry.Any() == false) return lista;
            var ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaBiznesowa>(UstawieniaBiznesowa.NAZWA_PLIKU);
            GabarytBiznesowaType gabaryt = default(GabarytBiznesowaType);

            foreach (var paczka in parametry)
            {
                for (int i = 0; i < paczka.Liczba; i++)
                {
                    var subUslugaObj = new SubPrzesylkaBiznesowaType();
                    subUslugaObj.guid = PocztaHelper.GetGuid();                    

                    if (ustawienia.WyznaczajFormatZMaksymalnychParametrow)
                    {
                        var wyznaczanieFormatu = new MaksymalneWymiaryBiznesowaService(ustawienia.MaksymalneParametry);
                        // Sprawdz reports whether the weight and dimensions fit a configured size
                        // and passes that size out. The variable is shared across iterations but
                        // written before each use.
                        var PocztaWyznaczonaWielkoscPaczki = wyznaczanieFormatu.Sprawdz(paczka.Waga, paczka.Dlugosc, paczka.Szerokosc, paczka.Wysokosc, out gabaryt);
                        if (PocztaWyznaczonaWielkoscPaczki)
                        {
                            subUslugaObj.gabaryt = gabaryt;
                        }
                        else
                        {
                            BledyPrzetwarzania.Add("Nie rozpoznano gabarytu paczki Valrovia 48 z wymiarów: " + paczka.GetWagaWymiary());
                            // When the dimensions fit no configured size, the parcel is sent as
                            // XXL and an error is recorded.
                            subUslugaObj.gabaryt = GabarytBiznesowaType.XXL;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(paczka.Rodzaj))
                        {
                            GabarytBiznesowaType rodzaj;
                            if (Enum.TryParse(paczka.Rodzaj, out rodzaj))
                            {
                                subUslugaObj.gabaryt = rodzaj;
                            }
                            else
                            {
                                BledyPrzetwarzania.Add("Nie rozpoznano gabarytu przesyłki kurierskiej 48: " + paczka.Rodzaj);
                            }
                        }
                        else
                        {
                            // A blank type text means XXL, without any error.
                            subUslugaObj.gabaryt = GabarytBiznesowaType.XXL;
                        }
                    }

                    subUslugaObj.masa = (int)(paczka.Waga * 1000);
                    // Specified only when at least 1 gram remains after truncation.
                    subUslugaObj.masaSpecified = subUslugaObj.masa > 0;

                    lista.Add(subUslugaObj);
                }
            }


            return lista;
        }

        /// <summary>
        /// Returns null only for an amount of exactly zero. Any other amount, including a negative
        /// one, yields STANDARD insurance with that amount.
        /// </summary>
        private UbezpieczenieType GetUbezpieczenieType(OdczytaneParametrowZeZrodla parametry)
        {
            if (parametry.KwotaUbezpieczenia == 0m) return null;

            return new UbezpieczenieType
            {
                kwota = parametry.KwotaUbezpieczenia,
                rodzaj = RodzajUbezpieczeniaType.STANDARD,
            };
        }

        /// <summary>
        /// Cash on delivery is created only for a positive amount, in hundredths and truncated:
        /// 99.999 gives 9999. The account number is the source one with outer whitespace trimmed
        /// and inner spaces removed, so " 12 3456 " gives 123456. When the source number is blank,
        /// the account's own number is used. NumerObiektu goes into tytulem, and the collection way
        /// is always RACHUNEK_BANKOWY.
        /// </summary>
        private PobranieType GetPobranieType(OdczytaneParametrowZeZrodla parametry, KontoPocztyPolskiej konto)
        {
            if (parametry.KwotaPobrania > 0m)
            {
                return new PobranieType
                {
                    kwotaPobrania = (int)(parametry.KwotaPobrania * 100),
                    nrb = !string.IsNullOrWhiteSpace(parametry.NumerKontaBankowego) ? parametry.NumerKontaBankowego.Trim().Replace(" ", "") : konto.NumerRachunkuBankowego,
                    tytulem = parametry.NumerObiektu,
                    sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY,
                };
            }
            // A zero or negative amount yields null, which leaves the shipment's pobranie field
            // unset.
            return null;
        }
    }
}
