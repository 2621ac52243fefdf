/*
 * Holds number and the operators list; GetOperatorsResponse.response is of this type.
 */
using System.Collections.Generic;

namespace DorvaTor.External.SwiatPrzesylek.API.GetOperators
{
    public class ContentObj
    {
        public int number { get; set; }
        public List<OperatorObj> operators { get; set; }
    }
}
