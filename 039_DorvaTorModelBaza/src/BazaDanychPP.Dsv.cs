/*
 * Copies a stored DSV party row into the model object, one field at a time, renaming the shortened
 * column names. The conversion reads nothing else and writes nothing back.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// A party of a DSV shipment (sender, pickup place, receiver, delivery place) as stored.
        /// </summary>
        private PodmiotDsv KonwertujPodmiotDsv(DsvPodmiot podmiot)
        {
            // podmiot must not be null. A null Typ becomes the TypPodmiotuDsvEnum member with
            // value 0.
            return new PodmiotDsv
            {
                Nazwa = podmiot.Nazwa,
                Alias = podmiot.Alias,
                Adres1 = podmiot.Adres1,
                Adres2 = podmiot.Adres2,
                Adres3 = podmiot.Adres3,
                KodPocztowy = podmiot.KodPoczt,
                Miasto = podmiot.Miasto,
                KodKraju = podmiot.KodKraju,
                Instrukcje = podmiot.Instrukcje,
                Stan = podmiot.Stan,
                OsobaKontaktowa = podmiot.OsKontakt,
                Email = podmiot.Email,
                Telefon = podmiot.Telefon,
                Typ = (TypPodmiotuDsvEnum)podmiot.Typ.GetValueOrDefault()
            };
        }
    }
}
