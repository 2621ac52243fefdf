/*
 * Mirrors the InPost next-step choices but names the Allegro system for deletion and adds a sixth
 * option to fetch package data, with Polish display text in Description.
 */
using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK.WZA
{
    public enum BrakListuCoDalejWza
    {
        [Description("Anuluj przygotowanie listu")]
        Anuluj,
        [Description("Sprawdz jeszcze raz")]
        SprawdzStatus,
        [Description("Zapisz i przerwij")]
        ZapiszPrzerwij,
        [Description("Usuń list z systemu Allegro i stwórz nowy")]
        UsunList,
        [Description("Utwórz nowy list")]
        UtworzKolejny,
        [Description("Pobierz dane paczki")]
        PobierzDanePaczki
        
    }
}
