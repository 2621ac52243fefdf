/*
 * Picks the parcel-locker size for an order from GabarytUstawienia in a fixed order of precedence:
 * fixed default size, operator choice, or computation from the packages assigned to the order's
 * offers. Any case that cannot be settled automatically falls back to asking the operator through
 * IWyborGabarytuPaczkomatu, with a message saying why.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    public class GabarytService
    {
        private GabarytUstawienia _ustawienia;
        private IWyborGabarytuPaczkomatu _wyborPrzezOperatora;

        public GabarytService(GabarytUstawienia ustawienia, IWyborGabarytuPaczkomatu wyborPrzezOperatora)
        {
            _ustawienia = ustawienia;
            _wyborPrzezOperatora = wyborPrzezOperatora;
        }

        public TypPaczkiPaczkomat Get(RekordTransakcjiAllegroRest transakcja)
        {
            // The first true flag decides; e.g. with WstawiajDomyslny and ZOpakowanDoAukcji both
            // true, the default size is returned and the packages are never read.
            if (_ustawienia.WstawiajDomyslny)
            {
                return _ustawienia.DomyslnyGabaryt;
            }
            if (_ustawienia.WpisywanyPrzezOperatora)
            {
                return _wyborPrzezOperatora.Wybierz();
            }
            if (_ustawienia.ZOpakowanDoAukcji)
            {
                // ZOpakowanDoAukcjiPojedyncze is checked before ZOpakowanDoAukcjiMaxObjetosc, so
                // when both are true the largest-volume rule is never used.
                if (_ustawienia.ZOpakowanDoAukcjiPojedyncze)
                {
                    // Only exactly one package is sized automatically; zero, or two or more, go to
                    // the operator with the package count in the prompt.
                    if (transakcja.OpakowaniaDoAukcji.Count == 1)
                    {
                        var opakowanie = transakcja.OpakowaniaDoAukcji[0];
                        var obliczanieGabarytu = new ObliczanieGabarytuPaczkomatu(new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat());
                        // The size comes from the package's length, width and height checked
                        // against the maximum-dimension definitions.
                        return obliczanieGabarytu.WyznaczGabarytPaczkomatu(opakowanie.Wymiary.Dlugosc, opakowanie.Wymiary.Szerokosc, opakowanie.Wymiary.Wysokosc);
                    }
                    else
                    {
                        return _wyborPrzezOperatora.Wybierz(string.Format("Przypisanych opakowań: {0}, wybierz gabaryt ręcznie:", transakcja.OpakowaniaDoAukcji.Count));
                    }
                }
                if (_ustawienia.ZOpakowanDoAukcjiMaxObjetosc)
                {
                    var opakowanie = WybierzNajwiekszeOpakowanieService.PoObjetosci(transakcja.OpakowaniaDoAukcji);
                    if (opakowanie == null)
                    {
                        return _wyborPrzezOperatora.Wybierz(string.Format("Przypisanych opakowań: {0}, Nie udało się wyznaczyć największego opakowania. wybierz gabaryt ręcznie:", transakcja.OpakowaniaDoAukcji.Count));
                    }
                    var obliczanieGabarytu = new ObliczanieGabarytuPaczkomatu(new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat());
                    return obliczanieGabarytu.WyznaczGabarytPaczkomatu(opakowanie.Wymiary.Dlugosc, opakowanie.Wymiary.Szerokosc, opakowanie.Wymiary.Wysokosc);
                }
                // Reached when package-based sizing is on but neither sub-mode is selected.
                return _wyborPrzezOperatora.Wybierz("Nie wybrano sposobu wyznaczania gabarytu. Wpisz gabaryt ręcznie");
            }
            return _wyborPrzezOperatora.Wybierz("Nie wybrano sposobu ustalania gabarytu. Wpisz gabaryt ręcznie.");
        }
    }
}
