/*
 * Requests the printout of one register, identified by the number passed to the constructor.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class PrintRegisterRequest
    {
        public PrintRegisterRequest(string registerNumber)
        {
            RegisterNumber = registerNumber;
        }

        public string RegisterNumber { get; set; }
    }
}
