/*
 * Body carrying a deletion reason; it has no parameterless constructor, so each instance is built
 * from a reason text.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class DeleteParcelRequest
    {
        public DeleteParcelRequest(string powodUsuniecia)
        {
            reason = powodUsuniecia;
        }

        public string reason { get; set; }
    }
}
