/*
 * Pulls every transportOrderFaultRow element out of a SOAP message string and turns each one into
 * a single "code - message" text line.
 */
using System.Collections.Generic;
using System.Xml;

namespace DorvaTor.External.Schenker
{
    public class OdczytanieBleduSchenkerService
    {
        #region CONSTRUCTORS

        public OdczytanieBleduSchenkerService() { }

        #endregion
        #region METHODS

        public List<string> GetTransportOrderFaultRow(string komunikatSoap) 
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(komunikatSoap);

            XmlNodeList nodeList = xmlDocument.GetElementsByTagName("transportOrderFaultRow");              
            List<string> bledy = new List<string>();

            foreach (XmlNode wiersz in nodeList)
            {
                // The code is taken from the row's first child and the message from its second.
                // For example, children "E12" and "Bad zip" yield "E12 - Bad zip".
                string kod = wiersz.ChildNodes[0].InnerText;
                string komunikat = wiersz.ChildNodes[1].InnerText;

                bledy.Add(kod+" - "+komunikat);
            }
            return bledy;
        }
        #endregion
    }

}
