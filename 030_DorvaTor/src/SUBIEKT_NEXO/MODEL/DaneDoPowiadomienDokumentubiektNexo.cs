/*
 * Wraps a sales document, its shipment records and its line items so that notification templates
 * can pull values by placeholder token. GetParametrDoPowiaomienia maps each known token to a
 * document field, or to HTML built from the two lists, and returns an empty string for any other
 * token. GetDaneZrodla packages the document's identity, cash-on-delivery amount and destination
 * country into a source descriptor. The class is serializable, but its PropertyChanged subscribers
 * are excluded from serialization.
 */
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POZYCJE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    [Serializable]
    public class DaneDoPowiadomienDokumentubiektNexo : DorvaTor.ModelSTD.INTERFEJSY.IDaneDoPowiadomien, INotifyPropertyChanged
    {
        private DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo _dokumentPole;

        /// <summary>
        /// Raises PropertyChanged only when the new value differs by Equals. The constructor's
        /// assignment raises it too, but no handler can be attached yet at that point, so nothing
        /// is notified.
        /// </summary>
        DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo _dokument
        {
            get
            {
                return _dokumentPole;
            }
            set
            {
                if (Equals(_dokumentPole, value))
                {
                    return;
                }
                _dokumentPole = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(_dokument)));
            }
        }

        /// <summary>
        /// Both lists keep the caller's references, so later changes made by the caller appear in
        /// the HTML generated afterwards.
        /// </summary>
        List<DorvaTor.ModelSTD.HISTORIA.DaneListu> _nadania;
        List<DorvaTor.Model.SubiektNexo.POZYCJE.PozycjaDokumentuSubiektNexo> _pozycje;

        public DaneDoPowiadomienDokumentubiektNexo(DokumentSubiektNexo dokument, 
            List<DorvaTor.ModelSTD.HISTORIA.DaneListu> nadania, List<DorvaTor.Model.SubiektNexo.POZYCJE.PozycjaDokumentuSubiektNexo> pozycje)
        {
            _dokument = dokument;
            _nadania = nadania;
            _pozycje = pozycje;
        }

        /// <summary>
        /// Tokens must match exactly and case-sensitively, brackets included. Currency values use
        /// the "C" format of the current culture.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case "[$#DOKUMENT_NR_DOKUMENTU#$]":
                    return _dokument.NumerWewnetrznyPelny;
                case "[$#DOKUMENT_NR_DOK_FINALNEGO#$]":
                    return _dokument.NumerDokumentuRealizujacego;
                case "[$#DOKUMENT_ADR_WYS_EMAIL#$]":
                    // Throws if the document has no shipping address.
                    return _dokument.AdresDoWysylki.Email;
                case "[$#DOKUMENT_WARTOSC#$]":
                    return _dokument.WartoscBruttoPoRabacie.ToString("C");
                case "[$#DOKUMENT_POBRANIE#$]":
                    return _dokument.KwotaPobrania.ToString("C");
                case "[$#DOKUMENT_POZYCJE#$]":
                    return GetStandardowePozycje(_pozycje);
                case "[$#DOKUMENT_LISTY#$]":
                    return GetStandardowePrzesylki(_nadania);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds a three-column HTML table with one row per line item. An empty list still yields
        /// the header row and the closing tags. A null list throws.
        /// </summary>
        private string GetStandardowePozycje(List<PozycjaDokumentuSubiektNexo> pozycje)
        {
            StringBuilder sb = new StringBuilder();
            string tableHeader = "<table style=\"margin: 10px 0 10px 0; width: 100%;\"><tbody>" +
                "<tr style=\"background: rgba(0, 0, 0, 0.2\">" +
                    "<th style=\"padding: 5px 10px 5px 10px; min-width: 70%; border: 1px solid rgba(0, 0, 0, 0.4); text-align: left;\">Nazwa</th>" +
                    "<th style=\"padding: 5px 10px 5px 10px; min-width: 20%; border: 1px solid rgba(0, 0, 0, 0.4); text-align: left;\">Ilość</th>" +
                    "<th style=\"padding: 5px 10px 5px 10px; min-width: 10%; border: 1px solid rgba(0, 0, 0, 0.4); text-align: left;\">J.M.</th>" +
                "</tr>";
            sb.AppendLine(tableHeader);
            foreach (PozycjaDokumentuSubiektNexo poz in pozycje)
            {
                string poz_row = "<tr>" +
                    "<td style=\"padding: 5px 10px 5px 10px; border: 1px solid rgba(0, 0, 0, 0.4);\">" + poz.Nazwa + "</td>" +
                    "<td style=\"padding: 5px 10px 5px 10px; border: 1px solid rgba(0, 0, 0, 0.4);\">" + poz.Ilosc.ToString("F2") + "</td>" +
                    "<td style=\"padding: 5px 10px 5px 10px; border: 1px solid rgba(0, 0, 0, 0.4);\">" + poz.Jm + "</td>" +
                "</tr>";
                sb.AppendLine(poz_row);
            }
            string tableFooter = "</tbody></table>";
            sb.AppendLine(tableFooter);
            return sb.ToString();
        }

        /// <summary>
        /// Builds an HTML bullet list with one tracking link per shipment. An empty list yields
        /// just the opening and closing ul tags.
        /// </summary>
        private string GetStandardowePrzesylki(List<DaneListu> nadania)
        {
            StringBuilder sb = new StringBuilder();
            string listHeader = "<ul>";
            sb.AppendLine(listHeader);
            foreach (DaneListu element in nadania)
            {
                // Resolves the display name through a shared registry instance, once for each
                // shipment.
                MetodaEksportu metodaEksportu = DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(element.MetodaEksportu);
                string link = element.GetLinkTrackingu();
                string listItem = "<li><a href=\"" + link + "\">" + metodaEksportu.NazwaDoPowiadomienEmail + ": " + element.NumerListu + "</a></li>";
                sb.AppendLine(listItem);
            }
            string listFooter = "</ul>";
            sb.AppendLine(listFooter);
            return sb.ToString();
        }

        /// <summary>
        /// The export method is always Brak and the pickup-point address is always empty. The other
        /// fields come from the document, and the ID is converted to its string form.
        /// </summary>
        public DorvaTor.ModelSTD.COMON.DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            return new ModelSTD.COMON.DaneObiektuZrodlowego()
            {
                MetodaEksportu = MetodaEksportuEnum.Brak,
                KwotaPobrania = _dokument.KwotaPobrania,
                IdObiektu = _dokument.ID.ToString(),
                Rodzaj = RodzajObiektu.DokumentZrodlowy,
                Numer = _dokument.NumerWewnetrznyPelny,
                Pochodzenie = _dokument.GetZrodlo(),
                AdresPunktuOdbioru = string.Empty,
                KodKrajuOdbiorcy = _dokument.AdresDoWysylki.KodKraju
            };
        }


        /// <summary>
        /// Excluded from serialization, so a deserialized instance starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscription. The loop combines the current delegate with the new
                // handler, and CompareExchange stores the result only if the field still holds the
                // delegate that was read. If another thread changed it in between, the loop
                // retries using the value that thread stored.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    object obj = previous;
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, (PropertyChangedEventHandler)obj + value, previous);
                }
                while (handler != previous);
            }
            remove
            {
                // Same retry loop as add, but removes the handler. Removing a handler that was
                // never added leaves the delegate unchanged.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    object obj = previous;
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, (PropertyChangedEventHandler)obj - value, previous);
                }
                while (handler != previous);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the field once, so a concurrent unsubscribe cannot
            // set it to null between the check and the invoke.
            _propertyChanged?.Invoke(this, eventArgs);
        }
    }
}
