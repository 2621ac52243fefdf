/*
 * Saves a warehouse list from the stored positions for the given transaction type. A single
 * transaction uses the processed document's positions, and a group transaction uses the positions
 * of all documents being changed. The constructor builds one ListyMagazynowe from the save
 * interface, the number generator and the user id, and each Wykonaj call reuses it. The saved list
 * is written back into the shared context for later operations to read. When there are no
 * positions, Wykonaj returns false and leaves the context unchanged.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Zapisuje listę magazynową z zapisanych pozycji: dla transakcji pojedynczej z pozycji
    /// przetwarzanego dokumentu, dla grupowej z pozycji wszystkich zmienianych dokumentów. Zapisana
    /// lista trafia do kontekstu, skąd biorą ją dalsze operacje (np. wydruk).
    /// </summary>
    public class OperacjaZapisaniaListyMagazynowej : OperacjaMagazynowaBase
    {
        readonly KontekstOperacjiMagazynowej _kontekst;
        readonly UstawieniaOperacjiZapisaniaListyMagazynowej _ustawienia;
        readonly ListyMagazynowe _listyMagazynowe;
        readonly int _idUzytkownika;

        public OperacjaZapisaniaListyMagazynowej(KontekstOperacjiMagazynowej kontekst, UstawieniaOperacjiZapisaniaListyMagazynowej ustawienia,
            IGeneratorNumeruListuMagazynowej generatorNumeru, IZapisywanieListyMagazynowej listyMagazynowe, int idUzytkownika)
        {
            _kontekst = kontekst;
            _ustawienia = ustawienia;
            _idUzytkownika = idUzytkownika;
            _listyMagazynowe = new ListyMagazynowe(listyMagazynowe, generatorNumeru, idUzytkownika);
        }

        /// <summary>
        /// Zwraca false, gdy nie ma pozycji do zapisania na liście.
        /// </summary>
        public override bool Wykonaj(TypObslugiwanejTransakcji typOperacji)
        {
            switch (typOperacji)
            {
                case TypObslugiwanejTransakcji.Pojedyncze:
                    if (!CzySaPozycje(_kontekst.PozycjePrzetwarzanegoDokumentu)) return false;
                    // Single and group results land in separate context properties, so a single
                    // save leaves any group list in place.
                    _kontekst.ZapisanaListaMagazynowaPojedyncza = _listyMagazynowe.ZapiszListe(_kontekst.PozycjePrzetwarzanegoDokumentu, _idUzytkownika);
                    return true;
                case TypObslugiwanejTransakcji.Grupowe:
                    if (!CzySaPozycje(_kontekst.PozycjeDokumentowDoZmiany)) return false;
                    _kontekst.ZapisanaListaMagazynowaGrupowa = _listyMagazynowe.ZapiszListe(_kontekst.PozycjeDokumentowDoZmiany, _idUzytkownika);
                    return true;
                // Any other enum value throws instead of returning false, so callers see it as an
                // error, not as an empty list.
                default:
                    throw new InvalidOperationException($"Brak obsługi zapisu listy magazynowej dla typu transakcji: {typOperacji}");
            }
        }

        /// <summary>
        /// Null and an empty list both mean nothing to save, so a list with one position passes and
        /// a list with zero fails.
        /// </summary>
        static bool CzySaPozycje(List<PozycjaKompletacji> pozycje)
        {
            return pozycje != null && pozycje.Count > 0;
        }
    }
}
