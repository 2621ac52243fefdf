/*
 * Requests the printout of one dispatch, identified by the number passed to the constructor.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class PrintDispatchRequest
    {
        public PrintDispatchRequest(string dispatchNumber)
        {
            this.DispatchNumber = dispatchNumber;
        }

        public string DispatchNumber { get; set; }
    }
}
