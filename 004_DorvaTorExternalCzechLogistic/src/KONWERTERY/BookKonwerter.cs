/*
 * Maps between the carrier's book JSON models and the shared model types, in both directions.
 * Outgoing requests are built from NowyZbior and EdytowaneDaneZbioru. Incoming books are parsed
 * into ZbiorInfo, and a full book also has its parcels converted one by one through KonwerujPaczki
 * and KonwerujPaczke.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace DorvaTor.External.CzechLogistic.KONWERTERY
{
    public class BookKonwerter
    {
        public static MODEL.CreateBookRequest CreateRequest(NowyZbior nowy)
        {
            // countryCode is the enum member name of Kraj, which is the same text Enum.Parse
            // expects when a book comes back.
            return new MODEL.CreateBookRequest
            {
                countryCode = nowy.Kraj.ToString(),
                comments = nowy.Komentarz,
                postingDate = nowy.DataNadania.ToString("yyy-MM-dd", CultureInfo.InvariantCulture)
            };
        }

        public static List<ZbiorInfo> Konwertuj(List<MODEL.BookInfoRaw> books)
        {
            // Null and empty input both yield an empty list, never null. A null entry inside the
            // list becomes a null item.
            if (books == null || !books.Any())
                return new List<ZbiorInfo>();
            List<ZbiorInfo> zbiory = new List<ZbiorInfo>();
            foreach (var book in books)
            {
                ZbiorInfo zbior = Konwertuj(book);
                zbiory.Add(zbior);
            }
            
            return zbiory;
        }

        public static ZbiorInfo Konwertuj(MODEL.BookInfoRaw book)
        {
            if (book == null)
                return null;
            // Enum.Parse throws when countryCode is null or is not a KrajCzechLogistic member name
            // or number. ParseExact throws FormatException unless postingDate is exactly year,
            // month and day with dashes. For isOpen only the value 1 counts as open; 0 and any
            // other number give false.
            return new ZbiorInfo
            {
                Numer = book.nr,
                Komentarz = book.comments,
                Kraj = (KrajCzechLogistic)Enum.Parse(typeof(KrajCzechLogistic), book.countryCode),
                DataNadania = DateTime.ParseExact(book.postingDate, "yyyy-MM-dd", CultureInfo.InvariantCulture),
                CzyOtwarty = book.isOpen  ==1
            };
        }

        public static ZbiorCzechLogisticZPaczkami Konwertuj(MODEL.BookFullInfo book)
        {
            if (book == null)
                return null;
            ZbiorCzechLogisticZPaczkami pelenZbior = new ZbiorCzechLogisticZPaczkami();
            pelenZbior.DaneZbioru = new ZbiorInfo
            {
                Numer = book.nr,
                Komentarz = book.comments,
                Kraj = (KrajCzechLogistic)Enum.Parse(typeof(KrajCzechLogistic), book.countryCode),
                DataNadania = DateTime.ParseExact(book.postingDate, "yyyy-MM-dd", CultureInfo.InvariantCulture),
                CzyOtwarty = book.isOpen == 1
            };
            // A null or empty parcels array gives an empty Paczki list.
            pelenZbior.Paczki = KonwerujPaczki(book.parcels);
            
            return pelenZbior;
        }

        private static List<ListCzechLogisitcInfo> KonwerujPaczki(MODEL.ParcelInfo[] parcels)
        {
            if (parcels == null || parcels.Length == 0)
                return new List<ListCzechLogisitcInfo>();
            List<ListCzechLogisitcInfo> paczki = new List<ListCzechLogisitcInfo>();
            foreach (MODEL.ParcelInfo parcel in parcels)
            {
                ListCzechLogisitcInfo paczka = KonwerujPaczke(parcel);
                paczki.Add(paczka);
            }
            return paczki;
        }

        private static ListCzechLogisitcInfo KonwerujPaczke(MODEL.ParcelInfo parcel)
        {
            if(parcel == null)
                return null;

            // The tracking number fills both Numer and NumerTrackingu; externalNr and internalNr
            // are not carried over.
            return new ListCzechLogisitcInfo 
            {
                Numer = parcel.trackingNr,
                NumerTrackingu = parcel.trackingNr,
                LinkTrackingu = parcel.trackingLink,
                Kurier = parcel.carrier,
                KodKuriera = parcel.carrierCode
            };
        }

        public static MODEL.EditBookRequest CreateEditRequest(EdytowaneDaneZbioru edytowany)
        {
            // Only the comment and posting date are sent; the country is not part of the edit
            // request.
            return new MODEL.EditBookRequest
            {
                comments = edytowany.Komentarz,
                postingDate = edytowany.DataNadania.ToString("yyy-MM-dd", CultureInfo.InvariantCulture),
            };
        }
    }
}
