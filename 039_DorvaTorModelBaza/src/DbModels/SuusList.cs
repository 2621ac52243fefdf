/*
 * Wide flat record of public get/set properties keyed by an int Id, with no logic. The Odbiorca,
 * Rozladunek, Spedytor and Zaladunek groups each carry the same ten fields: Nazwa, Nazwisko,
 * Miasto, KodPocztowy, KodKraju, Ulica, UlicaNr, Telefon, TelefonGsm and Email, so one mapping can
 * fill any of them. Service options follow as Usl properties, mostly string flags with short?
 * codes and decimal? amounts. Nothing in the class checks them against each other.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class SuusList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string Referencja { get; set; }
        /// <summary>
        /// Each date appears twice, as a DateTime? value and a string companion (DataZaladunkuUst,
        /// DataRozladunkuUst). This class does not keep the two in sync.
        /// </summary>
        public DateTime? DataZaladunku { get; set; }
        public string DataZaladunkuUst { get; set; }
        public DateTime? DataRozladunku { get; set; }
        public string DataRozladunkuUst { get; set; }
        public string OpisTowarow { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// Nullable short code, so null and 0 are separate states.
        /// </summary>
        public short? FormulaHandlowa { get; set; }
        public string GrupaKosztowa { get; set; }
        /// <summary>
        /// Fracht is a string, with its currency in WalutaFrachtu, so it is not a number until
        /// parsed.
        /// </summary>
        public string Fracht { get; set; }
        public string WalutaFrachtu { get; set; }
        public string Kategoria { get; set; }
        public string OdbiorcaNazwa { get; set; }
        public string OdbiorcaNazwisko { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaKodKraju { get; set; }
        public string OdbiorcaUlica { get; set; }
        public string OdbiorcaUlicaNr { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public string OdbiorcaTelefonGsm { get; set; }
        public string OdbiorcaEmail { get; set; }
        public string RozladunekNazwa { get; set; }
        public string RozladunekNazwisko { get; set; }
        public string RozladunekMiasto { get; set; }
        public string RozladunekKodPocztowy { get; set; }
        public string RozladunekKodKraju { get; set; }
        public string RozladunekUlica { get; set; }
        public string RozladunekUlicaNr { get; set; }
        public string RozladunekTelefon { get; set; }
        public string RozladunekTelefonGsm { get; set; }
        public string RozladunekEmail { get; set; }
        public string SpedytorNazwa { get; set; }
        public string SpedytorNazwisko { get; set; }
        public string SpedytorMiasto { get; set; }
        public string SpedytorKodPocztowy { get; set; }
        public string SpedytorKodKraju { get; set; }
        public string SpedytorUlica { get; set; }
        public string SpedytorUlicaNr { get; set; }
        public string SpedytorTelefon { get; set; }
        public string SpedytorTelefonGsm { get; set; }
        public string SpedytorEmail { get; set; }
        public string ZaladunekNazwa { get; set; }
        public string ZaladunekNazwisko { get; set; }
        public string ZaladunekMiasto { get; set; }
        public string ZaladunekKodPocztowy { get; set; }
        public string ZaladunekKodKraju { get; set; }
        public string ZaladunekUlica { get; set; }
        public string ZaladunekUlicaNr { get; set; }
        public string ZaladunekTelefon { get; set; }
        public string ZaladunekTelefonGsm { get; set; }
        public string ZaladunekEmail { get; set; }
        /// <summary>
        /// Money values are decimal?, exact in base ten, with null meaning no amount was given.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public decimal? KwotaUbezpieczenia { get; set; }
        public string UslWinda { get; set; }
        public string UslPowiadNadawcy { get; set; }
        public string UslPowiadOdbiorcy { get; set; }
        public string UslDzNrDok { get; set; }
        /// <summary>
        /// The UslDz group mixes types: a string number, two short? codes and a string description.
        /// </summary>
        public short? UslDzZnacznik { get; set; }
        public short? UslDzTyp { get; set; }
        public string UslDzOpis { get; set; }
        /// <summary>
        /// UslDostWlasTyp is a short? code with a string terminal number beside it, and both are
        /// set independently.
        /// </summary>
        public short? UslDostWlasTyp { get; set; }
        public string UslDostWlasNrTerm { get; set; }
        public string UslOdbWlasnyImieNazw { get; set; }
        public string UslOdbWlasnyNrDokToz { get; set; }
        public string UslPaleciak { get; set; }
        public string UslZalBoczny { get; set; }
        public string UslRozBoczny { get; set; }
        public string UslRozNaGodz { get; set; }
        public short? UslPrzedzialDost { get; set; }
        public string UslAwizacjaSms { get; set; }
        public string UslWniesienei { get; set; }
        /// <summary>
        /// TypZamowienia is a short? code placed among the Usl fields, with null distinct from 0.
        /// </summary>
        public short? TypZamowienia { get; set; }
        public string UslGodzRozladunku { get; set; }
        /// <summary>
        /// The UslUb group holds a decimal? cost, a short? kind code and three string flags.
        /// </summary>
        public decimal? UslUbKoszt { get; set; }
        public short? UslUbRodzajTowaru { get; set; }
        public string UslUbKlauzulaStrajk { get; set; }
        public string UslUbKlauzulaWojna { get; set; }
        public string UslUbOswiadczenie { get; set; }
    }
}
