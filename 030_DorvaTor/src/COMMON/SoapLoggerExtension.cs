/*
 * SOAP extension that logs the full XML of each outgoing request and incoming response.
 * ChainStream swaps the network stream for an in-memory buffer, and ProcessMessage moves data
 * between the two at each stage. After serialization, the buffered request is logged and then
 * copied to the network stream. Before deserialization, the response is copied into the buffer and
 * then logged. Each logged message is formatted as XML and recorded with the message URL.
 */
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.Utils;
using System;
using System.IO;
using System.Web.Services.Protocols;

namespace DorvaTor.COMMON
{
	/// <summary>
	/// Klasa, która służy do zalogowania pełnej wysyłanej do API wiadomości
	/// </summary>
    public class SoapLoggerExtension : SoapExtension
	{

		private Stream _OldStream;
		private Stream _NewStream;


        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        public override object GetInitializer(Type serviceType)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        /// <summary>
        /// The original stream is kept for the copies in ProcessMessage, while the returned buffer
        /// is what the serializer writes to and the deserializer reads from.
        /// </summary>
        public override Stream ChainStream(Stream stream)
        {
            _OldStream = stream;
            _NewStream = new MemoryStream();
            return _NewStream;
        }




		public override void ProcessMessage(SoapMessage message)
		{
			switch (message.Stage)
			{
				//Odczyt z serwera odpowiedzi
				case SoapMessageStage.BeforeDeserialize:
					CopyStream(_OldStream, _NewStream);
					Log(message, "SoapMessageStage.BeforeDeserialize");
					break;
				//Uzyskanie żądania do wysłania do API loguje się pełne dane
				case SoapMessageStage.AfterSerialize:
					Log(message, "SoapMessageStage.AfterSerialize");
					CopyStream(_NewStream, _OldStream);
					_NewStream.Position = 0;
					break;
			}
		}

		public void Log(SoapMessage message, string stage)
		{
			// Reading starts from the beginning, and the position is reset afterwards so that on
			// the response path the deserializer reads the whole buffer that CopyStream left
			// positioned at its end.
			_NewStream.Position = 0;
			string contentBodyRequest = new StreamReader(_NewStream).ReadToEnd();
			_NewStream.Position = 0;
			Loger.Instance.ZalogujKomunikat(message.Url, ModelSTD.UTILS.StringUtilsStd.FormatujXml(contentBodyRequest));
		}



		public void ReverseIncomingStream()
		{
			ReverseStream(_NewStream);
		}

		public void ReverseOutgoingStream()
		{
			ReverseStream(_NewStream);
		}

		public void ReverseStream(Stream stream)
		{
			TextReader tr = new StreamReader(stream);
			string str = tr.ReadToEnd();
			char[] data = str.ToCharArray();
			Array.Reverse(data);
			string strReversed = new string(data);
			TextWriter tw = new StreamWriter(stream);
			stream.Position = 0;
			tw.Write(strReversed);
			tw.Flush();
		}

		void CopyStream(Stream fromStream, Stream toStream)
		{
			try
			{
				var sr = new StreamReader(fromStream);
				var sw = new StreamWriter(toStream);
				sw.WriteLine(sr.ReadToEnd());
				sw.Flush();
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
			}
		}
	}
}
