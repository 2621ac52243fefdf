/*
 * Additional fields of a subpackage, numbered 0–24 in sequence; Niestandard is 0, so an unassigned
 * field reads as Niestandard.
 */
namespace DorvaTor.ModelSTD.HISTORIA.ENUMS
{
    public enum DodatkowePolaPodpaczki { Niestandard = 0, LiczbaOpakowan = 1, Wartosc = 2, DuzaPaczka = 3, OpisZawartosci = 4, DaneKlienta = 5, Referencja = 6, Gabaryt = 7, Objetosc = 8, LiczbaOpakowanZwrotnych = 9, IloscMiejscaPaletowego = 10, Ubezpieczenie = 11, Ostroznie = 12, Pietrowanie = 13, Uwagi = 14, ADR = 15, Temp = 16, Oznaczenie = 17, MetryLadowne = 18, Pobranie = 19, Uslugi = 20, Zabezpieczenie = 21, ZwrotPalet = 22, JednostekTransportowych = 23, Kategoria = 24 }
}
