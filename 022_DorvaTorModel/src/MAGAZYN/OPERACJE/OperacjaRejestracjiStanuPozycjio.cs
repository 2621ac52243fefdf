/*
 * Runs a warehouse step that hands document positions to a registrar, optionally resetting each
 * position's state first, and stores the collection the registrar returns back into the shared
 * operation context. The transaction type selects whether the single-document list or the list of
 * documents to change is used.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.MAGAZYN.OPERACJE
{
    public class OperacjaRejestracjiStanuPozycjio : OperacjaMagazynowaBase
    {
        IMagazynRejestratorPozycji _rejestrator;
        KontekstOperacjiMagazynowej _kontekst;
        UstawieniaOperacjiRejestracjiStanuPozycji _ustawienia;

        public OperacjaRejestracjiStanuPozycjio(
            UstawieniaOperacjiRejestracjiStanuPozycji ustawienia,
         KontekstOperacjiMagazynowej kontekst,
         IMagazynRejestratorPozycji rejestrator)
        {
            _ustawienia = ustawienia;
            _kontekst = kontekst;
            _rejestrator = rejestrator;
        }

        /// <summary>
        /// Returns true only when the registrar returns a collection; a null result returns false
        /// and leaves the context's list as it was.
        /// </summary>
        public override bool Wykonaj(TypObslugiwanejTransakcji typOperacji)
        {
            if (typOperacji == TypObslugiwanejTransakcji.Pojedyncze)
            {
                // The base state is applied before registration, so the registrar sees the
                // positions already reset. The reset is done in place and remains even if
                // registration then returns null.
                if (_ustawienia.UstawiajStanPoczatkowy)
                {
                    UstawStanBazowy(_kontekst.PozycjePrzetwarzanegoDokumentu);
                }

                var nowaKolecjaPozycji = _rejestrator.Zarejestruj(_kontekst.PozycjePrzetwarzanegoDokumentu);
                if (nowaKolecjaPozycji != null)
                {
                    // Replacing the list in the context lets later operations in the same sequence
                    // work on the registered positions.
                    _kontekst.PozycjePrzetwarzanegoDokumentu = nowaKolecjaPozycji;
                    return true;
                }
                return false;
            }

            if (typOperacji == TypObslugiwanejTransakcji.Grupowe)
            {
                if (_ustawienia.UstawiajStanPoczatkowy)
                {
                    UstawStanBazowy(_kontekst.PozycjeDokumentowDoZmiany);
                }

                var nowaKolecjaPozycji = _rejestrator.Zarejestruj(_kontekst.PozycjeDokumentowDoZmiany);
                if (nowaKolecjaPozycji != null)
                {
                    _kontekst.PozycjeDokumentowDoZmiany = nowaKolecjaPozycji;
                    return true;
                }
                return false;
            }

            // Any other transaction type throws instead of returning false.
            throw new NotImplementedException($"Brak obslugi rejestracji stanu dla typu transakcji: {typOperacji}");
        }

        void UstawStanBazowy(List<DorvaTor.ModelSTD.MAGAZYN.POZYCJE.PozycjaKompletacji> pozycje)
        {
            foreach (var pozycja in pozycje)
            {
                pozycja.Stan = _ustawienia.StanBazowy;
            }
        }
    }
}
