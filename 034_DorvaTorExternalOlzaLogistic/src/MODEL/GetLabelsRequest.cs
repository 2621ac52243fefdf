/*
 * Builds the JSON request body that fetches a shipment's label printout, and models the reply that
 * carries it. GetLabelsRequestFactory wraps one shipment id, a page format and the caller's header
 * into GetLabelRequest. That object is serialized with Newtonsoft.Json and posted, and the reply
 * is deserialized into GetLabelsResponse. Callers first ask CzyJestWydruk, then read the Base64
 * printout through GetWydruk, or otherwise take ZbierzBledy for a joined error text.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using Newtonsoft.Json;

namespace DorvaTor.External.OlzaLogistic.MODEL
{
    public static class GetLabelsRequestFactory
    {
        public static GetLabelRequest Utworz(string shipmentId, FormatWydrukuOlza format, HeaderStructure header)
        {
            return new GetLabelRequest()
            {
                header = header,
                payload = new GetLabelRequest.GetLabelsRequestPayloa()
                {
                    shipmentList = new string[] { shipmentId },
                    pageFormat = format.ToString() 
                }
            };
        }
    }

    [Serializable]
    public class GetLabelRequest
    {
        public HeaderStructure header { get; set; }
        public GetLabelsRequestPayloa payload { get; set; }


        [Serializable]
        public class GetLabelsRequestPayloa
        {                        
            public string[] shipmentList { get; set; }
            public string pageFormat { get; set; }            
        }
        
    }

    [Serializable]
    public class GetLabelsResponse
    {
        public StatusStructure status { get; set; }
        public GetLabelsResponseResponse response { get; set; }

        /// <summary>
        /// True only when a response object exists and its data_stream is non-empty; an empty
        /// string counts as no printout.
        /// </summary>
        public bool CzyJestWydruk()
        {
            return response != null && response.data_stream != null && response.data_stream.Length > 0;
        }

        public string GetWydruk()
        {
            return response.data_stream;
        }

        /// <summary>
        /// The status text always comes first. After it comes either a fixed message when no
        /// response was read, or one "code: description" line per list_error entry; for example,
        /// code 12 with "Unknown shipment" gives "12: Unknown shipment".
        /// </summary>
        public string ZbierzBledy()
        {
            var wynik = new List<string>();
            wynik.Add(status.ToString());
            if (response == null)
            {
                wynik.Add("Nie odczytano odpowiedzi z API przewoźnika");
            }
            else if (response.list_error != null)
            {
                foreach(var err in response.list_error.Values)
                {
                    wynik.Add(err.ToString());
                }
            }
            return ModelSTD.UTILS.Laczenie.ZlaczStringiEnter(wynik);
        }


        [Serializable]
        public class GetLabelsResponseResponse
        {
            public string data_stream { get; set; }
            /// <summary>
            /// The initializers leave empty dictionaries when the key is absent from the JSON, but
            /// an explicit JSON null still replaces them with null, which is why callers test for
            /// null.
            /// </summary>
            public Dictionary<string, ListProcessed> list_processed { get; set; } = new Dictionary<string, ListProcessed>();
            public Dictionary<string, Error> list_error { get; set; } = new Dictionary<string, Error>();


            [Serializable]
            public class Error
            {
                public string shipmentId { get; set; }
                public int responseCode { get; set; }
                public string responseDescription { get; set; }

                public override string ToString()
                {
                    return $"{responseCode}: {responseDescription}";
                }
            }
            [Serializable]
            public class ListProcessed
            {
                public Dictionary<string,PackageProcessed> packageList { get; set; } = new Dictionary<string, PackageProcessed>();                
            }
        }
        [Serializable]
        public class PackageProcessed
        {
            public string shipmentId { get; set; }
            public string packageId { get; set; }
        }

    }
}
