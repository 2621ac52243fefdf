/*
 * Builds a cConsign request from a domain shipment. The sender address goes through
 * AdresGlsKonwerter, receiver fields are copied inline, and each sub-parcel is converted by
 * PodpaczkaGlsKonwerter. Service options are then translated into cServicesBool, and cash on
 * delivery becomes either cod or cdx depending on a caller flag and the receiver country. Several
 * services share the single srv_ppe slot with a sender/receiver pair, so when more than one is on,
 * the one assigned last wins. ShopDelivery fills srv_sds with a pickup point id.
 */
using System.Collections.Generic;
using DorvaTor.External.Gls.Ade2;
using DorvaTor.Model.PRZEWOZNIK.GLS;

namespace DorvaTor.External.Gls.KONWERTERY
{
    public class ListGlsDoConsign
    {
        /// <summary>
        /// AdresOdbiorcy, Podpaczki and Uslugi are read without null checks, so callers must supply
        /// them; only a missing sender address is tolerated, and it leaves sendaddr null.
        /// </summary>
        public static cConsign UtworzList(ListGls list, bool czyKonwersjaCodJakoCdx)
        {
            cConsign consingment = new cConsign
            {
                // wysyłający
                sendaddr = AdresGlsKonwerter.GetAdres(list.AdresNadawcy),

                // odbioroca
                rname1 = list.AdresOdbiorcy.Nazwa1,
                rname2 = list.AdresOdbiorcy.Nazwa2,
                rname3 = list.AdresOdbiorcy.Nazwa3,
                rcountry = list.AdresOdbiorcy.KodKraju,
                rzipcode = list.AdresOdbiorcy.KodPocztowy,
                rcity = list.AdresOdbiorcy.Miasto,
                rstreet = list.AdresOdbiorcy.Ulica,
                rcontact = list.AdresOdbiorcy.OsobaKontaktowa,
                rphone = list.AdresOdbiorcy.Telefon,

                references = list.NumerReferencyjny,
                notes = list.Uwagi,
                pfc = list.Mpk
            };

            // One cParcel per sub-parcel, kept in the same order; an empty Podpaczki list gives an
            // empty parcels array, not null.
            List<cParcel> lista = new List<cParcel>();
            foreach (var paczka in list.Podpaczki)
            {
                lista.Add(PodpaczkaGlsKonwerter.GetPaczka(paczka));
            }
            consingment.parcels = lista.ToArray();

            // CDX == CUD dla poza Polski
            // COD == CUD dla Polski
            consingment.srv_bool = new cServicesBool();
            // Only a positive amount turns collection on; zero or a negative amount leaves both
            // cod and cdx unset and unspecified.
            if (list.Uslugi.KwotaPobrania > 0)
            {
                // The country test is an exact, case-sensitive match on "PL". For example, amount
                // 250, country "DE" and the flag true give cdx with amount 250 and the shipment
                // currency; the same data with the flag false, or with country "PL", gives cod
                // with amount 250 and no currency.
                if (czyKonwersjaCodJakoCdx && list.AdresOdbiorcy.KodKraju != "PL")
                {
                    consingment.srv_bool.cdx = true;
                    consingment.srv_bool.cdxSpecified = true;
                    consingment.srv_bool.cdx_amount = (float) list.Uslugi.KwotaPobrania;
                    consingment.srv_bool.cdx_amountSpecified = true;
                    consingment.srv_bool.cdx_currency = list.Uslugi.WalutaPobrania;
                }
                else
                {
                    consingment.srv_bool.cod = true;
                    consingment.srv_bool.codSpecified = true;
                    consingment.srv_bool.cod_amount = (float) list.Uslugi.KwotaPobrania;
                    consingment.srv_bool.cod_amountSpecified = true;
                }
            }
            // Each flag and its Specified twin get the same value, so with XmlSerializer-style
            // generated types a service that is off is left out of the request rather than sent as
            // false.
            consingment.srv_bool.rod = list.Uslugi.ZwrotDokumentow;
            consingment.srv_bool.rodSpecified = list.Uslugi.ZwrotDokumentow;
            consingment.srv_bool.pod = list.Uslugi.PotwierdzenieDostawy;
            consingment.srv_bool.podSpecified = list.Uslugi.PotwierdzenieDostawy;
            consingment.srv_bool.s10 = list.Uslugi.DoreczenieDo10;
            consingment.srv_bool.s10Specified = list.Uslugi.DoreczenieDo10;
            consingment.srv_bool.s12 = list.Uslugi.DoreczenieDo12;
            consingment.srv_bool.s12Specified = list.Uslugi.DoreczenieDo12;
            consingment.srv_bool.sat = list.Uslugi.DostawaWSobote;
            consingment.srv_bool.satSpecified = list.Uslugi.DostawaWSobote;
            consingment.srv_bool.ow = list.Uslugi.OdbiorWlasny;
            consingment.srv_bool.owSpecified = list.Uslugi.OdbiorWlasny;
            consingment.srv_bool.exw = list.Uslugi.PlaciOdbiorca;
            consingment.srv_bool.exwSpecified = list.Uslugi.PlaciOdbiorca;
            // PlaciOdbiorca, PickAndShip and PickAndReturn pass sender then receiver to
            // WypelnijPpe, while ZwrotWParcelShow and Exchange pass them swapped, so the receiver
            // fills the s-prefixed fields.
            if (list.Uslugi.PlaciOdbiorca)
            {
                consingment.srv_ppe = WypelnijPpe(list.AdresNadawcy, list.AdresOdbiorcy);
            }
            consingment.srv_bool.srs = list.Uslugi.ZwrotWParcelShow;
            consingment.srv_bool.srsSpecified = list.Uslugi.ZwrotWParcelShow;
            // These blocks all write srv_ppe, in the order exw, srs, exc, ps, pr; with several
            // enabled, only the last one's address order remains, e.g. PlaciOdbiorca plus Exchange
            // leaves the swapped pair from Exchange.
            if (list.Uslugi.ZwrotWParcelShow)
            {
                consingment.srv_ppe = WypelnijPpe(list.AdresOdbiorcy, list.AdresNadawcy);
            }
            consingment.srv_bool.exc = list.Uslugi.Exchange;
            consingment.srv_bool.excSpecified = list.Uslugi.Exchange;
            if (list.Uslugi.Exchange)
            {
                consingment.srv_ppe = WypelnijPpe(list.AdresOdbiorcy, list.AdresNadawcy);
            }
            consingment.srv_bool.ps = list.Uslugi.PickAndShip;
            consingment.srv_bool.psSpecified = list.Uslugi.PickAndShip;
            if (list.Uslugi.PickAndShip)
            {
                consingment.srv_ppe = WypelnijPpe(list.AdresNadawcy, list.AdresOdbiorcy);
            }
            consingment.srv_bool.pr = list.Uslugi.PickAndReturn;
            consingment.srv_bool.prSpecified = list.Uslugi.PickAndReturn;
            if (list.Uslugi.PickAndReturn)
            {
                consingment.srv_ppe = WypelnijPpe(list.AdresNadawcy, list.AdresOdbiorcy);
            }
            consingment.srv_bool.sds = list.Uslugi.ShopDelivery;
            consingment.srv_bool.sdsSpecified = list.Uslugi.ShopDelivery;
            if (list.Uslugi.ShopDelivery)
            {
                // The pickup point code is passed through unchanged; srv_sds stays null when
                // ShopDelivery is off.
                consingment.srv_sds = WypelnijSds(list.Uslugi.ShopDeliveryKodPunktu);
            }

            return consingment;
        }

