/*
 * Label positions numbered 1 to 4; zero matches none of them.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS
{
    public enum PozycjaEtykietyGeis
    {
        LewaGora = 1,
        PrawaGora = 2,
        LewyDol = 3,
        PrawyDol = 4
    }
}
