/*
 * Prints a warehouse list either for the single document being processed or for a group of
 * documents. Each call builds a fresh printer object from the print settings and the layout file
 * names. Both paths return true once printing has been invoked; any other transaction type throws.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System;

namespace DorvaTor.Model.MAGAZYN.OPERACJE
{
    public class OperacjaWydrukuListyMagazynowej : OperacjaMagazynowaBase
    {
        KontekstOperacjiMagazynowej _kontekst;
        UstawieniaOperacjiWydrukuListyMagazynowej _ustawienia;
        DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA.UstawieniaWydrukuListyMagazynowejBase _ustWydruku;
        NazwyPlikowZLayoutem _nazwyPlikowZLayoutem;

        public OperacjaWydrukuListyMagazynowej(KontekstOperacjiMagazynowej kontekst,
            UstawieniaOperacjiWydrukuListyMagazynowej ustawienia,
            DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA.UstawieniaWydrukuListyMagazynowejBase ustWydruku,
            NazwyPlikowZLayoutem nazwyPlikowZLayoutem)
        {
            _ustawienia = ustawienia;
            _kontekst = kontekst;
            _ustWydruku = ustWydruku;
            _nazwyPlikowZLayoutem = nazwyPlikowZLayoutem;
        }

        public override bool Wykonaj(TypObslugiwanejTransakcji typOperacji)
        {
            if(typOperacji==TypObslugiwanejTransakcji.Pojedyncze)
            {
                // Clone copies the table's columns but none of its rows; ImportRow then adds a
                // copy of the processed row, giving the printer a one-row table with the same
                // schema.
                var ndt = _kontekst.PrzetwarzanyDokument.Table.Clone();

                ndt.ImportRow(_kontekst.PrzetwarzanyDokument);
                // When no list has been saved, the number is an empty string rather than null.
                var numer = _kontekst.ZapisanaListaMagazynowaPojedyncza?.NumerPelny ?? string.Empty;

                DrukowanieListyMagazynowej drukListyMagazynowej = new DrukowanieListyMagazynowej(_ustWydruku, _nazwyPlikowZLayoutem);
                drukListyMagazynowej.Drukuj(numer, ndt);
                return true;
            }

            if(typOperacji== TypObslugiwanejTransakcji.Grupowe)
            {
                var numer = _kontekst.ZapisanaListaMagazynowaGrupowa?.NumerPelny ?? string.Empty;
                // The group table is picked from the dataset by the table name stored in the
                // operation settings.
                var dt = _kontekst.PozycjeDokumentowDoZmianyDs.Tables[_ustawienia.KontekstWydruku];

                DrukowanieListyMagazynowej drukListyMagazynowej = new DrukowanieListyMagazynowej(_ustWydruku, _nazwyPlikowZLayoutem);
                drukListyMagazynowej.Drukuj(numer, dt);
                return true;
            }

            throw new NotImplementedException($"Brak obslugi wydruku dla typu transakcji: {typOperacji}");
        }
    }
}
