/*
 * Builds the request for a shipment's current status and reads the reply. GetStatusRequestFactory
 * asks for one shipment without history. The JSON reply is deserialized into GetStatusResponse,
 * and callers test CzyJestStatus before calling GetStatus, otherwise taking GetBledy as the error
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.UTILS;
using Newtonsoft.Json;

namespace DorvaTor.External.OlzaLogistic.MODEL
{
    public class GetStatusRequest
    {
        public HeaderStructure header { get; set; }
        public GetStatusPayload payload { get; set; }

        [Serializable]
        public class GetStatusPayload
        {
            public string [] shipmentList { get; set; }
            public bool showHistory { get; set; }
        }
    }

    public static class GetStatusRequestFactory
    { 
        public static GetStatusRequest Utworz(string shipmentId, HeaderStructure header)
        {
            return new GetStatusRequest()
            {
                header = header,
                payload = new GetStatusRequest.GetStatusPayload()
                {
                    shipmentList  = new string[] { shipmentId },
                    showHistory = false
                }
            };
        }
    }

    public class GetStatusResponse
    {
        public StatusStructure status { get; set; }

        public Response response { get; set; }

        public class Response
        {
            public Dictionary<string, ProcessedListItem> list_processed { get; set; }
            public Dictionary<string, ErrorListItem> list_error { get; set; }


            public class ProcessedListItem
            {
                public string shipmentStatus { get; set; }
                public Dictionary<string,Package> packageList { get; set; }
                /// <summary>
                /// Declared as int here, while the package and error entries carry shipmentId as a
                /// string.
                /// </summary>
                public int shipmentId { get; set; }

                public class Package
                {
                    public string shipmentId { get; set; }
                    public string packageId { get; set; }
                    public string packageStatus { get; set; }
                    public string speditionExternalId { get; set; }
                    public string speditionExternalBarcode { get; set; }
                }
            }

            public class ErrorListItem
            {
                public string shipmentId { get; set; }
                public int responseCode { get; set; }
                public string responseDescription { get; set; }
                public override string ToString()
                {
                    return $"{responseCode}: {responseDescription}";
                }
            }
        }

        public bool CzyJestStatus()
        {
            // Requires a zero response code and at least one processed entry, so a non-zero code
            // fails even when list_processed has data.
            return status.responseCode == 0 && response != null && response.list_processed != null && response.list_processed.Values.Any();
        }

        public Response.ProcessedListItem GetStatus()
        {
            // Takes the first processed value, since the request names a single shipment. Call it
            // only after CzyJestStatus returned true, because a null or empty list_processed makes
            // this throw.
            return response.list_processed.Values.First();
        }

        /// <summary>
        /// Unlike ZbierzBledy in the labels reply, the status line is added only for a non-zero
        /// code. A reply with code 0 and no list_error entries therefore contributes no lines at
        /// all.
        /// </summary>
        public string GetBledy()
        {
            var wynik = new List<string>();
            if (status.responseCode != 0)
            {
                wynik.Add(status.ToString());
            }
            if (response != null && response.list_error != null)
            {
                foreach(var blad in response.list_error.Values)
                {
                    wynik.Add(blad.ToString());
                }
            }
            return Laczenie.ZlaczStringiEnter(wynik);
        }


    }
}
