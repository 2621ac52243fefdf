/*
 * Posts a JSON body to a URL and returns the response text. If the server answers with an error
 * status and a body, that body is logged with the URL and returned with the out flag set; if there
 * is no response, the exception propagates.
 */
using System;
using System.IO;
using System.Net;
using System.ServiceModel.Channels;
using System.Text;

namespace DorvaTor.External.Ups
{
    internal class KomunikacjaUps
    {
        public String POST(string url, string jsonContent, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

            httpWebRequest.Method = "POST";
          
            // Content length comes from the UTF-8 byte count, not the string length, so multi-byte
            // characters are counted correctly.
            byte[] byteArray = new UTF8Encoding().GetBytes(jsonContent);
            httpWebRequest.ContentLength = byteArray.Length;
            httpWebRequest.ContentType = "application/json";
            String responce;
            // The body is written and the stream closed before GetResponse, and errors here are
            // outside the try, so they always propagate.
            using (Stream dataStream = httpWebRequest.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }
            try
            {
                using (HttpWebResponse webResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream responseStream = webResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            responce = reader.ReadToEnd();
                            return responce;
                        }
                    }
               }
            }
            catch (WebException we)
            {
                // A failure with no response, such as a connection error, has no body to read, so
                // it is rethrown.
                if (we.Response == null)
                {
                    throw;
                }
                using (Stream responseStream = we.Response.GetResponseStream())
                {

                    String msg = new StreamReader(responseStream, Encoding.GetEncoding("utf-8"))
                     .ReadToEnd();

                    ModelSTD.LOGER.Loger.Instance.ZalogujBlad(url + " : " + msg);
                    czyWiadomoscBledu = true;
                    return msg;
                }
             
            }
        }

    }
    
}
