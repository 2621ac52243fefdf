/*
 * Builds a ListPostInt for whatever export method the caller passes, so the same code serves any
 * method named by the caller. Shipment totals such as weight, place count and declared value come
 * from carrier fields rather than from package records, and parametry.Paczki is not read at all.
 * GetOdbiorca builds the recipient and GetListaTowarowa builds the goods list, and both share the
 * SprawdzService created in GetList.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public class ListPostIntKonwerter
    {
        public static ListPostInt GetList(
            OdczytaneParametryStaleZeZrodla parametry,
            KontoPostInt konto,
            IZawartoscPola pola,
            DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
            MetodaEksportuEnum metoda)
        {

            // MetodaEksportu is set at construction, before ZapiszDaneZrodla runs. The same metoda
            // goes to SprawdzService, so field reads follow the caller's method.
            ListPostInt list = new ListPostInt
            {
                MetodaEksportu = metoda
            };

            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);

            SprawdzService sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, metoda);

            // The sender comes from the account through KlonujSerializujac, as in the DHL
            // converter.
            list.Nadawca = DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(konto.Nadawca);
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca, sprawdz);

            list.NumerZamowienia = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntNumerZamowienia);
            list.NumerPaczkiKlienta = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntNumerPaczki);
            list.TypDostawy = sprawdz.WezEnum<TypDostawyPostInt>(IdPolaPrzewoznika.PostIntTypDostawy);
            list.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntUwagi);
            // Waga, Miejsc and Wartosc are shipment-level fields read without an index, and they
            // are not summed from the goods positions below.
            list.Waga = sprawdz.WezDecimal(IdPolaPrzewoznika.PostIntWaga);
            list.Miejsc = sprawdz.WezInt(IdPolaPrzewoznika.PostIntMiejsc);
            list.Wartosc = sprawdz.WezDecimal(IdPolaPrzewoznika.PostIntWartosc);
            list.WartoscWaluta = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntWartoscWaluta);

            // The cash-on-delivery amount and its currency come from the source parameters,
            // whereas the declared-value currency above comes from a carrier field.
            list.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            list.WalutaPobrania = parametry.Parametry.Waluta;
            list.TypZwrotu = sprawdz.WezEnum<TypZwrotuPostInt>(IdPolaPrzewoznika.PostIntTypZwrotu);
            list.RodzajDoreczenia = sprawdz.WezEnum<RodzajDoreczeniaPostInt>(IdPolaPrzewoznika.PostIntRodzajDoreczenia);

            list.Pozycje = GetListaTowarowa(parametry.Towary, sprawdz);

            return list;
        }



        /// <summary>
        /// Creates one position per goods record, with no expansion by quantity. The index i ties
        /// each record to its own Marka, Uwagi, Wartosc and currency fields, while the name and
        /// weight come from the record itself.
        /// </summary>
        static List<PozycjaPostInt> GetListaTowarowa(List<OdczytaneParametryTowarow> odczytaneTowary, SprawdzService sprawdz)
        {
            List<PozycjaPostInt> towary = new List<PozycjaPostInt>();

            for (int i = 0; i < odczytaneTowary.Count; i++)
            {
                OdczytaneParametryTowarow towar = odczytaneTowary[i];
                PozycjaPostInt pozycja = new PozycjaPostInt();

                pozycja.Nazwa = towar.Nazwa;
                pozycja.Marka = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntTowarMarka, i);
                // A fractional quantity becomes a whole count through
                // Zaokraglanie.WGoreDoCalkowitej.
                pozycja.Liczba = Zaokraglanie.WGoreDoCalkowitej(towar.Ilosc);
                pozycja.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntTowarUwagi, i);
                pozycja.Waga = towar.Waga;
                pozycja.Wartosc = sprawdz.WezDecimal(IdPolaPrzewoznika.PostIntTowarWartosc, i);
                pozycja.WartoscWaluta = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntTowarWartoscWaluta, i);

                towary.Add(pozycja);
            }

            return towary;

        }


        /// <summary>
        /// City, street, numbers and contact data come from the source address. Identifiers, street
        /// type, district, area and branch come from carrier fields, read once per shipment without
        /// an index.
        /// </summary>
        static OdbiorcaPostInt GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla daneOdbiorcy, SprawdzService sprawdz)
        {
            OdbiorcaPostInt odbiorca = new OdbiorcaPostInt();

            odbiorca.Nazwa = daneOdbiorcy.Nazwa;
            odbiorca.Telefon = daneOdbiorcy.Telefon;
            odbiorca.Email = daneOdbiorcy.Email;


            // The Adres object must exist before any of the assignments below, because they all
            // write into it.
            odbiorca.Adres = new AdresPostInt();
            odbiorca.Adres.KodKraju = daneOdbiorcy.KodKraju;
            odbiorca.Adres.KodPocztowy = daneOdbiorcy.KodPocztowy;

            #region MiastoUlica

            odbiorca.Adres.MiastoId = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaMiastoId);
            odbiorca.Adres.Miasto = daneOdbiorcy.Miejscowosc;

            odbiorca.Adres.UlicaId = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaUlicaId);
            odbiorca.Adres.Ulica = daneOdbiorcy.Ulica;
            odbiorca.Adres.TypUlicy = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaUlicaTyp);

            odbiorca.Adres.NumerDomu = daneOdbiorcy.NumerDomu;
            odbiorca.Adres.NumerLokalu = daneOdbiorcy.NumerLokalu;
            #endregion


            // The recipient type is a shipment-level field. The remaining address parts are
            // written into the Adres created above.
            odbiorca.Typ = sprawdz.WezEnum<TypOdbiorcyPostInt>(IdPolaPrzewoznika.PostIntOdbiorcaTyp);
            odbiorca.Adres.Dystrykt = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaDystrykt);
            odbiorca.Adres.ObszarId = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaObszarId);
            odbiorca.Adres.Obszar = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaObszar);
            odbiorca.Adres.OoddzialId = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaOddzialId);
            odbiorca.Adres.Oddzial = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaOddzial);
            odbiorca.Adres.OddzialNumer = sprawdz.GetTekst(IdPolaPrzewoznika.PostIntOdbiorcaOddzialNumer);

            return odbiorca;
        }

    }
}
