/*
 * Declares looking up operators, each with its countries, for a recipient country code.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IOperatorzySwiataPrzesylek
    {
        List<OperatorZKrajamiSp> PobierzOperatorow(string kodKrajuOdbiorcy);
    }
}
