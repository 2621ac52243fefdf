/*
 * Builds the Czech Logistic Parcel request model from the internal ListCzechLogistic shipment.
 * Konwertuj copies the shipment fields one to one. It picks the carrier code and parcel type in
 * one of two ways. For the generic CzechLogistic export method it takes both from the shipment's
 * validated SposobDostawy. For carrier-specific export methods it maps the method through
 * WyznaczPrzewoznika and the package type through WyznaczTyp, and both helpers throw
 * InvalidOperationException for any value they do not list.
 */
using ENUMS = DorvaTor.External.CzechLogistic.MODEL.ENUMS;
using ListCzechLogisticUslugodawcy = DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ListCzechLogistic;
using MODELCzechLogistic = DorvaTor.External.CzechLogistic.MODEL;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;

namespace DorvaTor.External.CzechLogistic.KONWERTERY
{
    internal class ListCzechLogisticKonwerter
    {
        /// <summary>
        /// Precondition: list and list.Odbiorca must be non-null, because their members are read
        /// without checks; a null Odbiorca ends in a NullReferenceException after the carrier
        /// fields are already set.
        /// </summary>
        public static MODELCzechLogistic.Parcel Konwertuj(ListCzechLogisticUslugodawcy list)
        {
            MODELCzechLogistic.Parcel result = new MODELCzechLogistic.Parcel();

            result.bookNr = list.NumerZbioru;

            // The generic CzechLogistic method carries its carrier code and type as ready strings
            // in SposobDostawy, so the enum mappings in the else branch are skipped.
            if (list.MetodaEksportu == DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogistic)
            {
                if (list.SposobDostawy == null) { throw new Exception($"Brak obiektu ze sposobem dostawy (null)"); }
                // CzyBledy returns its validation messages through the out parameter, and they are
                // joined with ", " into one exception so every problem is reported at once.
                if (list.SposobDostawy.CzyBledy(out var komunikaty)) { throw new Exception($"Nieprawidłowy sposób dostawy: {komunikaty.ZlaczStringi(", ")}"); }

                result.carrierCode = list.SposobDostawy.Kod;
                result.type = list.SposobDostawy.Typ;
            }
            else
            {
                // The carrier follows from the export method, for example CzechLogisticGls gives
                // carrierCodeEnum.gls, and GetOpisAlboWartosc turns it into the string that is
                // sent.
                result.carrierCode = WyznaczPrzewoznika(list.MetodaEksportu).GetOpisAlboWartosc();
                // Enum ToString yields the member name, so Koperta maps to letter and is sent as
                // "letter".
                result.type = WyznaczTyp(list.TypPaczki).ToString();
            }

            result.quantity = list.LiczbaPaczek;

            result.weight = list.Waga;

            result.cod = list.KwotaPobrania;

            result.insurance = list.KwotaUbezpieczenia;

            result.reference = list.NumerReferencyjny;

            result.docWz = list.DokumentWz;

            result.externalNr = list.NumerZewnetrzny;

            result.pointId = list.IdPunktuNadania;

            result.officeId = list.IdBiuraOdbioru;

            // Only the GeisPoint id gets a default: a null becomes an empty string, while every
            // other field, nulls included, is copied as it is.
            result.geispontId = list.IdPunktuGeis ?? string.Empty;

            result.recipientName = list.Odbiorca.Nazwa;

            result.recipientCity = list.Odbiorca.Miasto;

            result.recipientRegion = list.Odbiorca.Region;

            result.recipientPostCode = list.Odbiorca.KodPocztowy;

            result.recipientStreet = list.Odbiorca.Ulica;

            result.recipientAddressNr = list.Odbiorca.NumerDomu;

            result.recipientEmail = list.Odbiorca.Email;

            result.recipientTel = list.Odbiorca.Telefon;

            return result;
        }

        private static ENUMS.ParcelTypeEnum WyznaczTyp(TypPaczkiCzechLogistic typ)
        {
            switch (typ)
            {
                case TypPaczkiCzechLogistic.Balikdobalikovny: return ENUMS.ParcelTypeEnum.balikdobalikovny;
                case TypPaczkiCzechLogistic.Baliknapostu: return ENUMS.ParcelTypeEnum.baliknapostu;
                case TypPaczkiCzechLogistic.Geispoint: return ENUMS.ParcelTypeEnum.geispoint;
                case TypPaczkiCzechLogistic.Koperta: return ENUMS.ParcelTypeEnum.letter;
                case TypPaczkiCzechLogistic.Office: return ENUMS.ParcelTypeEnum.office;
                case TypPaczkiCzechLogistic.Paczka: return ENUMS.ParcelTypeEnum.parcel;
                case TypPaczkiCzechLogistic.Paleta: return ENUMS.ParcelTypeEnum.pallet;
                case TypPaczkiCzechLogistic.Point: return ENUMS.ParcelTypeEnum.point;
                case TypPaczkiCzechLogistic.PolPaleta: return ENUMS.ParcelTypeEnum.halfpalle0t;
                // Any value not listed above stops the whole conversion.
                default: throw new InvalidOperationException($"Brak mechanizmu wyznaczenia typu paczki Czech Logistic dla typu: {typ}");
            }
        }

        private static ENUMS.carrierCodeEnum WyznaczPrzewoznika(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            switch (metoda)
            {
                case DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogistic123Kurier: return ENUMS.carrierCodeEnum.Kurier123;
                case DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticCp: return ENUMS.carrierCodeEnum.CP;
                // The DPD export method maps to dpdro, not to the plain dpd member.
                case DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPD: return ENUMS.carrierCodeEnum.dpdro;
                case DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticGeis: return ENUMS.carrierCodeEnum.geis;
                case DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticGls: return ENUMS.carrierCodeEnum.gls;
                case DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticFofr: return ENUMS.carrierCodeEnum.fofr;
                case DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.CzechLogisticSp: return ENUMS.carrierCodeEnum.SP;
                default: throw new InvalidOperationException($"Brak mechanizmu wyznaczania kodu przewoźnika Czech Logistic dla metody eksportu: {metoda}");
            }
        }
    }
}