        private static cServiceSDS WypelnijSds(string idPunktuOdbioru)
        {
            return new cServiceSDS
            {
                id = idPunktuOdbioru
            };
        }

        /// <summary>
        /// Copies the first address into the s-prefixed fields and the second into the r-prefixed
        /// ones, phone and contact included; both arguments are dereferenced, so neither may be
        /// null.
        /// </summary>
        private static cServicePPE WypelnijPpe(AdresZKontaktemGls prefixS, AdresZKontaktemGls prefixR)
        {
            return new cServicePPE
            {
                sname1 = prefixS.Nazwa1,
                sname2 = prefixS.Nazwa2,
                sname3 = prefixS.Nazwa3,
                scountry = prefixS.KodKraju,
                szipcode = prefixS.KodPocztowy,
                scity = prefixS.Miasto,
                sstreet = prefixS.Ulica,
                sphone = prefixS.Telefon,
                scontact = prefixS.OsobaKontaktowa,

                rname1 = prefixR.Nazwa1,
                rname2 = prefixR.Nazwa2,
                rname3 = prefixR.Nazwa3,
                rcountry = prefixR.KodKraju,
                rzipcode = prefixR.KodPocztowy,
                rcity = prefixR.Miasto,
                rstreet = prefixR.Ulica,
                rphone = prefixR.Telefon,
                rcontact = prefixR.OsobaKontaktowa
            };
        }
    }
}
