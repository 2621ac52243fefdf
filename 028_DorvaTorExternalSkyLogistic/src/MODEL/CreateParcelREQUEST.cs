/*
 * Two plain data holders for creating a parcel. One describes the parcel contents: declared and
 * cash-on-delivery amounts, each with its currency, plus a name, weight, count, exchange rates and
 * notes. The other carries the request fields login, key and method, with the recipient's name,
 * branch, address and phone, and the parcel's weight, values and quantity. Neither type has any
 * logic or validation, so whatever serializes them decides the wire format.
 */
using System;
using System.Xml.Serialization;

namespace DorvaTor.External.SkyLogistic.MODEL
{
    public class CreateParcelContent
        {
            public CreateParcelContent()
            {

            }
        //"DeclaredValue":111,"DeclaredCurrency":"PLN","CODAmount":123,"CODCurrency":"PLN","Name":"Product","Weight":0.2,"Count":2,"KursDeclared":0,"KursCOD":0,"KursEUR":0,"Notes":"Notes"
        public decimal DeclaredValue { get; set; }
            /// <summary>
            /// The currency codes are free-form strings, and nothing here checks that they match
            /// the amounts they describe.
            /// </summary>
            public string DeclaredCurrency { get; set; }
            public decimal CODAmount { get; set; }
            public string CODCurrency { get; set; }
            public string Name { get; set; }
            public decimal Weight { get; set; }
            public int Count { get; set; }
            public decimal KursDeclared { get; set; }
            public decimal KursCOD { get; set; }
            public decimal KursEUR { get; set; }
            public string Notes { get; set; }
            public string codcn { get; set; }
    }

    /// <summary>
    /// The Serializable attribute only matters for runtime serialization; XmlSerializer does not
    /// require it.
    /// </summary>
    [Serializable]
    public class CreateParcelRequest
    {
        public CreateParcelRequest()
        {
        }
        public string login { get; set; }

        public string key { get; set; }

        public string method { get; set; }

        public string fio { get; set; }

        public int ReceiverBranchId { get; set; }

        public string ReceiverBranchRef { get; set; }

        public string zip { get; set; }

        public int RegionId { get; set; }

        public string city { get; set; }

        public string street { get; set; }

        public string house { get; set; }

        public string flat { get; set; }

        public string phone { get; set; }

        public int typeId { get; set; }

        public string Notes { get; set; }

        public string schet { get; set; }

        public decimal Weight { get; set; }

        public string ValueCurrency { get; set; }

        public decimal sumValueEUR { get; set; }

        public string CODCurrency { get; set; }

        public decimal CODValueUAH { get; set; }

        public int Quantity { get; set; }

        public string Contents { get; set; }




   





    }
}
