/*
 * Maps a ListPaczkomat shipment from the domain model onto a CreateParcelRequest for the
 * parcel-locker API. Simple fields are copied directly. The nested sender, Allegro and receiver
 * objects are built only when their source data is present and left null otherwise, so GetXML
 * omits those blocks.
 */
using System;
using System.Globalization;
using DorvaTor.External.InPost.Manager.API;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;

namespace DorvaTor.External.InPost.Manager.KONWERTERY
{
    public class ListPaczkomatyKonwerter
    {



        public static CreateParcelRequest GetRequest(ListPaczkomat list)
        {
            var request = new CreateParcelRequest();
            // A new id is generated on every call, so converting the same list twice yields two
            // different ids. The N format gives 32 hex digits without hyphens.
            request.id = Guid.NewGuid().ToString("N");
            request.autoLabels = list.AutoLabels;
            request.boxMachineName = list.Paczkomat;
            request.alternativeBoxMachineName = list.PaczkomatAlternatywny;
            request.adreseeEmail = list.EmailOdbiorcy;
            request.phoneNum = list.NumerTelefonuOdbiorcy;
            request.customerRef = list.NumerZewnetrzny;
            // Invariant culture keeps a dot as the decimal separator, so 12.5 is sent as 12.5 even
            // where the current culture would write 12,5.
            request.insuranceAmount = list.KwotaUbezpieczenia.ToString(CultureInfo.InvariantCulture);
            request.onDeliveryAmount = list.KwotaPobrania.ToString(CultureInfo.InvariantCulture);

            // Reads the list's MetodaEksportu as it stands before ZapiszList runs, because
            // ZapiszList stores its metoda argument on the list only after success. For any other
            // method packType is empty, which GetXML writes as an empty element.
            if (list.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Paczkomaty ||
                list.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Paczkomaty_B2B_B ||
                list.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Paczkomaty_B2B_C)
            {
                // The enum member name becomes the packType text.
                request.packType = list.TypPaczki.ToString();
            }
            else
            {
                request.packType = string.Empty;
            }

            request.nadanieWPaczkomacie = list.NadanieWPaczkomacie;

            request.senderBoxMachineName = list.PaczkomatNadawcy;
            request.senderEmail = list.EmailNadawcy;

            if (list.Nadawca != null)
            {
                request.senderAdress = new SenderAdress()
                {
                    surName = list.Nadawca.Nazwisko,
                    name = list.Nadawca.Imie,
                    province = list.Nadawca.Wojewodztwo,
                    zipCode = list.Nadawca.KodPocztowy,
                    town = list.Nadawca.Miejscowosc,
                    street = list.Nadawca.Ulica,
                    buildingNo = list.Nadawca.NumerDomu,
                    flatNo = list.Nadawca.NumerLokalu,
                    email = list.Nadawca.Email,
                    phoneNum = list.Nadawca.Telefon
                };
            }
            else
            {
                request.senderAdress = null;
            }

            // Either Allegro id alone is enough. The missing one stays null, and each value is
            // trimmed only when present.
            if (!string.IsNullOrWhiteSpace(list.IdUzytkownikaAllegro) ||
                !string.IsNullOrWhiteSpace(list.IdPlatnosciAllegro))
            {
                request.allegro = new DaneAllegro()
                {
                    transactionId = list.IdPlatnosciAllegro?.Trim() ?? null,
                    userId = list.IdUzytkownikaAllegro?.Trim() ?? null
                };
            }
            else
            {
                request.allegro = null;
            }

            // A receiver flagged CzyPusty is treated like a missing one, so no receiverAddress
            // block is sent.
            if (list.Odbiorca != null && !list.Odbiorca.CzyPusty)
            {
                request.receiverAddress = new ReciverAddress();
                request.receiverAddress.companyName = list.Odbiorca.NazwaFirmy;
                request.receiverAddress.surName = list.Odbiorca.Nazwisko;
                request.receiverAddress.name = list.Odbiorca.Imie;
                request.receiverAddress.zipCode = list.Odbiorca.KodPocztowy;
                request.receiverAddress.town = list.Odbiorca.Miejscowosc;
                request.receiverAddress.street = list.Odbiorca.Ulica;
                request.receiverAddress.buildingNo = list.Odbiorca.NumerDomu;
                request.receiverAddress.flatNo = list.Odbiorca.NumerLokalu;
                request.receiverAddress.phoneNum = list.Odbiorca.Telefon;
                request.receiverAddress.email = list.Odbiorca.Email;
            }
            else
            {
                request.receiverAddress = null;
            }

            // Blank point names become null. GetXML would skip a blank one anyway.
            request.dispatchPointName = !string.IsNullOrWhiteSpace(list.PlacowkaOdbioru) ? list.PlacowkaOdbioru : null;


            return request;
        }
    }
}
