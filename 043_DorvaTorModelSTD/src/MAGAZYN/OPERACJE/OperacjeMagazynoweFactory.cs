/*
 * Turns a saved operation setting into a runnable operation object, taking shared dependencies
 * from the PomoceOperacjiMagazynowych given at construction. Each call builds a new operation, and
 * the factory keeps no state besides that reference.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using System;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    public class OperacjeMagazynoweFactory : IOperacjeMagazynoweFactory
    {
        private PomoceOperacjiMagazynowych _pomoce;

        public OperacjeMagazynoweFactory(PomoceOperacjiMagazynowych pomoce)
        {
            _pomoce = pomoce;
        }

        public OperacjaMagazynowaBase Get(UstawienieOperacjiMagazynowejBase ustawienia, KontekstOperacjiMagazynowej kontekst)
        {
            // Each branch casts the setting, so it must be the subclass matching its Typ; a
            // mismatch throws InvalidCastException.
            switch (ustawienia.Typ)
            {
                // These three types exist in the catalogue but cannot be created here, and asking
                // for them always throws.
                case TypOperacjiMagazynowej.ZapytajOUzytkownikaModyfikujacegoIPrzypisanego:
                case TypOperacjiMagazynowej.WydrukListyMagazynowej:
                case TypOperacjiMagazynowej.OtworzOknoRejestracjiStanuPozycji:
                    throw new InvalidOperationException($"Nie można uruchamiać operacji typu: {ustawienia.Typ}");
                case TypOperacjiMagazynowej.WydrukWlasny:

                    return new OperacjaWydruku((UstawieniaOperacjiWydruku)ustawienia, kontekst, _pomoce.BazaUstawien, _pomoce.DefinicjeWydrukow, _pomoce.SciezkaKataloguWydrukow, _pomoce.ZrodloFiltrowanie);
                case TypOperacjiMagazynowej.WyslijPowiadomienie:

                    return new OperacjaWyslaniaPowiadomienia((UstawieniaOperacjiWyslaniaPowiadomienia)ustawienia, kontekst, _pomoce.Powiadomienia);

                case TypOperacjiMagazynowej.RejestracjaListyMagazynowej:

                    // The modifying user's id is read from the context, not from the setting.
                    return new OperacjaZapisaniaListyMagazynowej(kontekst, (UstawieniaOperacjiZapisaniaListyMagazynowej)ustawienia, _pomoce.GeneratorNumeruListyMagazynowej, _pomoce.ListyMagazynowe, kontekst.IdUzytkownikaModyfikujacego);


                // Any type without a branch above throws NotImplementedException.
                default:
                    throw new NotImplementedException($"Brak obsługi akcji typu: {ustawienia.Typ}");
            }
        }
    }
}
