/*
 * Numbers the licensable modules and declares a license object exposing an expiry date, the last
 * online verification date and a verification call.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;

namespace DorvaTor.Model.LICENCJA
{
    public enum IdentyfikatorModuluEnum
    {
        /// <summary>
        /// Values 1 to 7 form one block, carriers start at 100 and the rest at 1000, so new members
        /// belong in the block of their kind and existing numbers should stay fixed.
        /// </summary>
        Allegro = 1,
        Sello = 2,
        SubiektGt = 3,
        SubiektNexo = 4,
        WaproMag = 5,
        SubiektGtMagazyn = 6,
        SubiektGtPobrania = 7,
        /// <summary>
        /// Carrier block starts at 100; Raben = 124 is the highest value used in it.
        /// </summary>
        Apaczka = 100,
        DeltaKurier = 101,
        Dhl = 102,
        DhlParcelShop = 103,
        Dpd = 104,
        Eurohermes = 105,
        Fedex = 106,
        Geis = 107,
        Gls = 108,
        GlsCzechy = 109,
        InpostWebTrucker = 110,
        InpostShipx = 111,
        PaczkaWRuch = 112,
        Paczkomaty = 113,
        Paketo24 = 114,
        PatronService = 115,
        Pekaes = 116,
        PocztaPolska = 117,
        Rhenus = 118,
        SkyLogistic = 119,
        Suus = 120,
        SwiatPrzesylek = 121,
        /// <summary>
        /// Lower-case name is part of the enum's text form, so renaming it changes ToString and
        /// parsing results.
        /// </summary>
        ups = 122,
        Tba = 123,
        Raben = 124,
        /// <summary>
        /// Values from 1000 cover InnyPrzewoznik and the application's functional areas.
        /// </summary>
        InnyPrzewoznik = 1000,
        Biblioteka = 1001,
        Dostawy = 1002,
        Historia = 1003,
        Opakowania = 1004,
        Powiadomienia = 1005,
        Raporty = 1006,
        RozliczaniePobran = 1007,
        Administracja = 1008,
        Kontrahenci = 1009,
        Asortyment = 1010,
        Zlecenia = 1011,
    }

    public interface ILicencjaDoAutomatu
    {
        DateTime DataDo { get; }
        DateTime DataWeryfikacjiOnLine { get; }

        void WeryfikujLicencje();
    }
}
