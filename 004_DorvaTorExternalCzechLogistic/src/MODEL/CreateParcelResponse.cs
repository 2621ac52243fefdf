/*
 * Reply to a parcel creation; parcel stays null when the JSON lacks it.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class CreateParcelResponse : ResponseBase
    {
        public ParcelResponse parcel { get; set; }
    }
}
