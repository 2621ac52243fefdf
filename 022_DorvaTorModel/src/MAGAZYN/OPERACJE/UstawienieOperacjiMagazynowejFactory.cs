/*
 * Creates a new default settings object for a given warehouse operation type. Each supported type
 * starts in group transaction mode, then receives its type and a freshly generated identifier,
 * while an unsupported type throws.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System;

namespace DorvaTor.Model.MAGAZYN.OPERACJE
{
    public class UstawienieOperacjiMagazynowejFactory
    {
        public static UstawienieOperacjiMagazynowejBase Get(TypOperacjiMagazynowej typ)
        {
            UstawienieOperacjiMagazynowejBase ustawienie = null;

            if (typ == TypOperacjiMagazynowej.ZapytajOUzytkownikaModyfikujacegoIPrzypisanego)
            {
                ustawienie = new UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.Grupowe;
            }
            else if(typ==TypOperacjiMagazynowej.OtworzOknoRejestracjiStanuPozycji)
            {
                ustawienie = new UstawieniaOperacjiRejestracjiStanuPozycji();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.Grupowe;
            }
            else if(typ== TypOperacjiMagazynowej.WydrukListyMagazynowej)
            {
                ustawienie = new UstawieniaOperacjiWydrukuListyMagazynowej();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.Grupowe;
            }
            else if ( typ== TypOperacjiMagazynowej.WyslijPowiadomienie)
            {
                ustawienie = new UstawieniaOperacjiWyslaniaPowiadomienia();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.Grupowe;
            }
            else if (typ== TypOperacjiMagazynowej.WydrukWlasny)
            {
                ustawienie = new UstawieniaOperacjiWydruku();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.Grupowe;
            }
            else if (typ== TypOperacjiMagazynowej.RejestracjaListyMagazynowej)
            {
                ustawienie = new UstawieniaOperacjiZapisaniaListyMagazynowej();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.Grupowe;
            }
            else
            {
                // Any enum value not handled above throws here, so callers never receive null.
                throw new NotImplementedException($"Brak geneowania ustawień dla typu: {typ}");
            }

            // Set after the branches so that each created object carries the requested type,
            // whichever class was built.
            ustawienie.Typ = typ;
            // Format "N" gives 32 hex digits without hyphens, so each call yields a new
            // identifier, even for the same type.
            ustawienie.Guid = Guid.NewGuid().ToString("N");

            return ustawienie;
        }
    }
}
