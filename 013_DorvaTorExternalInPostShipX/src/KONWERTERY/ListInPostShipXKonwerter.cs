/*
 * Konwertuj first fills the fields shared by every list, then checks the list's runtime type to
 * add locker points, additional services and marketplace ids. The enum-to-code helpers throw
 * InvalidOperationException for any value without a case, so a new enum member needs a case here
 * before such a list can be converted. Missing sender, receiver or amounts become null fields, and
 * a missing parcel list becomes an empty one.
 */
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.InPost.ShipX.KONWERTERY
{
    /// <summary>
    /// Maps the application's InPost list onto the ShipX shipment: service, sender, receiver,
    /// parcels, amounts and the attributes of its list type.
    /// </summary>
    static class ListInPostShipXKonwerter
    {
        public static Shipment Konwertuj(ListInPostShipX list)
        {
            var result = new Shipment();
            // An unmapped service throws here, so conversion fails before any shipment data is
            // built.
            result.service = GetUsluga(list.Usluga);
            result.sender = GetKontrahent(list.Nadawca);
            result.receiver = GetKontrahent(list.Odbiorca);
            result.reference = list.Referencja;
            result.comments = list.Uwagi;
            result.is_return = list.CzyZwrotna;
            // Amounts of zero are left out, so that no cash on delivery or insurance is ordered.
            result.cod = GetKwota(list.Pobranie);
            result.insurance = GetKwota(list.Ubezpieczenie);
            // Each parcel goes through GetPaczka; a null parcel list gives an empty list, never
            // null.
            result.parcels = list.Podpaczki?.Select(GetPaczka).ToList() ?? new List<Parcel>();
            // The attributes object is always created here, so the type branches below can set its
            // fields without a null check.
            result.custom_attributes = new CustomAttributes { sending_method = GetSposobNadania(list.SposobNadania) };

            // Only the first matching branch of this chain runs. The locker Allegro branch sets
            // points but adds no additional services.
            if (list is ListInPostKurier kurier)
            {
                UstawUslugiDodatkowe(result, kurier.UslugiDodatkowe);
            }
            else if (list is ListInPostPaczkomaty paczkomaty)
            {
                // The target and drop-off locker codes are copied as given, with no check.
                result.custom_attributes.target_point = paczkomaty.PaczkomatDocelowy;
                result.custom_attributes.dropoff_point = paczkomaty.PaczkomatNadawczy;
                UstawUslugiDodatkowe(result, paczkomaty.UslugiDodatkowe);
            }
            else if (list is ListInPostPaczkomatyAllegro paczkomatyAllegro)
            {
                result.custom_attributes.target_point = paczkomatyAllegro.PaczkomatDocelowy;
                result.custom_attributes.dropoff_point = paczkomatyAllegro.PaczkomatNadawczy;
            }

            // This check is separate from the chain above, so a list that is also of the Allegro
            // type gets its ids on top of whatever its branch set.
            if (list is ListInPostShipXAllegro allegro)
            {
                result.custom_attributes.allegro_transaction_id = allegro.IdTransakcjiAllegro;
                result.custom_attributes.allegro_user_id = allegro.IdUzytkownikaAllegro;
            }
            return result;
        }

        /// <summary>
        /// Maps each service to the code string the service expects.
        /// </summary>
        private static string GetUsluga(UslugaInPostShipX usluga)
        {
            switch (usluga)
            {
                case UslugaInPostShipX.PaczkomatyStandard: return "inpost_locker_standard";
                case UslugaInPostShipX.PaczkomatyPassThru: return "inpost_locker_pass_thru";
                case UslugaInPostShipX.PaczkomatyAllegro: return "inpost_locker_allegro";
                case UslugaInPostShipX.PoleconyAllegro: return "inpost_letter_allegro";
                case UslugaInPostShipX.KurierAllegro: return "inpost_courier_allegro";
                case UslugaInPostShipX.KurierPaletaStandard: return "inpost_courier_palette";
                case UslugaInPostShipX.KurierStandard: return "inpost_courier_standard";
                case UslugaInPostShipX.KurierExpres10: return "inpost_courier_express_1000";
                case UslugaInPostShipX.KurierExpres12: return "inpost_courier_express_1200";
                case UslugaInPostShipX.kurierExpres17: return "inpost_courier_express_1700";
                case UslugaInPostShipX.KurierLokalnyStandard: return "inpost_courier_local_standard";
                case UslugaInPostShipX.KurierLokalnyExpres: return "inpost_courier_local_express";
                case UslugaInPostShipX.KurierLokalnySuperExpres: return "inpost_courier_local_super_express";
                default: throw new InvalidOperationException($"Brak obsługi usługi InPost ShipX: {usluga}");
            }
        }

        /// <summary>
        /// Same pattern as GetUsluga: one code per sending method, and an exception for any other
        /// value.
        /// </summary>
        private static string GetSposobNadania(SposobNadaniaPrzesylki sposob)
        {
            switch (sposob)
            {
                case SposobNadaniaPrzesylki.OdbiorPrzezKuriera: return "dispatch_order";
                case SposobNadaniaPrzesylki.NadanieWPaczkomacie: return "parcel_locker";
                case SposobNadaniaPrzesylki.NadanieWPok: return "pok";
                case SposobNadaniaPrzesylki.NadanieWOddziele: return "branch";
                case SposobNadaniaPrzesylki.NadanieWPop: return "pop";
                default: throw new InvalidOperationException($"Brak obsługi sposobu nadania InPost ShipX: {sposob}");
            }
        }

        private static void UstawUslugiDodatkowe(Shipment shipment, UslugiDodatkoweShipX uslugi)
        {
            // A null set of services adds nothing and leaves end_of_week_collection untouched.
            if (uslugi == null)
            {
                return;
            }
            // Codes are appended in the order of these checks, one per flag that is set.
            if (uslugi.SerwisSms) shipment.additional_services.Add("sms");
            if (uslugi.SerwisEmail) shipment.additional_services.Add("email");
            if (uslugi.DoreczeneiWSobote) shipment.additional_services.Add("saturday");
            if (uslugi.Doreczenie1720) shipment.additional_services.Add("dor1720");
            if (uslugi.ZwrotDokumentow) shipment.additional_services.Add("rod");
            // Do09 gives "forhour_9", Do17 gives "forhour_17".
            if (uslugi.DoreczenieNaGodzine != DoreczenieNaGodzineShpiX.Brak)
            {
                // The code is built from the enum member's name. For example, Do09 becomes "Do09",
                // then "09" after Substring(2), then 9 after int.Parse. A member name that does
                // not start with two characters followed by digits makes int.Parse throw.
                shipment.additional_services.Add("forhour_" + int.Parse(uslugi.DoreczenieNaGodzine.ToString().Substring(2)));
            }
            // Assigned even when false, so it overwrites any earlier value.
            shipment.end_of_week_collection = uslugi.PaczkaWWeekend;
        }

        private static Peer GetKontrahent(KontrahentInPostShipX kontrahent)
        {
            // A null party gives a null peer, leaving sender or receiver unset in the shipment.
            if (kontrahent == null)
            {
                return null;
            }
            return new Peer
            {
                id = kontrahent.Id,
                name = kontrahent.Nazwa,
                company_name = kontrahent.NazwaFirmy,
                first_name = kontrahent.Imie,
                last_name = kontrahent.Nazwisko,
                email = kontrahent.Email,
                phone = kontrahent.Telefon,
                address = AdresInPostShipXKonwter.Konwertuj(kontrahent.Adres),
            };
        }

        private static MoneyData GetKwota(KwotaInPost kwota)
        {
            // Null, zero and negative amounts give null; for example, Kwota -5 orders no cash on
            // delivery.
            if (kwota == null || kwota.Kwota <= 0)
            {
                return null;
            }
            return new MoneyData { amount = kwota.Kwota, currency = kwota.Waluta };
        }

        /// <summary>
        /// A parcel with a template (locker size) is sent by its template; any other by its
        /// dimensions, turned from centimetres into millimetres, and its weight in kilograms.
        /// </summary>
        private static Parcel GetPaczka(PodpaczkaInPostShipX paczka)
        {
            // A template that is only whitespace counts as no template, so the parcel falls
            // through to its dimensions.
            if (!string.IsNullOrWhiteSpace(paczka.Szablon))
            {
                return new Parcel { template = paczka.Szablon, is_non_standard = paczka.CzyNiestandard };
            }
            // Each centimetre value is multiplied by 10; for example, 30 cm length is sent as 300
            // mm. The weight is passed unchanged, so Waga must already be in kilograms.
            return new Parcel
            {
                dimensions = new Dimensions
                {
                    length = paczka.Dlugosc * 10,
                    width = paczka.Szerokosc * 10,
                    height = paczka.Wysokosc * 10,
                    unit = "mm"
                },
                weight = new Weight { amount = paczka.Waga, unit = "kg" },
                is_non_standard = paczka.CzyNiestandard
            };
        }
    }
}
