namespace DorvaTor.External.SkyLogistic.MODEL
{
    using DorvaTor.Model.COMON;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public class Dekodowanie
    {
        public static string FromUtf8EntititesToString(string utf8entities)
        {
            string decoded = utf8entities;
            Regex rx = new Regex(@"\\[uU]([0-9a-fA-F]{4})");
            // Substring(2) drops the backslash and the letter u, leaving the four hex digits. A
            // surrogate pair arrives as two escapes, yields two chars, and so still forms the
            // right string.
            decoded = rx.Replace(decoded, match => ((char)int.Parse(match.Value.Substring(2), NumberStyles.HexNumber)).ToString());
            return decoded;
        }
    }

    /// <summary>
    /// The create-parcel reply; ZapiszList rewrites an empty result array to null before
    /// deserializing into this, because result here is an object.
    /// </summary>
    [Serializable()]
    public class CreateParcelResponseObj
    {
        public CreateParcelResponseObj() { }

        public CreateParcelBody body { get; set; }

        public string[] errors { get; set; }
    }

    [Serializable()]
    public class CreateParcelBody
    {
        public CreateParcelBody() { }

        public string method { get; set; }

        public Boolean auth { get; set; }

        public CreateParcelResult result { get; set; }
    }

    [Serializable()]
    public class CreateParcelError
    {
        public CreateParcelError() { }
    }

    [Serializable()]
    public class CreateParcelResult
    {
        public CreateParcelResult() { }

        public string curlresult { get; set; }

        /// <summary>
        /// ZapiszList treats a value above zero as success; zero, including a missing value, counts
        /// as failure.
        /// </summary>
        public Int32 parcelId { get; set; }

        /// <summary>
        /// Supplies ParcelNumber, OrderNumber and TrackingCode, which ZapiszList copies onto the
        /// shipment.
        /// </summary>
        public CreateParcelResponse response { get; set; }
    }

    [Serializable()]
    public class CreateParcelResponse
    {
        public CreateParcelResponse() { }

        public string TrackingCode { get; set; }

        public string ParcelNumber { get; set; }

        public string OrderNumber { get; set; }
    }

    /// <summary>
    /// The reply to DeleteParcel. Its result is a string that UsunList deserializes a second time
    /// as DeleteParcelResultResponse.
    /// </summary>
    [Serializable()]
    public class DeleteParcelResponse
    {
        public DeleteParcelResponse() { }

        public DeleteParcelBodyResponse body { get; set; }

        public string[] errors { get; set; }
    }

    [Serializable()]
    public class DeleteParcelBodyResponse
    {
        public DeleteParcelBodyResponse() { }

        public string method { get; set; }

        public Boolean auth { get; set; }

        public String result { get; set; }
    }

    [Serializable()]
    public class DeleteParcelRequest
    {
        public DeleteParcelRequest() { }

        public string login { get; set; }

        public string key { get; set; }

        public string method { get; set; }

        /// <summary>
        /// UsunList fills this from its idListuOperatora argument.
        /// </summary>
        public String ParcelId { get; set; }
    }

    /// <summary>
    /// Status is queried by parcel number, whereas delete and dispatch use parcel ids.
    /// </summary>
    [Serializable()]
    public class GetOrderStatusRequest
    {
        public GetOrderStatusRequest() { }

        public string login { get; set; }

        public string key { get; set; }

        public string method { get; set; }

        public string ParcelNumber { get; set; }
    }
}

namespace DorvaTor.External.SkyLogistic
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The inner delete result. When success is false, UsunList puts error_code and data into its
    /// error text.
    /// </summary>
    [Serializable()]
    public class DeleteParcelResultResponse
    {
        public DeleteParcelResultResponse() { }

        public Boolean success { get; set; }

        public string error_code { get; set; }

        public string data { get; set; }
    }

    [Serializable()]
    public class GetOrderStatusResponse
    {
        public GetOrderStatusResponse() { }

        public GetOrderStatusBodyResponse body { get; set; }

        public string[] errors { get; set; }
    }

    [Serializable()]
    public class GetOrderStatusBodyResponse
    {
        /// <summary>
        /// A new body starts with an empty list, not null; PobierzStatus still checks for both null
        /// and emptiness.
        /// </summary>
        public GetOrderStatusBodyResponse() { result = new List<GetOrderStatusResultResponse>(); }

        public string method { get; set; }

        public Boolean auth { get; set; }

        public List<GetOrderStatusResultResponse> result { get; set; }
    }

    [Serializable()]
    public class GetOrderStatusResultResponse
    {
        public GetOrderStatusResultResponse() { }

        public String statusId { get; set; }

        public string statusCode { get; set; }

        public string statusName { get; set; }

        public string parcelId { get; set; }

        public string date_created { get; set; }

        public string ParcelNumber { get; set; }
    }

    [Serializable()]
    public class RegisterDispatchResponse
    {
        public RegisterDispatchResponse() { }

        public RegisterDispatchBodyResponse body { get; set; }

        public string[] errors { get; set; }
    }

    [Serializable()]
    public class RegisterDispatchBodyResponse
    {
        public RegisterDispatchBodyResponse() { }

        public string method { get; set; }

        public Boolean auth { get; set; }

        public RegisterDispathResultResponse result { get; set; }
    }

    [Serializable()]
    public class RegisterDispathResultResponse
    {
        public RegisterDispathResultResponse() { }

        public RegisterDispatchResponseResponse response { get; set; }

        /// <summary>
        /// Int64 here, while parcelId is Int32.
        /// </summary>
        public Int64 dispatchId { get; set; }

        /// <summary>
        /// PobierzManifest treats any non-blank value as a successful dispatch.
        /// </summary>
        public string dispatchNumber { get; set; }
    }

    /// <summary>
    /// Read only when dispatchNumber is blank. Its error_code is passed through Dekodowanie before
    /// being reported.
    /// </summary>
    [Serializable()]
    public class RegisterDispatchResponseResponse
    {
        public RegisterDispatchResponseResponse() { }

        public Boolean success { get; set; }

        public string error_code { get; set; }

        public string data { get; set; }
    }
}
