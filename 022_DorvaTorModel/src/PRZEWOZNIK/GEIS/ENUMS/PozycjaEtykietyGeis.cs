/*
 * Four label positions numbered 1 to 4, with LewaGora first and PrawyDol last.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.GEIS.ENUMS
{
    public enum PozycjaEtykietyGeis
    {
        LewaGora=1,PrawaGora=2,LewyDol=3,PrawyDol=4
    }
}
