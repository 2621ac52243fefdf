/*
 * Asks a user to authorise by code, then records that user as the one modifying the data and
 * assigns them to each position being processed. A null authorisation result returns false and
 * changes nothing in the context.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using System;

namespace DorvaTor.Model.MAGAZYN.OPERACJE
{
    public class OperacjaZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego : OperacjaMagazynowaBase
    {
        IUzytkownikAutoryzacjaPoKodzie _autoryzacja;
        KontekstOperacjiMagazynowej _kontekst;
        UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego _ustawienia;

        public OperacjaZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego(
            UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego ustawienia,
            KontekstOperacjiMagazynowej kontekst,
            IUzytkownikAutoryzacjaPoKodzie autoryzacja)
        {
            _ustawienia = ustawienia;
            _kontekst = kontekst;
            _autoryzacja = autoryzacja;
        }

        public override bool Wykonaj(TypObslugiwanejTransakcji typOperacji)
        {
            var daneUzytkownika = _autoryzacja.Autoryzuj();
            if (daneUzytkownika != null)
            {
                // The context is updated before the transaction type is checked, so for an
                // unsupported type these values are already set when the exception is thrown.
                _kontekst.IdUzytkownikaModyfikujacego = daneUzytkownika.ID;
                _kontekst.DaneUzytkownikaModyfikujacego = daneUzytkownika;

                if (typOperacji == TypObslugiwanejTransakcji.Pojedyncze)
                {
                    // Single mode assigns the user to the current document's positions; group mode
                    // below uses the positions of all documents to change.
                    foreach (var pozycja in _kontekst.PozycjePrzetwarzanegoDokumentu)
                    {
                        pozycja.IdPrzypisanegoUzytkownika = daneUzytkownika.ID;
                    }
                    return true;
                }

                if (typOperacji == TypObslugiwanejTransakcji.Grupowe)
                {
                    foreach (var pozycja in _kontekst.PozycjeDokumentowDoZmiany)
                    {
                        pozycja.IdPrzypisanegoUzytkownika = daneUzytkownika.ID;
                    }
                    return true;
                }

                throw new NotImplementedException($"Brak obslugi przpisania użytkownika dla typu operacji: {typOperacji}");
            }
            return false;
        }
    }
}
