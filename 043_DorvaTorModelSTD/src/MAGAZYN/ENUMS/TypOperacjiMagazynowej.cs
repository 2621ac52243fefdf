/*
 * Operation kinds numbered from 1 with no zero member, so default(TypOperacjiMagazynowej) matches
 * no named value.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.ENUMS
{
    public enum TypOperacjiMagazynowej
    {
        ZapytajOUzytkownikaModyfikujacegoIPrzypisanego = 1,
        WydrukListyMagazynowej = 2,
        OtworzOknoRejestracjiStanuPozycji = 3,
        WyslijPowiadomienie = 4,
        WydrukWlasny = 5,
        RejestracjaListyMagazynowej = 6
    }
}
