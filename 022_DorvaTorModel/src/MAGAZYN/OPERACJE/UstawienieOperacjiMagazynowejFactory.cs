using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System;

namespace DorvaTor.Model.MAGAZYN.OPERACJE
{
    public class UstawienieOperacjiMagazynowejFactory
    {
        /// <summary>
        /// Builds fresh settings for the given operation type. Every supported type starts bound to
        /// DokumentPrzypisywanyDoListyGrupowej.
        /// </summary>
        public static UstawienieOperacjiMagazynowejBase Get(TypOperacjiMagazynowej typ)
        {
            UstawienieOperacjiMagazynowejBase ustawienie = null;

            if (typ == TypOperacjiMagazynowej.ZapytajOUzytkownikaModyfikujacegoIPrzypisywanego)
            {
                ustawienie = new UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.DokumentPrzypisywanyDoListyGrupowej;
            }
            else if(typ==TypOperacjiMagazynowej.Rejestruj_Stan_Pozycji)
            {
                ustawienie = new UstawieniaOperacjiRejestracjiStanuPozycji();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.DokumentPrzypisywanyDoListyGrupowej;
            }
            else if(typ== TypOperacjiMagazynowej.Drukuj_Liste)
            {
                ustawienie = new UstawieniaOperacjiWydrukuListyMagazynowej();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.DokumentPrzypisywanyDoListyGrupowej;
            }
            else if ( typ== TypOperacjiMagazynowej.WyslaniePowiadomien)
            {
                ustawienie = new UstawieniaOperacjiWyslaniaPowiadomienia();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.DokumentPrzypisywanyDoListyGrupowej;
            }
            else if (typ== TypOperacjiMagazynowej.DrukujUproszczonyPaczkowy)
            {
                ustawienie = new UstawieniaOperacjiWydruku();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.DokumentPrzypisywanyDoListyGrupowej;
            }
            else if (typ== TypOperacjiMagazynowej.ZapisListeMagazynowa)
            {
                ustawienie = new UstawieniaOperacjiZapisaniaListyMagazynowej();
                ustawienie.RodzajObslugiwanejTransakcji = TypObslugiwanejTransakcji.DokumentPrzypisywanyDoListyGrupowej;
            }
            else
            {
                // Unsupported types throw here, so ustawienie is never null below.
                throw new NotImplementedException($"Brak geneowania ustawień dla typu: {typ}");
            }

            ustawienie.Typ = typ;
            // The "N" format gives 32 hex digits without hyphens. Each call gets a distinct id,
            // even for the same type.
            ustawienie.Guid = Guid.NewGuid().ToString("N");

            return ustawienie;
        }
    }
}
