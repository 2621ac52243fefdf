/*
 * Builds a Packeta shipment list from parameters read from a source, the full carrier account and
 * per-field content. GetList copies the source data, shop name, recipient and the first parcel's
 * weight and dimensions, and reads carrier-specific fields through one SprawdzService that is
 * given the same messages container. Parcel count problems are added to komunikaty while building
 * continues, so the caller gets a list back and has to check that container itself. GetOdbiorca
 * and GetTowary are helpers called only from GetList.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using System.Collections.Generic;
using System.Linq;

///Konwerter danych etykitowania

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListPacketaKonwerter
    {

        /// <summary>
        /// Requires non-null parametry.Paczki and parametry.Odbiorca, because Count is read on the
        /// first and GetOdbiorca reads the second without null checks.
        /// </summary>
        public static ListPacketa GetList(MetodaEksportuEnum metoda, OdczytaneParametryStaleZeZrodla parametry, KontoPacketa kontoPelne, IZawartoscPola pola, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaPlikowa, IBledyPrzetwarzaniaKontener komunikaty)
        {
            var nowa = new ListPacketa();
            nowa.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, kontoPelne);
            nowa.MetodaEksportu = metoda;



            // One SprawdzService serves every field read in this class, including the per-item
            // reads in GetTowary.
            var sprawdz = new SprawdzService(pola, kontoPelne, komunikaty, metoda);


            nowa.NazwaSklepu = kontoPelne.NazwaSklepu;



            // Recipient data comes straight from the source address, while the shipment fields
            // below are read through sprawdz at index 0.
            nowa.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            nowa.IdPaczki = (ulong)sprawdz.WezInt(IdPolaPrzewoznika.PacketaIdPaczki, 0);
            nowa.NumerZamowienia = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaNumerZamowienia);
            // Currency and cash-on-delivery amount come from the source parameters, not from the
            // field content.
            nowa.Waluta = parametry.Parametry.Waluta;
            nowa.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            nowa.Wartosc = sprawdz.WezDecimal(IdPolaPrzewoznika.PacketaWartosc, 0);

            // Only one parcel is accepted; extra parcels are reported, and only the first one is
            // used below.
            if ((parametry.Paczki.Count > 1))
            {
                komunikaty.Add("Zbyt duża liczba paczek. Dopuszczalna liczba = 1.");
            }


            // With no parcels the message is added and FirstOrDefault returns null, so Waga and
            // Wymiary are left unset.
            if (!parametry.Paczki.Any())
            {
                komunikaty.Add("Brak podanych danych paczki. Musi być conajmniej jeden rekord");
            }



            var pierwszaPaczka = parametry.Paczki.FirstOrDefault();


            if (!(pierwszaPaczka == null))
            {
                // A count above one is reported with its value, e.g. Liczba 3 gives "(3)" in the
                // message, but the record's weight and dimensions are still copied.
                if (pierwszaPaczka.Liczba > 1)
                {
                    komunikaty.Add(string.Format("Zbyt duża liczba sztuk w danych paczki ({0}). Przewoźnik dopuszcza tylko jedną paczkę w przesylce.", pierwszaPaczka.Liczba));
                }

                nowa.Waga = pierwszaPaczka.Waga;

                nowa.Wymiary = new DorvaTor.ModelSTD.COMMON.Wymiary();
                nowa.Wymiary.Dlugosc = pierwszaPaczka.Dlugosc;
                nowa.Wymiary.Szerokosc = pierwszaPaczka.Szerokosc;
                nowa.Wymiary.Wysokosc = pierwszaPaczka.Wysokosc;

            }

            nowa.CzyPlanowaneDoreczenie = sprawdz.WezBool(IdPolaPrzewoznika.PacketaCzyPlanDoreczenie, 0);
            nowa.PlanowaneDoreczenie = sprawdz.WezDateTime(IdPolaPrzewoznika.PacketaPlanDoreczenie, 0);
            nowa.CzyDlaDoroslych = sprawdz.WezBool(IdPolaPrzewoznika.PacketaDlaDoroslych, 0);
            nowa.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaUwagi);
            nowa.UslugiDodatkowe = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaUslugiDodatkowe);
            nowa.KodKreskowyKlienta = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaKodKreskowyKlienta);
            nowa.KodPunktuOdbioru = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaIdPunktuOdbioru);

            nowa.AtrybutKosztDostawy = sprawdz.WezDecimal(IdPolaPrzewoznika.PacketaAtrybutKoszDostawy, 0);
            nowa.AtrybutKoszDostawyEUR = sprawdz.WezDecimal(IdPolaPrzewoznika.PacketaAtrybutKosztDostawyEUR, 0);

            // Items are read with the same sprawdz, so their field reads and any messages go to
            // the same place.
            nowa.Towary = GetTowary(parametry.Towary, sprawdz);

            return nowa;
        }


        /// <summary>
        /// Combines name parts into the carrier's fields: surname A with first name B gives "A B",
        /// house number 12 with flat 5 gives "12/5". A blank or whitespace first name or flat
        /// number leaves the field unchanged.
        /// </summary>
        private static KontrahentPacketa GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry)
        {
            var nowy = new KontrahentPacketa();
            nowy.Nazwa = parametry.Nazwa;
            nowy.Nazwisko = parametry.Nazwisko;
            if (!string.IsNullOrWhiteSpace(parametry.Imie))
            {
                nowy.Nazwisko = nowy.Nazwisko + " " + parametry.Imie;
            }

            nowy.KodKraju = parametry.KodKraju;
            nowy.KodPocztowy = parametry.KodPocztowy;
            nowy.Region = parametry.Region;
            nowy.Miasto = parametry.Miejscowosc;
            nowy.Ulica = parametry.Ulica;
            nowy.NumerDomu = parametry.NumerDomu;
            if (!string.IsNullOrWhiteSpace(parametry.NumerLokalu))
            {
                nowy.NumerDomu = nowy.NumerDomu + "/" + parametry.NumerLokalu;
            }
            nowy.Email = parametry.Email;
            nowy.Telefon = parametry.Telefon;
            return nowy;
        }



        /// <summary>
        /// A null or empty item list returns a new empty list, so Towary is never set to null here.
        /// </summary>
        private static List<TowarPacketa> GetTowary(List<OdczytaneParametryTowarow> parametryTowary, SprawdzService sprawdz)
        {
            if (parametryTowary != null ? !parametryTowary.Any() : true)
            {
                return new List<TowarPacketa>();
            }

            var liniePrzewozowe = new List<TowarPacketa>();


            // The index i is passed to each sprawdz read, so the i-th value of each per-item field
            // belongs to the i-th item and the orders have to match.
            for (int i = 0; i < parametryTowary.Count; i++)
            {
                var x = parametryTowary[i];


                var stanowiska = new TowarPacketa();

                stanowiska.Nazwa = x.Nazwa;
                stanowiska.KodProduktu = x.Symbol;
                stanowiska.Liczba = Zaokraglanie.WGoreDoCalkowitej(x.Ilosc);
                stanowiska.Ean = x.EAN;
                stanowiska.Waga = x.Waga;
                stanowiska.KrajPochodzenia = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaTowarKrajPochodzenia, i);
                stanowiska.Waluta = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaTowarWaluta, i);
                stanowiska.DataFaktury = sprawdz.WezDateTime(IdPolaPrzewoznika.PacketaTowarDataFaktury, i);
                stanowiska.NumerFaktury = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaTowarNumerFaktury, i);
                stanowiska.CzyKsiazkaLubJedzenie = sprawdz.WezBool(IdPolaPrzewoznika.PacketaTowarKsiazkaJedzenie, i);
                stanowiska.CzyZwiazekLotny = sprawdz.WezBool(IdPolaPrzewoznika.PacketaTowarZwiazekLotny, i);
                stanowiska.NazwaEn = sprawdz.GetTekst(IdPolaPrzewoznika.PacketaTowarNazwaEN, i);
                stanowiska.Wartosc = sprawdz.WezDecimal(IdPolaPrzewoznika.PacketaTowarWartosc, i);
                stanowiska.WartoscEUR = sprawdz.WezDecimal(IdPolaPrzewoznika.PacketaWartoscEUR, i);



                liniePrzewozowe.Add(stanowiska);
            }


            return liniePrzewozowe;
        }


    }
}
