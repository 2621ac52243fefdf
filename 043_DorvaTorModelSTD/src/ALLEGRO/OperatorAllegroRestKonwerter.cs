/*
 * Maps an export method value to the carrier operator value of type OperatorPrzesylkiAllegroRest,
 * and separately looks up a display name for a method. ZMetody is a pure switch in which runs of
 * case labels fall through to one return, so many methods collapse onto one operator, and any
 * value not listed throws. NazwaZMetody reads the name from the MetodyEksportu singleton instead
 * of the switch, so the two methods share no state and can be called in any order.
 */
using System;
using DorvaTor.ModelSTD.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.ALLEGRO
{
    public static class OperatorAllegroRestKonwerter
    {
        /// <summary>
        /// The result depends only on which label group holds the value. For example, Dhl24Zwrot
        /// falls through to the return after WzaAllegroKurierDhl and yields DHL. A member added to
        /// MetodaEksportuEnum without a case here still compiles, but calling this with it reaches
        /// the default and throws.
        /// </summary>
        public static OperatorPrzesylkiAllegroRest ZMetody(MetodaEksportuEnum metoda)
        {
            switch (metoda)
            {

                // The name prefix does not decide the operator: values starting with APaczka,
                // Allegro and Wza in this group all return POCZTA_POLSKA, just like the plain
                // Poczta values.
                case MetodaEksportuEnum.PocztaPoleconyEkonomiczny:
                case MetodaEksportuEnum.PocztaPoleconyPriorytetowy:
                case MetodaEksportuEnum.PocztaPrzesylkaBiznesowa:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona:
                case MetodaEksportuEnum.PocztaValrovia:
                case MetodaEksportuEnum.PocztaPaczkaMini:
                case MetodaEksportuEnum.PocztaPaczkaPocztowa:
                case MetodaEksportuEnum.PocztaZagranicznaPolecona:
                case MetodaEksportuEnum.PocztaZwyklyEkonomiczny:
                case MetodaEksportuEnum.PocztaZwyklyPriorytetowy:
                case MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny:
                case MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa:
                case MetodaEksportuEnum.PocztaPaczka24:
                case MetodaEksportuEnum.PocztaPaczka48:
                case MetodaEksportuEnum.PocztaPrzesylkaPaletowa:
                case MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna:
                case MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa:
                case MetodaEksportuEnum.APaczkaValrovia:
                case MetodaEksportuEnum.PocztaGlobalExpres:
                case MetodaEksportuEnum.PocztaPaczkaMiniPrio:
                case MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon:
                case MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio:
                case MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie:
                case MetodaEksportuEnum.AllegroValroviaKurier48:
                case MetodaEksportuEnum.AllegroValroviaKurier24:
                case MetodaEksportuEnum.AllegroPrzesylkaPolecona:
                case MetodaEksportuEnum.PocztaValroviaKurier2021:
                case MetodaEksportuEnum.PocztaValroviaKurierNaDzis:
                case MetodaEksportuEnum.WzaAllegroKurierValrovia:
                case MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia:
                case MetodaEksportuEnum.WzaAllegroAutomatValrovia:
                    return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;

                // DHL is returned from two places. EurohermesDhl and EurohermesDhlRetour map to
                // DHL in a separate group further down, so a change to the DHL mapping must cover
                // both groups.
                case MetodaEksportuEnum.Dhl24:
                case MetodaEksportuEnum.OmnisellDhl:
                case MetodaEksportuEnum.APaczkaDhl:
                case MetodaEksportuEnum.Dhl24AllegroWieczor:
                case MetodaEksportuEnum.DhlParcelShop:
                case MetodaEksportuEnum.Dhl24Zwrot:
                case MetodaEksportuEnum.WzaAllegroKurierDhl:
                    return OperatorPrzesylkiAllegroRest.DHL;
                
                // CzechLogisticDpdRo also returns DPD, from its own case near the end of the
                // switch.
                case MetodaEksportuEnum.DPD:
                case MetodaEksportuEnum.APaczkaDPD:
                case MetodaEksportuEnum.AllegroDpd:
                case MetodaEksportuEnum.DpdPickUp:
                case MetodaEksportuEnum.WzaAllegroDpd:
                case MetodaEksportuEnum.WzaDpd:
                case MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie:
                case MetodaEksportuEnum.WzaAllegroDpdZaGranice:
                    return OperatorPrzesylkiAllegroRest.DPD;

                // This is the same result as the DHL group above, kept as a separate return.
                case MetodaEksportuEnum.EurohermesDhl:
                case MetodaEksportuEnum.EurohermesDhlRetour:
                    return OperatorPrzesylkiAllegroRest.DHL;
                
                
                // This is the only value that yields B2C_EUROPE.
                case MetodaEksportuEnum.EurohermesB2CEurope:
                    return OperatorPrzesylkiAllegroRest.B2C_EUROPE;
                


                // None of the four Royal Mail variants has a dedicated operator, so they all
                // return OTHER.
                case MetodaEksportuEnum.EurohermesRoyalMail24Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail48Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail24:
                case MetodaEksportuEnum.EurohermesRoyalMail48:
                    return OperatorPrzesylkiAllegroRest.OTHER;

                // WzaFedex and CzechLogisticFed also return FEDEX, from separate cases below.
                case MetodaEksportuEnum.FedEx:
                case MetodaEksportuEnum.APaczkaFedEx:
                    return OperatorPrzesylkiAllegroRest.FEDEX;

                // APaczkaKex shares the GEIS result with the two Geis values. CzechLogisticGeis
                // returns GEIS as well, further down.
                case MetodaEksportuEnum.APaczkaKex:
                case MetodaEksportuEnum.Geis:
                case MetodaEksportuEnum.GeisCargo:
                    return OperatorPrzesylkiAllegroRest.GEIS;

                // Only these three Gls values and CzechLogisticGls return GLS. GlsHungary,
                // GlsRomania and GlsSlovakia fall into an OTHER group below.
                case MetodaEksportuEnum.Gls:
                case MetodaEksportuEnum.GlsCz:
                case MetodaEksportuEnum.GlsDe:
                    return OperatorPrzesylkiAllegroRest.GLS;


                // PostIntInPost is not part of this group and returns OTHER.
                case MetodaEksportuEnum.InPostKurier:
                case MetodaEksportuEnum.Paczkomaty:
                case MetodaEksportuEnum.InPostAllegro:
                case MetodaEksportuEnum.InPostPolecony:
                case MetodaEksportuEnum.InPostAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostAllegroMiniPaczka:
                case MetodaEksportuEnum.InPostAllegroKurier:
                case MetodaEksportuEnum.APaczkaInPostKurier:
                case MetodaEksportuEnum.InPostShipXKurier:
                case MetodaEksportuEnum.InPostShipXPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPolecony:
                case MetodaEksportuEnum.InPostShipXAllegroKurier:
                case MetodaEksportuEnum.APaczkaInPostPaczkomaty:
                case MetodaEksportuEnum.WzaAllegroPaczkomaty:
                    return OperatorPrzesylkiAllegroRest.INPOST;

                // OTHER is the result shared by many unrelated groups. It is not a fallback: a
                // value missing from every case throws rather than returning OTHER.
                case MetodaEksportuEnum.InnyPrzewoznik:
                    return OperatorPrzesylkiAllegroRest.OTHER;

                case MetodaEksportuEnum.PatronService:
                    return OperatorPrzesylkiAllegroRest.PATRON;

                case MetodaEksportuEnum.Pekaes:
                    return OperatorPrzesylkiAllegroRest.PEKAES;

                case MetodaEksportuEnum.Raben:
                    return OperatorPrzesylkiAllegroRest.RABEN;

                case MetodaEksportuEnum.Rhenus:
                    return OperatorPrzesylkiAllegroRest.RHENUS_LOGISTICS;

                // Both values map to ORLEN even though their names differ from the operator name.
                case MetodaEksportuEnum.PaczkaWRuch:
                case MetodaEksportuEnum.PaczkaWRuchAllegro:
                    return OperatorPrzesylkiAllegroRest.ORLEN;

                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
                    return OperatorPrzesylkiAllegroRest.OTHER;

                case MetodaEksportuEnum.APaczkaTnt:
                    return OperatorPrzesylkiAllegroRest.TNT_EXPRESS;

                // WzAAllegroUpsDo10 and WzaUps also return UPS, from a later case.
                // WzaAllegroOneUps returns ALLEGRO instead.
                case MetodaEksportuEnum.Ups:
                case MetodaEksportuEnum.APaczkaUps:
                case MetodaEksportuEnum.UpsAccessPoint:
                case MetodaEksportuEnum.AllegroUpsAccessPoint:
                case MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie:
                    return OperatorPrzesylkiAllegroRest.UPS;

                case MetodaEksportuEnum.Dsv:
                    return OperatorPrzesylkiAllegroRest.OTHER;

                // A blank line does not end a run of case labels. All eleven labels from here
                // through PostIntSat fall through to the single OTHER return.
                case MetodaEksportuEnum.JasFbg:
                case MetodaEksportuEnum.SkyLogistic:
                case MetodaEksportuEnum.GlsHungary:
                case MetodaEksportuEnum.GlsRomania:
                case MetodaEksportuEnum.GlsSlovakia:
                case MetodaEksportuEnum.PostIntAutomatic:

                case MetodaEksportuEnum.PostIntNovaPoczta:
                case MetodaEksportuEnum.PostIntUkrposhta:
                case MetodaEksportuEnum.PostIntInPost:
                case MetodaEksportuEnum.PostIntJustIn:
                case MetodaEksportuEnum.PostIntSat:
                    return OperatorPrzesylkiAllegroRest.OTHER;

                case MetodaEksportuEnum.WzAAllegroUpsDo10:
                case MetodaEksportuEnum.WzaUps:
                    return OperatorPrzesylkiAllegroRest.UPS;

                case MetodaEksportuEnum.WzaFedex:
                    return OperatorPrzesylkiAllegroRest.FEDEX;

                case MetodaEksportuEnum.SchenkerParcel:
                case MetodaEksportuEnum.SchenkerSystem:
                    return OperatorPrzesylkiAllegroRest.DB_SCHENKER;

                case MetodaEksportuEnum.Suus:
                    return OperatorPrzesylkiAllegroRest.SUUS;

                // These nine labels, split by a blank line, all return ALLEGRO.
                // WzaAllegroOneKurierXpress, which shares the WzaAllegroOne prefix, maps to
                // X_PRESS_COURIERS instead.
                case MetodaEksportuEnum.WzaAllegroPunkty:
                case MetodaEksportuEnum.WzaAllegroOneUps:
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurier:
                case MetodaEksportuEnum.WzaAllegroOnePunktOneKurier:
                case MetodaEksportuEnum.WzaAllegroOneKurierJutro:

                case MetodaEksportuEnum.WzaAllegroOneKurierDzis:
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis:
                case MetodaEksportuEnum.WzaAllegroOneBox:
                case MetodaEksportuEnum.WzaAllegroOnePunkt:
                    return OperatorPrzesylkiAllegroRest.ALLEGRO;

                // All sixteen Packeta values return OTHER, whatever carrier their names mention.
                case MetodaEksportuEnum.PacketaChpost:
                case MetodaEksportuEnum.PacketaChpostPriority:
                case MetodaEksportuEnum.PacketaUarosan:
                case MetodaEksportuEnum.PacketaUanovaposhta:
                case MetodaEksportuEnum.PacketaRupost:
                case MetodaEksportuEnum.PacketaRuposthome:
                case MetodaEksportuEnum.PacketaRuposthomeems:
                case MetodaEksportuEnum.PacketaRuposteconomy:
                case MetodaEksportuEnum.PacketaGbroyal24:
                case MetodaEksportuEnum.PacketaGbroyal48:
                case MetodaEksportuEnum.PacketaCzHome:
                case MetodaEksportuEnum.PacketaSkSlovakPost:
                case MetodaEksportuEnum.PacketaSkHome:
                case MetodaEksportuEnum.PacketaHuHome:
                case MetodaEksportuEnum.PacketaRoHome:
                case MetodaEksportuEnum.PacketaBgSpeedy:
                    return OperatorPrzesylkiAllegroRest.OTHER;

                // The CzechLogistic values are split across operators. These five return OTHER,
                // the next four map to FEDEX, GEIS, GLS and DPD, and CzechLogistic and
                // CzechLogisticEMag return OTHER in the last group.
                case MetodaEksportuEnum.CzechLogisticCp:
                case MetodaEksportuEnum.CzechLogisticPpl:
                case MetodaEksportuEnum.CzechLogisticSp:
                case MetodaEksportuEnum.CzechLogistic123Kurier:
                case MetodaEksportuEnum.CzechLogisticFofr:
                    return OperatorPrzesylkiAllegroRest.OTHER;
                case MetodaEksportuEnum.CzechLogisticFed:
                    return OperatorPrzesylkiAllegroRest.FEDEX;
                case MetodaEksportuEnum.CzechLogisticGeis:
                    return OperatorPrzesylkiAllegroRest.GEIS;
                case MetodaEksportuEnum.CzechLogisticGls:
                    return OperatorPrzesylkiAllegroRest.GLS;
                case MetodaEksportuEnum.CzechLogisticDpdRo:
                    return OperatorPrzesylkiAllegroRest.DPD;
                // This is the only value that yields X_PRESS_COURIERS.
                case MetodaEksportuEnum.WzaAllegroOneKurierXpress:
                    return OperatorPrzesylkiAllegroRest.X_PRESS_COURIERS;

                // This last group of five labels, split by a blank line, also returns OTHER.
                case MetodaEksportuEnum.WysylamZAllegro:
                case MetodaEksportuEnum.Polkurier:
                case MetodaEksportuEnum.Pharmalink:
                case MetodaEksportuEnum.CzechLogistic:

                case MetodaEksportuEnum.CzechLogisticEMag:
                    return OperatorPrzesylkiAllegroRest.OTHER;

                // This throws a plain Exception whose message includes the unmapped value. A
                // caller that wants a default operator has to catch it, because the switch has no
                // fallback result.
                default:
                    throw new Exception($"Brak tłumaczenia metody {metoda} na operatora przesyłki allegro REST");
                

            }
        }

        /// <summary>
        /// The name comes from the record that MetodyEksportu.Instance.GetMetoda returns, and
        /// ZMetody is not involved. A value may therefore have a name here and still throw in
        /// ZMetody. What happens for a value the registry lacks depends on GetMetoda.
        /// </summary>
        public static string NazwaZMetody(MetodaEksportuEnum metoda)
        {
            return MetodyEksportu.Instance.GetMetoda(metoda).Nazwa;
        }
    }
}
