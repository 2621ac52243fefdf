/*
 * Login reply: an inherited error block plus the token data. GetExpriationDate converts
 * expirationTimestamp through DateTimeUtils, and the service compares the result with DateTime.Now
 * to decide when to log in again.
 */
using DorvaTor.Model.UTILS;
using System;
// wygenerowane przez https://json2csharp.com/json-to-csharp
namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class AuthenticationResponse : EurohermesResponse
	{
		public AuthData data { get; set; }
	}

	[Serializable]
	public class AuthData
	{
		public string accessToken { get; set; }
		public string expirationDate { get; set; }
		public long expirationTimestamp { get; set; }
		public int expiresIn { get; set; }

		public DateTime GetExpriationDate()
		{
			return DateTimeUtils.UnixTimeStampToDateTime(this.expirationTimestamp);
		}
	}
}
