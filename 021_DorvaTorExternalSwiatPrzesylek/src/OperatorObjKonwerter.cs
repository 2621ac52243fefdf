/*
 * Turns an OperatorObj from the get-operators reply into an OperatorZKrajamiSp and returns null
 * for null input. ObslugiwaneKraje receives the same country_list reference, not a copy.
 */
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;

namespace DorvaTor.External.SwiatPrzesylek
{
    class OperatorObjKonwerter
    {
        public static OperatorZKrajamiSp Konwertuj(API.GetOperators.OperatorObj operObj)
        {
            if (operObj==null )
            {
                return null;
            }

          return  new OperatorZKrajamiSp()
            {
                Id = operObj.id,
                Nazwa = operObj.name,
                ObslugiwaneKraje = operObj.country_list
            };

        }
    }
}
