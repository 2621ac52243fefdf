/*
 * Login and password fields of the JSON body sent to authenticate.
 */
using System;

namespace DorvaTor.External.Eurohermes.MODEL
{
	[Serializable]
	public class AuthenticationRequest
	{
		public string login { get; set; }
		public string password { get; set; }
	}
}
