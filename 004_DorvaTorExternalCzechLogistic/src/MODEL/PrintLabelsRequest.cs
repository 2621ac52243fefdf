/*
 * Body listing the tracking numbers whose labels are requested.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class PrintLabelsRequest
    {
        public string[] trackingNrs { get; set; }
    }
}
