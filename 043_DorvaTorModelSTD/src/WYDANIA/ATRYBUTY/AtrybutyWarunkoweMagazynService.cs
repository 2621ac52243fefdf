/*
 * Evaluates conditional warehouse attributes against a document. A single condition reads the
 * document value through AtrybutyMagazynService as text, integer or decimal, chosen by its
 * comparison kind, and hands it with the condition to SprawdzenieWarunkuService; a group combines
 * its conditions with AND or OR, and FiltrujSpelnione keeps the groups that pass.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    public class AtrybutyWarunkoweMagazynService
    {
        /// <summary>
        /// Created once in the constructor and reused for every value read by this instance.
        /// </summary>
        private AtrybutyMagazynService _atrybutyService;

        public AtrybutyWarunkoweMagazynService()
        {
            this._atrybutyService = new AtrybutyMagazynService();
        }

        public bool CzySpelniony(AtrybutWarunkowyMagazyn atrybut, IZrodloAtrybutu dokument)
        {
            // The comparison kind alone picks both the getter and the checker overload; any kind
            // other than the three listed throws InvalidOperationException.
            switch (atrybut.Warunek.RodzajPorownania)
            {
                case RodzajPorownaniaAtrybutu.Tekstowe:
                    return this.CzyWarunekSpelnionyTekstowe(atrybut, dokument);
                case RodzajPorownaniaAtrybutu.LiczbyCalkowite:
                    return this.CzyWarunekSpelnionyCalkowite(atrybut, dokument);
                case RodzajPorownaniaAtrybutu.LiczbyRzeczywiste:
                    return this.CzyWarunekSpelnionyRzeczywiste(atrybut, dokument);
                default:
                    throw new InvalidOperationException(string.Format("Brak obsługi porównywania wartości o typie '{0}' dla dokumentu magazynowego", atrybut.Warunek.RodzajPorownania));
            }
        }

        public bool CzySpelniony(GrupaAtrybutowWarunkowychMagazyn grupa, IZrodloAtrybutu dokument)
        {
            // All and Any stop at the first deciding condition, so later conditions are not
            // evaluated; an empty group passes under Oraz and fails under Lub.
            switch (grupa.Porownanie)
            {
                case SposobPorownaniaWarunkow.Oraz:
                    return grupa.Warunki.All(x => this.CzySpelniony(x, dokument));
                case SposobPorownaniaWarunkow.Lub:
                    return grupa.Warunki.Any(x => this.CzySpelniony(x, dokument));
            }
            // Reached for any Porownanie value other than Oraz or Lub.
            throw new InvalidOperationException(string.Format("Brak obsługi porównywania atrybutów warunkowych ze sposobem porównywania '{0}' dla dokumentu", grupa.Porownanie));
        }

        private bool CzyWarunekSpelnionyTekstowe(AtrybutWarunkowyMagazyn atrybut, IZrodloAtrybutu dokument)
        {
            string wartoscDokumentu = this._atrybutyService.GetTekst(dokument, atrybut.Atrybuty);
            // A new checker is created per call; its overload is chosen by the value's static
            // type, string here, decimal and int in the two methods below.
            SprawdzenieWarunkuService sprawdzenieWarunku = new SprawdzenieWarunkuService();
            return sprawdzenieWarunku.CzySpelniony(atrybut.Warunek, wartoscDokumentu);
        }

        private bool CzyWarunekSpelnionyRzeczywiste(AtrybutWarunkowyMagazyn atrybut, IZrodloAtrybutu dokument)
        {
            decimal wartoscDokumentu = this._atrybutyService.GetRzeczywista(dokument, atrybut.Atrybuty);
            SprawdzenieWarunkuService sprawdzenieWarunku = new SprawdzenieWarunkuService();
            return sprawdzenieWarunku.CzySpelniony(atrybut.Warunek, wartoscDokumentu);
        }

        private bool CzyWarunekSpelnionyCalkowite(AtrybutWarunkowyMagazyn atrybut, IZrodloAtrybutu dokument)
        {
            int wartoscDokumentu = this._atrybutyService.GetCalkowita(dokument, atrybut.Atrybuty);
            SprawdzenieWarunkuService sprawdzenieWarunku = new SprawdzenieWarunkuService();
            return sprawdzenieWarunku.CzySpelniony(atrybut.Warunek, wartoscDokumentu);
        }

        public List<GrupaAtrybutowWarunkowychMagazyn> FiltrujSpelnione(List<GrupaAtrybutowWarunkowychMagazyn> grupy, ZrodloAtrybutuMagazyn zrodlo)
        {
            // Groups are evaluated by a separately constructed instance rather than this one, and
            // zrodlo is passed as the document.
            AtrybutyWarunkoweMagazynService algorytmSwap = new AtrybutyWarunkoweMagazynService();

            // Returns a new list of matching groups in input order; the input list is not
            // modified, and an empty input gives an empty result.
            List<GrupaAtrybutowWarunkowychMagazyn> spelnione = new List<GrupaAtrybutowWarunkowychMagazyn>();
            foreach (GrupaAtrybutowWarunkowychMagazyn grupa in grupy)
            {
                if (algorytmSwap.CzySpelniony(grupa, zrodlo))
                {
                    spelnione.Add(grupa);
                }
            }
            return spelnione;
        }
    }
}
