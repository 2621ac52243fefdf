/*
 * Converts a PATRON_SERVICE shipment record (ListPatron) into the API ShipmentRequest that is sent
 * to the carrier service. Konwertuj is the single entry point. It fills the request field by field
 * and hands the additional-service flags, cash-on-delivery, parcels, sender and recipient to
 * private helpers. The conversion is all-or-nothing: an unsupported label format or parcel kind
 * throws, and then no request is returned. The sender and recipient helpers also trim string
 * fields of the passed location records in place, so the call changes the caller's ListPatron.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.External.PatronService
{
    public static class ListPatronKonwerter
    {
        /// <summary>
        /// Requires list and its Uslugi, Paczki, Nadawca and Odbiorca to be non-null, because the
        /// helpers dereference each of them without a check. Most fields are copied one-to-one;
        /// only label format, COD and service id are translated below.
        /// </summary>
        public static DorvaTor.External.PatronService.API.ShipmentRequest Konwertuj(
          DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ListPatron list)
        {
            var shipmentRequest = new DorvaTor.External.PatronService.API.ShipmentRequest();
            shipmentRequest.AdditionalServices = ListPatronKonwerter.GetUslugi(list.Uslugi);
            // COD is sent only for a positive amount. A null Pobranie, a Kwota of 0 or a negative
            // Kwota all leave COD null, so Kwota 0.00 gives no cash-on-delivery block.
            if (list.Pobranie != null && list.Pobranie.Kwota > Decimal.Zero)
                shipmentRequest.COD = ListPatronKonwerter.GetPobrania(list.Pobranie);
            else
                shipmentRequest.COD = null;
            shipmentRequest.ContentDescription = list.OpisZawartosci;
            shipmentRequest.InsuranceAmount = list.KwotaUbezpieczenia;
            // PDF is the only label format accepted. Any other value throws
            // InvalidOperationException here, after the earlier fields are already set, so the
            // caller never receives a partly filled request.
            if (list.FormatEtykiety == DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.FormatEtykietyPatron.PDF)
                shipmentRequest.LabelFormat = DorvaTor.External.PatronService.API.LabelImageFormat.PDF;
            else
                throw new InvalidOperationException("Format wydruku nie obsługiwany: " + list.FormatEtykiety.ToString());
            shipmentRequest.MPK = list.Mpk;
            shipmentRequest.Parcels = ListPatronKonwerter.GetPaczki(list.Paczki);
            shipmentRequest.ReferenceNumber = list.NumerZewnetrzny;
            // A missing courier service becomes ServiceId 0 through GetValueOrDefault below.
            // Otherwise the long ID is cast to int, so ID 12 gives ServiceId 12.
            int? idSerwisu;
            if (list.SerwisKurierski == null)
            {
                idSerwisu = new int?();
            }
            else
            {
                long id = list.SerwisKurierski.ID;
                idSerwisu = new int?((int)id);
            }
            int? serviceId = idSerwisu;
            shipmentRequest.ServiceId = serviceId.GetValueOrDefault();
            // Both location helpers trim fields of the source records in place, so list.Nadawca
            // and list.Odbiorca hold trimmed values after this point.
            shipmentRequest.ShipFrom = ListPatronKonwerter.GetNadawca(list.Nadawca);
            shipmentRequest.ShipTo = ListPatronKonwerter.GetOdbiorca(list.Odbiorca);
            return shipmentRequest;
        }

        /// <summary>
        /// Builds one AdditionalService per set flag, each with a fixed code, in the order of the
        /// checks below. With no flag set the result is an empty array, never null. For example, if
        /// only SerwisSms and CODExpress are set, the result has two entries, SSMS then CODEX.
        /// </summary>
        private static DorvaTor.External.PatronService.API.AdditionalService[] GetUslugi(
          DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.UslugiDodatkowePatron uslugi)
        {
            List<DorvaTor.External.PatronService.API.AdditionalService> additionalServiceList = new List<DorvaTor.External.PatronService.API.AdditionalService>();
            if (uslugi.DoreczenieNaSobote)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "SOB"
                });
            if (uslugi.SerwisEmail)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "SMAIL"
                });
            if (uslugi.SerwisSms)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "SSMS"
                });
            if (uslugi.ZwrotDokumentow)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "ROD"
                });
            if (uslugi.AwizacjaTelefiniczna)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "PDI"
                });
            if (uslugi.CODExpress)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "CODEX"
                });
            if (uslugi.DoRakWlasnych)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "DDRW"
                });
            if (uslugi.PotwierdzenieDorSMS)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "PDSMS"
                });
            if (uslugi.PotwierdzenieDorEmail)
                additionalServiceList.Add(new DorvaTor.External.PatronService.API.AdditionalService()
                {
                    Code = "PDMAIL"
                });
            return additionalServiceList.ToArray();
        }

        /// <summary>
        /// Copies the amount and the return account number unchanged. Konwertuj calls this only
        /// after it has checked that the amount is positive.
        /// </summary>
        private static DorvaTor.External.PatronService.API.COD GetPobrania(
          DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.PobraniePatron rekordPobrania)
        {
            return new DorvaTor.External.PatronService.API.COD()
            {
                Amount = rekordPobrania.Kwota,
                RetAccountNo = rekordPobrania.NumerKonta
            };
        }

        /// <summary>
        /// Maps each sub-package to one Parcel in list order, so the output array has the same
        /// length and order as paczki; paczki must not be null. Dimensions, the non-standard flag
        /// and the weight are copied as they are.
        /// </summary>
        private static DorvaTor.External.PatronService.API.Parcel[] GetPaczki(
          List<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.PodpaczkaPatron> paczki)
        {
            List<DorvaTor.External.PatronService.API.Parcel> parcelList = new List<DorvaTor.External.PatronService.API.Parcel>();
            foreach (DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.PodpaczkaPatron paczka in paczki)
            {
                DorvaTor.External.PatronService.API.Parcel parcel = new DorvaTor.External.PatronService.API.Parcel();
                parcel.S = paczka.Szerokosc;
                parcel.W = paczka.Wysokosc;
                parcel.D = paczka.Dlugosc;
                parcel.IsNST = paczka.CzyNiestandardowa;
                // Only Koperta, Paczka and Paleta have a parcel type. Any other kind throws
                // NotImplementedException and aborts the whole conversion, including parcels
                // already mapped.
                if (paczka.Rodzaj == DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.RodzajPaczkiPatron.Koperta)
                    parcel.Type = DorvaTor.External.PatronService.API.ParcelType.Envelope;
                else if (paczka.Rodzaj == DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.RodzajPaczkiPatron.Paczka)
                    parcel.Type = DorvaTor.External.PatronService.API.ParcelType.Package;
                else if (paczka.Rodzaj == DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.RodzajPaczkiPatron.Paleta)
                    parcel.Type = DorvaTor.External.PatronService.API.ParcelType.Palette;
                else
                    throw new NotImplementedException("Nie obsługiwany rodzaj paczki: " + paczka.Rodzaj.ToString());
                parcel.Weight = paczka.Waga;
                parcelList.Add(parcel);
            }

            return parcelList.ToArray();
        }

        /// <summary>
        /// Builds the recipient Location using the same steps as GetNadawca. Street, city, phone,
        /// country code, e-mail and post code are trimmed and written back to rekordOdbiorcy, so
        /// the caller sees the trimmed values; null fields stay null. Nazwisko and Nazwa are copied
        /// without trimming.
        /// </summary>
        private static DorvaTor.External.PatronService.API.Location GetOdbiorca(
          DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.LokacjaPatron rekordOdbiorcy)
        {
            DorvaTor.External.PatronService.API.Location location = new DorvaTor.External.PatronService.API.Location();
            // The street is trimmed in the record before GetAdres runs, so the address is built
            // from the record after this change.
            if (rekordOdbiorcy.NazwaUlicy != null)
                rekordOdbiorcy.NazwaUlicy = rekordOdbiorcy.NazwaUlicy.Trim();
            location.Address = rekordOdbiorcy.GetAdres();
            // The combined address is trimmed again; a null or empty result passes through
            // unchanged.
            if (!string.IsNullOrEmpty(location.Address))
                location.Address = location.Address.Trim();
            if (rekordOdbiorcy.Miasto != null)
                rekordOdbiorcy.Miasto = rekordOdbiorcy.Miasto.Trim();
            location.City = rekordOdbiorcy.Miasto;
            if (rekordOdbiorcy.Telefon != null)
                rekordOdbiorcy.Telefon = rekordOdbiorcy.Telefon.Trim();
            location.Contact = rekordOdbiorcy.Telefon;
            if (rekordOdbiorcy.KodKraju != null)
                rekordOdbiorcy.KodKraju = rekordOdbiorcy.KodKraju.Trim();
            location.CountryCode = rekordOdbiorcy.KodKraju;
            if (rekordOdbiorcy.Email != null)
                rekordOdbiorcy.Email = rekordOdbiorcy.Email.Trim();
            location.Email = rekordOdbiorcy.Email;
            location.Person = rekordOdbiorcy.Nazwisko;
            if (rekordOdbiorcy.KodPocztowy != null)
                rekordOdbiorcy.KodPocztowy = rekordOdbiorcy.KodPocztowy.Trim();
            location.PostCode = rekordOdbiorcy.KodPocztowy;
            location.Name = rekordOdbiorcy.Nazwa;
            // IsPrivatePerson is the inverse of CzyFirma, so a record with CzyFirma true yields
            // false.
            location.IsPrivatePerson = !rekordOdbiorcy.CzyFirma;
            return location;
        }

        /// <summary>
        /// Builds the sender Location with the same steps as GetOdbiorca, including trimming fields
        /// of rekordNadawcy in place.
        /// </summary>
        private static DorvaTor.External.PatronService.API.Location GetNadawca(
          DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.LokacjaPatron rekordNadawcy)
        {
            DorvaTor.External.PatronService.API.Location location = new DorvaTor.External.PatronService.API.Location();
            if (rekordNadawcy.NazwaUlicy != null)
                rekordNadawcy.NazwaUlicy = rekordNadawcy.NazwaUlicy.Trim();
            location.Address = rekordNadawcy.GetAdres();
            if (!string.IsNullOrEmpty(location.Address))
                location.Address = location.Address.Trim();
            if (rekordNadawcy.Miasto != null)
                rekordNadawcy.Miasto = rekordNadawcy.Miasto.Trim();
            location.City = rekordNadawcy.Miasto;
            if (rekordNadawcy.Telefon != null)
                rekordNadawcy.Telefon = rekordNadawcy.Telefon.Trim();
            location.Contact = rekordNadawcy.Telefon;
            if (rekordNadawcy.KodKraju != null)
                rekordNadawcy.KodKraju = rekordNadawcy.KodKraju.Trim();
            location.CountryCode = rekordNadawcy.KodKraju;
            if (rekordNadawcy.Email != null)
                rekordNadawcy.Email = rekordNadawcy.Email.Trim();
            location.Email = rekordNadawcy.Email;
            location.Person = rekordNadawcy.Nazwisko;
            if (rekordNadawcy.KodPocztowy != null)
                rekordNadawcy.KodPocztowy = rekordNadawcy.KodPocztowy.Trim();
            location.PostCode = rekordNadawcy.KodPocztowy;
            location.Name = rekordNadawcy.Nazwa;
            location.IsPrivatePerson = !rekordNadawcy.CzyFirma;
            return location;
        }
    }
}
