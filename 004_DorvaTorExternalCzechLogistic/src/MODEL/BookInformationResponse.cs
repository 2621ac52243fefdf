/*
 * Response carrying one full book beside the shared status and message.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class BookInformationResponse : ResponseBase
    {
        public BookFullInfo book { get; set; }
    }
}
