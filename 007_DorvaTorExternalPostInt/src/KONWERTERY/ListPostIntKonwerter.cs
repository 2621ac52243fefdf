/*
 * Maps the internal PostInt shipping list onto the CreateParcelRequest shape sent to the carrier
 * service. Konwertuj copies the sender, receiver, parcel and cash-on-delivery fields one to one.
 * It hands each enum to a switch-based helper that turns the internal value into the external enum
 * or string. Item rows go through KonwertujPozycje and KonwertujPojedynczaPozycje, and
 * GetPelnyAdres joins each party's address parts into one full-address text. Every helper is
 * static and keeps no state, and any enum value without a case throws InvalidOperationException,
 * so one unmapped value aborts the whole conversion.
 */
using DorvaTor.External.PostInt.MODEL;
using DorvaTor.External.PostInt.MODEL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.PostInt.KONWERTERY
{
    static class ListPostIntKonwerter
    {
        /// <summary>
        /// Precondition: list, list.Nadawca, list.Odbiorca and both Adres objects must be non-null,
        /// because their members are read directly without checks. The helpers run in initializer
        /// order, so an unmapped MetodaEksportu throws before the delivery type, receiver type,
        /// return route and delivery time are checked.
        /// </summary>
        internal static CreateParcelRequest Konwertuj(ListPostInt list)
        {
            // Only the sender gets a country code. Each party's raw address parts are copied next
            // to a joined full-address string. EveningDelivery is sent as text: the mapped enum
            // value passed through GetOpis.
            return new CreateParcelRequest()
            {
                OrderNumber = list.NumerZamowienia,
                ParcelNumber = list.NumerPaczkiKlienta,
                Sender = list.Nadawca.Nazwa,
                SenderRef = list.Nadawca.NumerReferencyjny,
                SenderCountry = list.Nadawca.Adres.KodKraju,
                SenderAreaId = list.Nadawca.Adres.ObszarId,
                SenderArea = list.Nadawca.Adres.Obszar,
                SenderDistrict = list.Nadawca.Adres.Dystrykt,
                SenderCityId = list.Nadawca.Adres.MiastoId,
                SenderCity = list.Nadawca.Adres.Miasto,
                SenderStreetId = list.Nadawca.Adres.UlicaId,
                SenderStreet = list.Nadawca.Adres.Ulica,
                SenderStreetType = list.Nadawca.Adres.TypUlicy,
                SenderHouse = list.Nadawca.Adres.NumerDomu,
                SenderFlat = list.Nadawca.Adres.NumerLokalu,
                SenderZip = list.Nadawca.Adres.KodPocztowy,
                SenderPhone = list.Nadawca.Telefon,
                SenderEMail = list.Nadawca.Email,
                SenderBranchId = list.Nadawca.Adres.OoddzialId,
                SenderBranch = list.Nadawca.Adres.Oddzial,
                SenderBranchNumber = list.Nadawca.Adres.OddzialNumer,
                SenderAddressNameFull = GetPelnyAdres(list.Nadawca.Adres),
                CourierServiceId = GetPrzewoznik(list.MetodaEksportu),
                SendType = KonwertujTypDostawy(list.TypDostawy),
                Receiver = list.Odbiorca.Nazwa,
                ReceiverBranchId = list.Odbiorca.Adres.OoddzialId,
                ReceiverBranch = list.Odbiorca.Adres.Oddzial,
                ReceiverBranchNumber = list.Odbiorca.Adres.OddzialNumer,
                ReceiverZip = list.Odbiorca.Adres.KodPocztowy,
                ReceiverAreaId = list.Odbiorca.Adres.ObszarId,
                ReceiverArea = list.Odbiorca.Adres.Obszar,
                ReceiverDistrict = list.Odbiorca.Adres.Dystrykt,
                ReceiverCityId = list.Odbiorca.Adres.MiastoId,
                ReceiverCity = list.Odbiorca.Adres.Miasto,
                ReceiverStreetId = list.Odbiorca.Adres.UlicaId,
                ReceiverStreet = list.Odbiorca.Adres.Ulica,
                ReceiverStreetType = list.Odbiorca.Adres.TypUlicy,
                ReceiverHouse = list.Odbiorca.Adres.NumerDomu,
                ReceiverFlat = list.Odbiorca.Adres.NumerLokalu,
                ReceiverAddressNameFull = GetPelnyAdres(list.Odbiorca.Adres),
                ReceiverPhone = list.Odbiorca.Telefon,
                ReceiverEMail = list.Odbiorca.Email,
                ReceiveType = KonwertujTypOdbiorcy(list.Odbiorca.Typ),
                Notes = list.Uwagi,
                Weight = list.Waga,
                Seats = list.Miejsc,
                Value = list.Wartosc,
                ValueCurrency = list.WartoscWaluta,
                COD = list.KwotaPobrania,
                CODCurrency = list.WalutaPobrania,
                ReturnRoute = KonwertujZwrot(list.TypZwrotu),
                EveningDelivery = KonwertujDoreczenie(list.RodzajDoreczenia).GetOpis(),
                Contents = KonwertujPozycje(list.Pozycje)
            };
        }

        /// <summary>
        /// Builds one ParcelContent per item, in list order. A null item gives a null entry instead
        /// of being dropped, so the array length always equals the input count. Example: three
        /// items with the second null give [content, null, content].
        /// </summary>
        private static ParcelContent[] KonwertujPozycje(List<PozycjaPostInt> pozycje)
        {
            List<ParcelContent> contents = new List<ParcelContent>();
            foreach(PozycjaPostInt p in pozycje)
            {
                ParcelContent content = KonwertujPojedynczaPozycje(p);
                contents.Add(content);
            }
            return contents.ToArray();
        }

        /// <summary>
        /// Returns null for a null item; otherwise copies quantity, name, brand, notes, value with
        /// currency and weight field by field.
        /// </summary>
        private static ParcelContent KonwertujPojedynczaPozycje(PozycjaPostInt pozycja)
        {
            if (pozycja == null)
                return null;
            return new ParcelContent()
            {
                Quantity = pozycja.Liczba,
                Item = pozycja.Nazwa,
                Brand = pozycja.Marka,
                Notes = pozycja.Uwagi,
                Value = pozycja.Wartosc,
                ValueCurrency = pozycja.WartoscWaluta,
                Weight = pozycja.Waga
            };
        }

        /// <summary>
        /// Maps the delivery-time preference case by case. Any value without a case throws. The
        /// caller turns the result into text with GetOpis.
        /// </summary>
        private static EveningDelivery KonwertujDoreczenie(RodzajDoreczeniaPostInt typ)
        {
            switch (typ)
            {
                case RodzajDoreczeniaPostInt.BezWyznaczenia:
                    return EveningDelivery.WithoutPreference;
                case RodzajDoreczeniaPostInt.WDzien:
                    return EveningDelivery.DailyDelivery;
                case RodzajDoreczeniaPostInt.Wieczorem:
                    return EveningDelivery.EveningDelivery;
                default:
                    throw new InvalidOperationException($"Brak mechanizmu konwersji sposobu doręczenia: {typ}");
            }
        }

        /// <summary>
        /// Returns the external enum's member name as text, so ReImport becomes "Reimport" and
        /// Wewnetrzny becomes "Internal". Brak gives an empty string instead of a name.
        /// </summary>
        private static string KonwertujZwrot(TypZwrotuPostInt typ)
        {
            switch (typ)
            {
                case TypZwrotuPostInt.ReImport:
                    return ReturnRoute.Reimport.ToString();
                case TypZwrotuPostInt.Wewnetrzny:
                    return ReturnRoute.Internal.ToString();
                case TypZwrotuPostInt.Brak:
                    return string.Empty;
                default:
                    throw new InvalidOperationException($"Brak mechanizmu konwersji typu zwrotu: {typ}");
            }
        }

        /// <summary>
        /// Matches by meaning, not by numeric value: each internal receiver type picks its external
        /// counterpart, and an unknown value throws instead of passing through a cast.
        /// </summary>
        private static ReceiveType KonwertujTypOdbiorcy(TypOdbiorcyPostInt typ)
        {
            switch (typ)
            {
                case TypOdbiorcyPostInt.Adres:
                    return ReceiveType.Adres;
                case TypOdbiorcyPostInt.Magazyn:
                    return ReceiveType.Warehouse;
                case TypOdbiorcyPostInt.MagazynMnpo:
                    return ReceiveType.MmpOwarehouse;
                default:
                    throw new InvalidOperationException($"Brak mechanizmu konwersji typu odbiorcy: {typ}");
            }
        }
        /// <summary>
        /// Mapping case by case keeps the result independent of the numeric order of either enum;
        /// an unknown delivery type throws.
        /// </summary>
        private static SendType KonwertujTypDostawy(TypDostawyPostInt typ)
        {
            switch (typ)
            {
                case TypDostawyPostInt.NaAdres:
                    return SendType.Adres;
                case TypDostawyPostInt.Magazyn:
                    return SendType.Warehouse;
                case TypDostawyPostInt.Oddzial:
                    return SendType.Branch;
                default:
                    throw new InvalidOperationException($"Brak mechanizmu konwersji typu dostawy: {typ}");
            }
        }

        /// <summary>
        /// Picks the CurierId member for the export method and returns the text GetOpis gives for
        /// it. Only the six PostInt methods listed have a case; any other MetodaEksportuEnum value
        /// throws.
        /// </summary>
        private static string GetPrzewoznik(MetodaEksportuEnum metoda)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.PostIntAutomatic:
                    return CurierId.Automatic.GetOpis();
                case MetodaEksportuEnum.PostIntNovaPoczta:
                    return CurierId.NovaPoshta.GetOpis();
                case MetodaEksportuEnum.PostIntUkrposhta:
                    return CurierId.Ukrposhta.GetOpis();
                case MetodaEksportuEnum.PostIntInPost:
                    return CurierId.InPost.GetOpis();
                case MetodaEksportuEnum.PostIntJustIn:
                    return CurierId.JustIn.GetOpis();
                case MetodaEksportuEnum.PostIntSat:
                    return CurierId.SAT.GetOpis();
                default:
                    throw new InvalidOperationException($"Brak mechanizmu konwersji metody {metoda} na id kuriera PostInt");
            }
        }
        /// <summary>
        /// Collects, in fixed order, postal code, area, district, city, street, house and flat,
        /// skipping each part that is null, empty or whitespace. It passes them to
        /// Laczenie.ZlaczStringi with the separator ", ". Country, street type and branch are left
        /// out. Example: code "01001", blank area and district, city "Lviv", street "Shevchenka",
        /// house "5" and no flat collect four parts.
        /// </summary>
        private static string GetPelnyAdres(AdresPostInt adres)
        {
            List<string> czesci = new List<string>();
            if (!String.IsNullOrWhiteSpace(adres.KodPocztowy))
                czesci.Add(adres.KodPocztowy);
            if (!String.IsNullOrWhiteSpace(adres.Obszar))
                czesci.Add(adres.Obszar);
            if (!String.IsNullOrWhiteSpace(adres.Dystrykt))
                czesci.Add(adres.Dystrykt);
            if (!String.IsNullOrWhiteSpace(adres.Miasto))
                czesci.Add(adres.Miasto);
            if (!String.IsNullOrWhiteSpace(adres.Ulica))
                czesci.Add(adres.Ulica);
            if (!String.IsNullOrWhiteSpace(adres.NumerDomu))
                czesci.Add(adres.NumerDomu);
            if (!String.IsNullOrWhiteSpace(adres.NumerLokalu))
                czesci.Add(adres.NumerLokalu);
            return Laczenie.ZlaczStringi(czesci, ", ");
        }
    }
}
