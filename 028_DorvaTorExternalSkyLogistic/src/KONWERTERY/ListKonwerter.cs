/*
 * Builds the SkyLogistic create-parcel request from an internal shipment and an account. It copies
 * the recipient fields, totals, declared value and cash-on-delivery amount onto a flat
 * CreateParcelRequest. It maps each goods item to a CreateParcelContent and serializes the whole
 * item list into one JSON string. SkyLogisticApiService.ZapiszList then turns the result into a
 * form query and posts it.
 */
namespace DorvaTor.External.SkyLogistic.KONWERTERY
{
    using System.Collections.Generic;
    using DorvaTor.External.SkyLogistic.MODEL;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
    
    public class ListKonwerter
    {
        /// <summary>
        /// Needs a non-null account, a recipient, a declared value, a cash-on-delivery value and an
        /// item list; any of these being null throws here, and ZapiszList catches that as an error
        /// state. iban is never set and stays null.
        /// </summary>
        public static CreateParcelRequest Konwertuj(ListSkyLogistic list, KontoSkyLogistic konto)
        {
            var zam = new CreateParcelRequest();
            zam.login = konto.Login;
            zam.key = konto.Klucz;
            // Selects the remote operation; the same Endpoint serves every call, and only this
            // field tells them apart.
            zam.method = "CreateParcel";
            zam.fio = list.Odbiorca.Nazwa;
            zam.ReceiverBranchId = list.Odbiorca.IdOddzialu;
            zam.ReceiverBranchRef = list.Odbiorca.RefOddzialu;
            zam.zip = list.Odbiorca.KodPocztowy;
            zam.RegionId = list.Odbiorca.IdRegionu;
            zam.city = list.Odbiorca.Miejscowosc;
            zam.street = list.Odbiorca.Ulica;
            zam.house = list.Odbiorca.NumerDomu;
            zam.flat = list.Odbiorca.NumerLokalu;
            zam.phone = list.Odbiorca.Telefon;
            // Sends the numeric value of the delivery-type enum, not its name.
            zam.typeId = (int)list.TypDostawy;
            zam.Notes = list.Uwagi;
            zam.schet = list.NumerDokumentu;
            zam.Weight = list.LacznaWaga;
            zam.Quantity = list.LacznaLiczba;
            zam.ValueCurrency = list.DeklarowanaWartosc.Waluta;
            // The amount is copied as is; its currency travels separately in ValueCurrency, so the
            // field holds non-EUR amounts when Waluta is not EUR.
            zam.sumValueEUR = list.DeklarowanaWartosc.Kwota;
            zam.CODCurrency = list.Pobranie.Waluta;
            zam.CODValueUAH = list.Pobranie.Kwota;
    
            // An empty ListaTowarowa gives an empty list, which serializes to an empty JSON array.
            var zawartoscFakt = new List<CreateParcelContent>();
            foreach (var towar in list.ListaTowarowa)
            {
                var rekWart = new CreateParcelContent();
                rekWart.DeclaredValue = towar.DeklarowanaWartosc.Kwota;
                rekWart.DeclaredCurrency = towar.DeklarowanaWartosc.Waluta;
                rekWart.CODAmount = towar.Pobranie.Kwota;
                rekWart.CODCurrency = towar.Pobranie.Waluta;
                rekWart.Name = towar.Nazwa;
                rekWart.Weight = towar.Waga;
                rekWart.Count = towar.Liczba;
                rekWart.KursDeclared = towar.KursDeklarowanejWartosci;
                rekWart.KursCOD = towar.KursPobrania;
                rekWart.KursEUR = towar.KursEUR;
                rekWart.Notes = towar.Uwagi;
                rekWart.codcn = towar.Codcn;
    
                zawartoscFakt.Add(rekWart);
            };
    
            // Contents is sent as one string field holding JSON, not as nested form fields.
            zam.Contents = zawartoscFakt.SerializeObjectToJsonString();
    
            return zam;
        }
    }
}
