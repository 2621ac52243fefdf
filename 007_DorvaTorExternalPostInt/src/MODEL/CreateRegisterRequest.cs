/*
 * Asks for a register for one dispatch; the dispatch number must be given to the constructor.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class CreateRegisterRequest
    {
        public CreateRegisterRequest(string dispatchNumber)
        {
            this.DispatchNumber = dispatchNumber;
        }

        public string DispatchNumber { get; set; }
    }
}
