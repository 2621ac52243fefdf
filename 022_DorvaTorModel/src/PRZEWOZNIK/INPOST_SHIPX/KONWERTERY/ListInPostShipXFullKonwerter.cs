/*
 * Converts between five specific InPost ShipX list classes and one flat ListInPostShipXFull, in
 * both directions. Going to the flat form, the source is chosen by its exact runtime type; going
 * back, by the value of MetodaEksportu. Each pair of methods first copies the shared fields
 * through Uzupelnij, then the fields of its own class, with paczkomat point names and Allegro
 * identifiers moved into or out of a ParametryShipX. A round trip returns the original class only
 * when MetodaEksportu agrees with it, because that value is copied across unchanged.
 */
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.KONWERTERY
{
    public class ListInPostShipXFullKonwerter
    {
        public static ListInPostShipXFull Konwertuj(ListInPostShipX list)
        {
            // Types are compared for exact equality, so an instance of a class derived from one of
            // these five does not match and ends in NotImplementedException. A null list fails
            // here with NullReferenceException.
            var typListu = list.GetType();
            
            if (typListu == typeof(ListInPostKurier))  return KonwertujKurier((ListInPostKurier)list);
            if (typListu == typeof(ListInPostPaczkomaty)) return KonwertujPaczkomaty((ListInPostPaczkomaty)list);
            if (typListu == typeof(ListInPostPaczkomatyAllegro)) return KonwertujPaczkomatyAllegro((ListInPostPaczkomatyAllegro)list);
            if (typListu == typeof(ListInPostMiniPaczkaAllegro)) return KonwertujMiniPaczkeAllegro((ListInPostMiniPaczkaAllegro)list);
            if (typListu == typeof(ListInPostShipXKurierAllegro)) return KonwertujKurierAllegro((ListInPostShipXKurierAllegro)list);

            throw new NotImplementedException($"Nie ma metody konwersji listu typu: {typListu}");
        }

        public static ListInPostShipX Konwertuj(ListInPostShipXFull full)
        {
            // The target class follows from MetodaEksportu alone, e.g. InPostShipXAllegroPolecony
            // yields a ListInPostMiniPaczkaAllegro; any other method throws
            // NotImplementedException.
            if (full.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostKurier) return KonwertujKurier(full);
            if (full.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXPaczkomaty) return KonwertujPaczkomaty(full);
            if (full.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroPaczkomaty) return KonwertujPaczkomatyAllegro(full);
            if (full.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroPolecony) return KonwertujMiniPaczkeAllegro(full);
            if (full.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroKurier) return KonwertujKurierAllegro(full);

            throw new NotImplementedException($"Nie ma metody konwersji listu typu: {full.MetodaEksportu}");
        }

        /// <summary>
        /// Copies the fields common to every list from tymiDanymi into tenList by direct
        /// assignment, except EmailDoPowiadomien, which is passed through
        /// SerializacjaXml.KlonujSerializujac rather than assigned as is. Podpaczki and
        /// SposobNadania are copied here as well, and the converters below set them again with the
        /// same values.
        /// </summary>
        private static void Uzupelnij(ListInPostShipX tenList, ListInPostShipX tymiDanymi)
        {
            tenList.ID = tymiDanymi.ID;
            tenList.IdShpX = tymiDanymi.IdShpX;
            tenList.MetodaEksportu = tymiDanymi.MetodaEksportu;
            tenList.NumerListu = tymiDanymi.NumerListu;
            tenList.NumerZamkniecia = tymiDanymi.NumerZamkniecia;
            tenList.Status = tymiDanymi.Status;
            tenList.DataImportu = tymiDanymi.DataImportu;
            tenList.DataEksportu = tymiDanymi.DataEksportu;
            tenList.DataZamkniecia = tymiDanymi.DataZamkniecia;
            tenList.NazwaBazy = tymiDanymi.NazwaBazy;
            tenList.IdPms = tymiDanymi.IdPms;
            tenList.Pms = tymiDanymi.Pms;
            tenList.NumerPms = tymiDanymi.NumerPms;
            tenList.GuidKonta = tymiDanymi.GuidKonta;
            tenList.NazwaKonta = tymiDanymi.NazwaKonta;
            tenList.EmailDoPowiadomien = SerializacjaXml.KlonujSerializujac(tymiDanymi.EmailDoPowiadomien);
            tenList.Usluga = tymiDanymi.Usluga;
            tenList.Nadawca = tymiDanymi.Nadawca;
            tenList.Pobranie = tymiDanymi.Pobranie;
            tenList.Ubezpieczenie = tymiDanymi.Ubezpieczenie;
            tenList.CzyZwrotna = tymiDanymi.CzyZwrotna;
            tenList.Referencja = tymiDanymi.Referencja;
            tenList.Uwagi = tymiDanymi.Uwagi;
            tenList.SposobNadania = tymiDanymi.SposobNadania;
            tenList.Podpaczki = tymiDanymi.Podpaczki;
        }

        /// <summary>
        /// The courier list carries no paczkomat or Allegro data, so no ParametryShipX is created
        /// here; Podpaczki arrives through Uzupelnij.
        /// </summary>
        public static ListInPostShipXFull KonwertujKurier(ListInPostKurier list)
        {
            var res = new ListInPostShipXFull();
            Uzupelnij(res, list);

            res.Odbiorca = list.Odbiorca;
            res.UslugiDodatkowe = list.UslugiDodatkowe;

            return res;
        }

        /// <summary>
        /// Reads nothing from Parametry, so it works on a flat list whose Parametry was never
        /// filled.
        /// </summary>
        public static ListInPostKurier KonwertujKurier(ListInPostShipXFull full)
        {
            var res = new ListInPostKurier();
            Uzupelnij(res, full);

            res.Odbiorca = full.Odbiorca;
            res.Podpaczki = full.Podpaczki;
            res.UslugiDodatkowe = full.UslugiDodatkowe;

            return res;
        }

        /// <summary>
        /// PaczkomatDocelowy becomes Parametry.NazwaPunktuDocelowego and PaczkomatNadawczy becomes
        /// Parametry.NazwaPunktuNadawczego in a ParametryShipX created for this list.
        /// </summary>
        public static ListInPostShipXFull KonwertujPaczkomaty(ListInPostPaczkomaty list)
        {
            var res = new ListInPostShipXFull();
            Uzupelnij(res, list);

            res.Odbiorca = list.Odbiorca;
            res.Podpaczki = list.Podpaczki;
            res.UslugiDodatkowe = list.UslugiDodatkowe;
            res.Parametry = new ParametryShipX();
            res.Parametry.NazwaPunktuDocelowego = list.PaczkomatDocelowy;
            res.Parametry.NazwaPunktuNadawczego = list.PaczkomatNadawczy;
            res.SposobNadania = list.SposobNadania;
            return res;
        }

        /// <summary>
        /// Dereferences full.Parametry, so the flat list must carry a ParametryShipX, such as the
        /// one the paczkomaty and Allegro conversions into the flat form create.
        /// </summary>
        public static ListInPostPaczkomaty KonwertujPaczkomaty(ListInPostShipXFull full)
        {
            var res = new ListInPostPaczkomaty();

            Uzupelnij(res, full);
            res.Podpaczki = full.Podpaczki;
            res.Odbiorca = full.Odbiorca;
            res.UslugiDodatkowe = full.UslugiDodatkowe;
            res.PaczkomatDocelowy = full.Parametry.NazwaPunktuDocelowego;
            res.PaczkomatNadawczy = full.Parametry.NazwaPunktuNadawczego;
            res.SposobNadania = full.SposobNadania;

            return res;
        }


        /// <summary>
        /// Same mapping as plain paczkomaty, plus the Allegro user and transaction ids stored in
        /// Parametry; UslugiDodatkowe is not assigned.
        /// </summary>
        public static ListInPostShipXFull KonwertujPaczkomatyAllegro(ListInPostPaczkomatyAllegro list)
        {
            var res = new ListInPostShipXFull();
            Uzupelnij(res, list);

            res.Odbiorca = list.Odbiorca;
            res.Podpaczki = list.Podpaczki;
            res.Parametry = new ParametryShipX();
            res.Parametry.NazwaPunktuDocelowego = list.PaczkomatDocelowy;
            res.Parametry.NazwaPunktuNadawczego = list.PaczkomatNadawczy;
            res.SposobNadania = list.SposobNadania;
            res.Parametry.IdUzytkownikaAllegro = list.IdUzytkownikaAllegro;
            res.Parametry.IdTransakcjiAllegro = list.IdTransakcjiAllegro;
            return res;
        }

        /// <summary>
        /// Also dereferences full.Parametry, both for the point names and for the two Allegro ids.
        /// </summary>
        public static ListInPostPaczkomatyAllegro KonwertujPaczkomatyAllegro(ListInPostShipXFull full)
        {
            var res = new ListInPostPaczkomatyAllegro();

            Uzupelnij(res, full);
            res.Podpaczki = full.Podpaczki;
            res.Odbiorca = full.Odbiorca;
            res.PaczkomatDocelowy = full.Parametry.NazwaPunktuDocelowego;
            res.PaczkomatNadawczy = full.Parametry.NazwaPunktuNadawczego;
            res.SposobNadania = full.SposobNadania;
            res.IdUzytkownikaAllegro = full.Parametry.IdUzytkownikaAllegro;
            res.IdTransakcjiAllegro = full.Parametry.IdTransakcjiAllegro;

            return res;
        }

        /// <summary>
        /// Parametry here holds only the two Allegro ids; the point names stay unset because none
        /// are read from this list.
        /// </summary>
        public static ListInPostShipXFull KonwertujMiniPaczkeAllegro(ListInPostMiniPaczkaAllegro list)
        {
            var res = new ListInPostShipXFull();
            Uzupelnij(res, list);

            res.Odbiorca = list.Odbiorca;
            res.Podpaczki = list.Podpaczki;
            res.Parametry = new ParametryShipX();
            res.SposobNadania = list.SposobNadania;
            res.Parametry.IdUzytkownikaAllegro = list.IdUzytkownikaAllegro;
            res.Parametry.IdTransakcjiAllegro = list.IdTransakcjiAllegro;
            return res;
        }

        /// <summary>
        /// Needs full.Parametry for the Allegro ids; no point names are read back.
        /// </summary>
        public static ListInPostMiniPaczkaAllegro KonwertujMiniPaczkeAllegro(ListInPostShipXFull full)
        {
            var res = new ListInPostMiniPaczkaAllegro();

            Uzupelnij(res, full);
            res.Podpaczki = full.Podpaczki;
            res.Odbiorca = full.Odbiorca;
            res.SposobNadania = full.SposobNadania;
            res.IdUzytkownikaAllegro = full.Parametry.IdUzytkownikaAllegro;
            res.IdTransakcjiAllegro = full.Parametry.IdTransakcjiAllegro;

            return res;
        }

        /// <summary>
        /// Same shape as the mini-package conversion: Allegro ids go into a new ParametryShipX and
        /// no point names are set.
        /// </summary>
        public static ListInPostShipXFull KonwertujKurierAllegro(ListInPostShipXKurierAllegro list)
        {
            var res = new ListInPostShipXFull();
            Uzupelnij(res, list);

            res.Odbiorca = list.Odbiorca;
            res.Podpaczki = list.Podpaczki;
            res.Parametry = new ParametryShipX();
            res.SposobNadania = list.SposobNadania;
            res.Parametry.IdUzytkownikaAllegro = list.IdUzytkownikaAllegro;
            res.Parametry.IdTransakcjiAllegro = list.IdTransakcjiAllegro;
            return res;
        }

        /// <summary>
        /// Mirror of the method above; full.Parametry must be non-null.
        /// </summary>
        public static ListInPostShipXKurierAllegro KonwertujKurierAllegro(ListInPostShipXFull full)
        {
            var res = new ListInPostShipXKurierAllegro();

            Uzupelnij(res, full);
            res.Podpaczki = full.Podpaczki;
            res.Odbiorca = full.Odbiorca;
            res.SposobNadania = full.SposobNadania;
            res.IdUzytkownikaAllegro = full.Parametry.IdUzytkownikaAllegro;
            res.IdTransakcjiAllegro = full.Parametry.IdTransakcjiAllegro;

            return res;
        }

    }
}
