/*
 * Extends the shared warehouse-operation factory with three operation types that need Windows-side
 * helpers: user authorisation by code, position-state registration and warehouse-list printing.
 * Any other type is passed on to the base factory.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;

namespace DorvaTor.Model.MAGAZYN.OPERACJE
{
    public class OperacjeMagazynoweFactoryWindows : DorvaTor.ModelSTD.MAGAZYN.OPERACJE.OperacjeMagazynoweFactory, IOperacjeMagazynoweFactory
    {
        /// <summary>
        /// Kept as the derived type so its extra members, the code authorisation and the layout
        /// file names, can be reached; the base constructor receives the same object.
        /// </summary>
        DorvaTor.Model.MAGAZYN.OPERACJE.PomoceOperacjiMagazynowychWindows _pomoce;

        public OperacjeMagazynoweFactoryWindows(PomoceOperacjiMagazynowychWindows pomoce) : base(pomoce)
        {
            _pomoce = pomoce;
        }

        /// <summary>
        /// Hides the base Get rather than overriding it, so a call through a reference typed as the
        /// base class runs the base version and never builds these three operations.
        /// </summary>
        public new OperacjaMagazynowaBase Get(UstawienieOperacjiMagazynowejBase ustawienia, KontekstOperacjiMagazynowej kontekst)
        {
            var typ = ustawienia.Typ;
            if(typ== TypOperacjiMagazynowej.ZapytajOUzytkownikaModyfikujacegoIPrzypisanego)
            {
                // The casts assume the settings object's class matches its Typ; a mismatch throws
                // InvalidCastException.
                return new OperacjaZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego((UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego)ustawienia, kontekst, _pomoce.AutoryzacjaPoKodzie);
            }
            if(typ== TypOperacjiMagazynowej.OtworzOknoRejestracjiStanuPozycji)
            {
                return new OperacjaRejestracjiStanuPozycjio((UstawieniaOperacjiRejestracjiStanuPozycji)ustawienia, kontekst, _pomoce.RejestratorPozycji);
            }

            if (typ == TypOperacjiMagazynowej.WydrukListyMagazynowej)
            {
                var ustWydruku = _pomoce.UstawieniaModuluDlaZrodla.GetUstawieniaWydrukuListyMagazynowej();
                return new OperacjaWydrukuListyMagazynowej(kontekst, (UstawieniaOperacjiWydrukuListyMagazynowej)ustawienia, ustWydruku, _pomoce.NazwyPlikowLayoutu);
            }

            return base.Get(ustawienia, kontekst);
        }
    }
}
