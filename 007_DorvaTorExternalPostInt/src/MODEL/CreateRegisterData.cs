/*
 * Carries the dispatch and register numbers returned when a register is created.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class CreateRegisterData
    {
        public string DispatchNumber { get; set; }
        public string RegisterNumber { get; set; }
    }
}
