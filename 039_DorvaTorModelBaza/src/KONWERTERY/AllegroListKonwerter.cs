/*
 * Builds the WyswietlanyListWza display model from two stored rows read together. The shared list
 * record supplies the list number, dates, closing number, export method and PMS identifiers. The
 * Allegro row supplies the Allegro ids, service, status, cash-on-delivery, insurance, description
 * and the three parties. The method only maps values: it reads no database and writes nothing
 * back. The caller must load both rows and make sure they belong to the same shipment, since
 * nothing here compares them.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    /// <summary>
    /// Stateless static holder; each call builds a fresh object graph and keeps no reference to it.
    /// </summary>
    public static class AllegroListKonwerter
    {
        /// <summary>
        /// Builds the display model from the shared list record and its Allegro row. A null
        /// DataEksportu or DataZamkniecia becomes DateTime.MinValue. A null cash-on-delivery or insurance amount becomes 0. The Id is narrowed to int,
        /// and the enum casts go through int with no range check, so an unknown stored number
        /// becomes an undefined enum value. Pickup place, sender and recipient are always created,
        /// even when all their columns are null.
        /// </summary>
        public static WyswietlanyListWza ZBazy(List lp, DbModels.AllegroList wza)
        {
            // Neither argument is null-checked, so a null lp or wza throws NullReferenceException
            // on the first property read. The cash-on-delivery and insurance objects are also
            // created on every call, and their currency is copied even when the amount column is
            // null. For example, PobranieKwota null with PobranieWaluta "PLN" gives Kwota.Wartosc
            // 0 and Waluta "PLN", which looks the same as a stored zero amount. Each party gets
            // its own new AdresWza filled column by column: the sender from the Nad columns, the
            // recipient from Odb and the pickup place from Pickup.
            return new WyswietlanyListWza()
            {
                ID = (int)wza.Id,

                NumerListu = lp.NumerLp,
                DataEksportu = lp.DataEksportu ?? DateTime.MinValue,
                DataZamkniecia = lp.DataZamkniecia ?? DateTime.MinValue,
                NumerZamkniecia = lp.NumerDwp,
                MetodaEksportu = (MetodaEksportuEnum)(int)lp.MetodaEksportu,
                IdPms = lp.IdExt,
                NazwaBazy = lp.NazwaBazy,
                NumerPms = lp.NumerPms,
                Pms = (Zrodlo)(int)lp.Pms,

                IdAllegro = wza.IdAllegro,
                Guid = wza.Guid,
                GuidAnulowania = wza.GuidAnulowania,
                NazwaUslugi = wza.NazwaUslugi,

                IdPrzewoznika = wza.IdPrzewoznika,

                StatusAllegro = (StatusListuWza)(int)wza.Status,

                Pobranie = new PobranieWza()
                {
                    NumerKonta = wza.PobranieKonto,
                    WlasicielKonta = wza.PobranieWlasciciel,
                    Kwota = new KwotaWza()
                    {
                        Wartosc = wza.PobranieKwota.GetValueOrDefault(),
                        Waluta = wza.PobranieWaluta,
                    }
                },
                IdUslugi = wza.IdUslugiGuid,
                Referencja = wza.Referencja,
                OpisPrzesylki = wza.Opis,

                Ubezpieczenie = new KwotaWza()
                {
                    Wartosc = wza.UbezpieczenieKwota.GetValueOrDefault(),
                    Waluta = wza.UbezpieczenieWaluta
                },

                Odbiorca = new KontrahentWza()
                {
                    NazwaFirmy = wza.OdbFirma,
                    Nazwisko = wza.OdbNazwisko,
                    Email = wza.OdbEmail,
                    Telefon = wza.OdbTelefon,
                    Adres = new AdresWza()
                    {
                        Ulica = wza.OdbUlica,
                        NumerUlicy = wza.OdbUlicaNr,
                        Miasto = wza.OdbMiasto,
                        Stan = wza.OdbStan,
                        KodPocztowy = wza.OdbKodPocztowy,
                        KodKraju = wza.OdbKodKraju
                    }
                },
                Nadawca = new KontrahentWza()
                {
                    NazwaFirmy = wza.NadFirma,
                    Nazwisko = wza.NadNazwisko,
                    Email = wza.NadEmail,
                    Telefon = wza.NadTelefon,
                    Adres = new AdresWza()
                    {
                        Ulica = wza.NadUlica,
                        NumerUlicy = wza.NadUlicaNr,
                        Miasto = wza.NadMiasto,
                        Stan = wza.NadStan,
                        KodPocztowy = wza.NadKodPocztowy,
                        KodKraju = wza.NadKodKraju
                    }
                },

                MiejscePodjecia = new KontrahentWza()
                {
                    NazwaFirmy = wza.PickupFirma,
                    Nazwisko = wza.PickupNazwisko,
                    Email = wza.PickupEmail,
                    Telefon = wza.PickupTelefon,
                    Adres = new AdresWza()
                    {
                        Ulica = wza.PickupUlica,
                        NumerUlicy = wza.PickupUlicaNr,
                        Miasto = wza.PickupMiasto,
                        Stan = wza.PickupStan,
                        KodPocztowy = wza.PickupKodPocztowy,
                        KodKraju = wza.PickupKodKraju
                    }
                }
            };
        }
    }
}
