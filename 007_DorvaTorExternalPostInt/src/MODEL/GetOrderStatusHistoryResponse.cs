/*
 * Reply to a status-history query: success flag, error code and an array of ParcelStatusData
 * entries.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class GetOrderStatusHistoryResponse
    {
        public bool success { get; set; }
        public string error_code { get; set; }
        public ParcelStatusData[] data { get; set; }
    }
}
