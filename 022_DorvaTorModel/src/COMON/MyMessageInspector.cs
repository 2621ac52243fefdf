/*
 * Records each outgoing SOAP request as text, prefixed with the channel address, and each incoming
 * reply, and passes both to the shared logger. When the one-shot flag is set, the next request
 * body is loaded as XML, every element with xsi:nil="true" is removed, and the rebuilt message
 * replaces the original before sending. The flag then switches itself off.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml;
using System;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using System.IO;
using System.Text;

namespace DorvaTor.Model.COMON
{
    public class MyMessageInspector : IClientMessageInspector
    {
        public string LastRequestXml { get; private set; }
        public string LastResponseXml { get; private set; }

        /// <summary>
        /// Read and reset inside BeforeSendRequest, so setting it true affects exactly one
        /// following request.
        /// </summary>
        public bool UsunAtrybutyNilWNastepneymZadaniu { get; set; }

        public void WyczyscKomunikaty()
        {
            LastRequestXml = string.Empty;
            LastResponseXml = string.Empty;
        }

        public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
        {
            // This first capture is taken before any rewriting and stays as the logged text when
            // the flag is off.
            LastRequestXml = channel.Via.OriginalString + Environment.NewLine + request.ToString();

            if (UsunAtrybutyNilWNastepneymZadaniu)
            {
                UsunNiltTrue(ref request);
                // Reset right after the rewrite, so a second request sent later goes out unchanged
                // unless the flag is set again.
                UsunAtrybutyNilWNastepneymZadaniu = false;

                // A Message can be read only once, so it is buffered: one copy is written out for
                // the log and a fresh copy is what actually gets sent.
                var messageBuffer = request.CreateBufferedCopy(int.MaxValue);

                var bodyMessage = messageBuffer.CreateMessage();
                request = messageBuffer.CreateMessage();

                var stringBuilder = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(stringBuilder))
                {
                    bodyMessage.WriteMessage(writer);
                    writer.Close();
                }

                // Replaces the earlier capture so the log shows the body as sent, after nil
                // elements were removed.
                LastRequestXml = channel.Via.OriginalString + Environment.NewLine + stringBuilder.ToString();
            }

            Loger.Instance.ZalogujKomunikat(channel.Via.ToString(), LastRequestXml);
            // The returned object is the correlation state, and AfterReceiveReply does not use it.
            return request;
        }

        private void UsunNiltTrue(ref Message actualMessage)
        {
            Message newMessage=null;

            XElement rootEle = XElement.Load(actualMessage.CreateBufferedCopy(Int32.MaxValue).CreateMessage().GetReaderAtBodyContents().ReadSubtree());

            XNamespace nsp = "http://www.w3.org/2001/XMLSchema-instance";

            // Only descendants are tested, not the root body element itself, and the attribute
            // must equal the exact string "true".
            rootEle.Descendants().Where(node => (string)node.Attribute(nsp + "nil") == "true").Remove();

            XmlSerializer ser = new XmlSerializer(rootEle.GetType());
            StringWriter sw = new StringWriter();
            ser.Serialize(sw, rootEle);

            XmlReader xmlreader = XmlReader.Create(new StringReader(sw.ToString()));
            // The body comes from the re-serialized XElement text. Headers and properties are then
            // copied from the old message so addressing and transport settings still apply.
            newMessage = Message.CreateMessage(actualMessage.Version, null, xmlreader);
            newMessage.Headers.CopyHeadersFrom(actualMessage);
            newMessage.Properties.CopyProperties(actualMessage.Properties);
            actualMessage = newMessage;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            LastResponseXml = reply.ToString();
            var via = string.Empty;
            // Without a Via property the reply is logged with an empty path. Requests are logged
            // with the full Via, replies only with its AbsolutePath.
            if (reply.Properties!=null && reply.Properties.Via!=null)
            {
                via = reply.Properties.Via.AbsolutePath;
            }
            Loger.Instance.ZalogujKomunikat(via, LastResponseXml);
        }
    }
}
