/*
 * Edit body with only a comment and a posting date, built by BookKonwerter.CreateEditRequest.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class EditBookRequest
    {
        public string comments { get; set; }

        public string postingDate { get; set; }
    }
}
