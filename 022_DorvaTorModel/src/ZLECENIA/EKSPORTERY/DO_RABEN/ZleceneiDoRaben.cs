/*
 * Converts a full order into a Raben waybill. Identifiers come from the order, the account
 * supplies its Id, and four parties plus one package are built by private helpers. Each call
 * creates a new message identifier, so converting the same order twice gives two different
 * waybills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_RABEN
{
    /// <summary>
    /// Klasa konwerujaca zlecenie pelne na zlecenie RABEN
    /// </summary>
    public class ZleceneiDoRaben
    {
        /// <summary>
        /// Konwertuj zlecenie na list RABEN
        /// </summary>
        /// <param name="zlecenie">zlecenie do konwersji</param>
        /// <param name="ustawienia">ustawienia nadania</param>
        /// <param name="konto">konto z ktorego znane jest nadanie</param>
        /// <returns>List RABEN</returns>
        public static ListRaben Konwertuj(ZleceniePelne zlecenie, ZleceneiDoRabenUstawienia ustawienia, KontoRaben konto)
        {
            // Source is always Zlecenie and the database name is always empty,
            // whatever the order holds.
            ListRaben result = new ListRaben();

            result.DataImportu = zlecenie.DataImportu;
            result.Pms = Zrodlo.Zlecenie;
            result.NumerPms = zlecenie.NumerPelny;
            // The numeric ID is sent as its decimal string, so 42 becomes "42".
            result.IdPms = zlecenie.ID.ToString();
            result.NazwaBazy = string.Empty;

            // konto is dereferenced without a check, so a null account throws here.
            result.GuidKonta = konto.Id;

            // Format "N" yields 32 hex digits with no hyphens.
            result.IdentyfikatorKomunikatu = Guid.NewGuid().ToString("N");
            result.InstrukcjePodjecia = string.Empty;
            result.InstrukcjaTransportu = string.Empty;
            // The invoice number is the full order number, the same value as NumerPms.
            result.NumerFaktury = GetNumerFaktury(zlecenie, ustawienia);
            // Which KonwertujAdres overload runs depends on each property's static type, and only
            // the Adres overload tolerates null.
            result.Nadawca = KonwertujAdres(zlecenie.Zleceniodawca);
            result.Odbiorca = KonwertujAdres(zlecenie.Odbiorca);
            result.AdresZaladunku = KonwertujAdres(zlecenie.MiejsceZaladunku);
            result.AdresRozladunku = KonwertujAdres(zlecenie.MiejsceDostawy);
            result.Uslugi = new UslugiRaben();
            result.Podpaczki = GetPodpaczki(zlecenie.Pozycje);

            return result;
        }

        private static List<PodpaczkaRaben> GetPodpaczki(List<Pozycja> pozycje)
        {
            PodpaczkaRaben result = new PodpaczkaRaben();
            // Weight is the sum over all items, and an empty list gives 0.
            result.Waga = pozycje.Sum(x => x.Waga);
            // Dimensions are fixed at 1, 1.1 and 1.2 whatever the items are.
            result.Szerokosc = 1M;
            result.Dlugosc = 1.1M;
            result.Wysokosc = 1.2M;

            // Every waybill gets exactly one package.
            return new List<PodpaczkaRaben> {result};
        }

        private static PartnerRaben KonwertujAdres(Adres kontrahent)
        {
            // A missing address yields an empty partner instead of an exception.
            if (kontrahent == null)
                return new PartnerRaben();
            return new PartnerRaben
            {
                Nazwa = kontrahent.GetNazwa(),
                KodKraju = kontrahent.Kraj.Kod,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miasto,
                Adres = kontrahent.GetUlicaDomLokal(),
                OsobaKontaktowa = string.Empty,
                Telefon = kontrahent.Telefon,
                Email = kontrahent.Email
            };
        }
        
        /// <summary>
        /// There is no null check here: a null Kontrahent, or one without AdresSiedziby or Kraj,
        /// throws.
        /// </summary>
        private static PartnerRaben KonwertujAdres(Kontrahent kontrahent)
        {
            return new PartnerRaben
            {
                Nazwa = kontrahent.Nazwa,
                KodKraju = kontrahent.AdresSiedziby.Kraj.Kod,
                KodPocztowy = kontrahent.AdresSiedziby.KodPocztowy,
                Miasto = kontrahent.AdresSiedziby.Miasto,
                Adres = kontrahent.AdresSiedziby.GetUlicaDomLokal(),
                OsobaKontaktowa = string.Empty,
                Telefon = kontrahent.Telefon,
                Email = kontrahent.Email
            };
        }

        private static string GetNumerFaktury(ZleceniePelne zlecenie, ZleceneiDoRabenUstawienia ustawienia)
        {
            return zlecenie.NumerPelny;
        }
    }
}
