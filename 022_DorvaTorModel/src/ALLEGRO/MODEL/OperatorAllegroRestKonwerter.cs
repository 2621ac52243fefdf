/*
 * Translates an export method into an Allegro REST carrier value through one switch in ZMetody.
 * NazwaZMetody reads a method's Nazwa from the MetodyEksportu.Instance registry. The two static
 * methods share no state and can be called in any order. Many methods map to one carrier: for
 * example, 28 methods map to POCZTA_POLSKA. Because of this, the mapping cannot be run backwards
 * to find a single method. Any method without a case throws, so each new MetodaEksportuEnum member
 * that can reach this code needs a case here.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Ta klasa służy do konwertowania OperatoraPrzesylkiAllegroRest <-> MetodaEksportu
    /// </summary>
    public class OperatorAllegroRestKonwerter
    {
        /// <summary>
        /// This is a lookup with no side effects: the argument picks exactly one case, and that
        /// case returns its carrier at once. For example, wysylka_dpdPickup reaches the DPD block
        /// and returns DPD. Values without a case end in the default branch, including integers
        /// cast to the enum that name no member.
        /// </summary>
        public static OperatorPrzesylkiAllegroRest ZMetody(MetodaEksportuEnum metoda)
        {
            // Each case returns directly, so the order of the cases does not change the result. C#
            // rejects a duplicate case label, so each method maps to exactly one carrier.
            switch (metoda)
            {
                // Every case from here to wysylka_pocztaPaczkaPolecona48 returns POCZTA_POLSKA.
                // This includes the size-coded names such as wysylka_0_5x12p5x33cm and the Gabaryt
                // variants.
                case MetodaEksportuEnum.wysylka_piszcPoleconyPobranie24:                     return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_piszcPriorytet24:                            return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_piszczListPolecony24:                        return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_piszczListPolecony48:                        return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_piszczListPriorytet24:                       return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_piszczListPriorytet48:                       return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_piszczPaczkaPolecona24:                      return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_piszczPaczkaPolecona48:                      return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_0_5x12p5x23_5_24cm:                          return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_0_5x12p5x33cm:                               return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_0_5x16p5x23_5_24cm:                          return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_1_0x12p5x23_5_24cm:                          return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_1_0x12p5x33cm:                               return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_1_0x16p5x23_5_34cm:                          return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_2_0x12p5x23_5_34cm_cenaB:                    return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_2_0x12p5x33cm_cenaB:                         return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaListPolecony24:                        return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaListPriorytet24:                       return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaL_PriorytetowyGabarytE:                return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaL_PriorytetowyGabarytG:                return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaL_PriorytetowyGabarytN:                return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaL_PriorytetowyGabaryt_ArtykulRolniczy: return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaL_PriorytetowyGabarytA:                return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaL_PriorytetowyGabarytB:                return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaL_PriorytetowyGabarytD:                return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaPaczkaPolecona24:                      return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaListPolecony48:                        return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;
                case MetodaEksportuEnum.wysylka_pocztaPaczkaPolecona48:                      return OperatorPrzesylkiAllegroRest.POCZTA_POLSKA;

                // Six methods return DHL, including the Connect, Connect_KOP and ParcelShop ones.
                case MetodaEksportuEnum.wysylka_24Parcel:                                   return OperatorPrzesylkiAllegroRest.DHL;
                case MetodaEksportuEnum.wysylka_48Parcel:                                   return OperatorPrzesylkiAllegroRest.DHL;
                case MetodaEksportuEnum.wysylka_Connect:                                    return OperatorPrzesylkiAllegroRest.DHL;
                case MetodaEksportuEnum.wysylka_Connect_KOP:                                return OperatorPrzesylkiAllegroRest.DHL;
                case MetodaEksportuEnum.wysylka_Dhl24:                                      return OperatorPrzesylkiAllegroRest.DHL;
                case MetodaEksportuEnum.wysylka_DhlParcelShop:                              return OperatorPrzesylkiAllegroRest.DHL;

                // The four dp and dpd methods return DPD.
                case MetodaEksportuEnum.wysylka_dp24:                                       return OperatorPrzesylkiAllegroRest.DPD;
                case MetodaEksportuEnum.wysylka_dpSwiat:                                    return OperatorPrzesylkiAllegroRest.DPD;
                case MetodaEksportuEnum.wysylka_dpdPickup:                                  return OperatorPrzesylkiAllegroRest.DPD;
                case MetodaEksportuEnum.wysylka_dpdClassic:                                 return OperatorPrzesylkiAllegroRest.DPD;

                // Both of these return DHL. RUCH is returned only by the two cases after
                // wysylka_express.
                case MetodaEksportuEnum.wysylka_RuchPaczkaPolecona24:                       return OperatorPrzesylkiAllegroRest.DHL;
                case MetodaEksportuEnum.wysylka_SaleUrzad_24polecenia:                      return OperatorPrzesylkiAllegroRest.DHL;

                // wysylka_diallo24 returns B2C_EUROPE. The four be-country methods below it return
                // OTHER, not a named carrier.
                case MetodaEksportuEnum.wysylka_diallo24:                                   return OperatorPrzesylkiAllegroRest.B2C_EUROPE;
                case MetodaEksportuEnum.wysylka_beLuxembourg:                               return OperatorPrzesylkiAllegroRest.OTHER;
                case MetodaEksportuEnum.wysylka_beSpain:                                    return OperatorPrzesylkiAllegroRest.OTHER;
                case MetodaEksportuEnum.wysylka_beFrance:                                   return OperatorPrzesylkiAllegroRest.OTHER;
                case MetodaEksportuEnum.wysylka_beGermany:                                  return OperatorPrzesylkiAllegroRest.OTHER;

                // Both methods here return FEDEX.
                case MetodaEksportuEnum.wysylka_SawaPolSrodek:                              return OperatorPrzesylkiAllegroRest.FEDEX;
                case MetodaEksportuEnum.wysylka_PaczkaPocztowaEconomic24:                   return OperatorPrzesylkiAllegroRest.FEDEX;

                // The three Geis courier methods return GEIS.
                case MetodaEksportuEnum.wysylka_KurierPaczkaPon10Geis:                      return OperatorPrzesylkiAllegroRest.GEIS;
                case MetodaEksportuEnum.wysylka_KurierPaczka_KonfDod_Geis:                  return OperatorPrzesylkiAllegroRest.GEIS;
                case MetodaEksportuEnum.wysylka_KurierPaczkaDocieradlowaGeis:               return OperatorPrzesylkiAllegroRest.GEIS;

                // The two Gls courier methods return GLS.
                case MetodaEksportuEnum.wysylka_KurierPaczkaPon10Gls:                       return OperatorPrzesylkiAllegroRest.GLS;
                case MetodaEksportuEnum.wysylka_KurierPaczkaEx18Gls:                        return OperatorPrzesylkiAllegroRest.GLS;

                // Fourteen cases return INPOST. They include wysylka_up_kurier_48,
                // wysylka_allegroSkrzynka and the KurierPaczka variants such as KEK, EASY and
                // PALIWOWA.
                case MetodaEksportuEnum.wysylka_paczkomatInPost24:                          return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_up_kurier_48:                               return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_allegroSkrzynka:                            return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_KurierPaczka_KonfDod_Easy:                  return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_KurierPaczka_KP_Robocza:                    return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_KurierPaczka_PALIWOWA:                      return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_KurierPaczka_EASY:                          return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_KurierPaczka_KEK:                           return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_paczkomatInPost48:                          return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_paczkomatInPostPobranie:                    return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_KurierInPost24:                             return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_KurierInPostPobranie:                       return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_InPostAllegroKurier:                        return OperatorPrzesylkiAllegroRest.INPOST;
                case MetodaEksportuEnum.wysylka_InPostAllegroPaczkomat:                     return OperatorPrzesylkiAllegroRest.INPOST;
               
                // Single-method carriers start here. wysylka_litPost returns OTHER.
                // LITHUANIAN_POST, like CHINA_POST, DTS, GONIEC and several other target members,
                // is returned by no case in this switch.
                case MetodaEksportuEnum.wysylka_litPost:                                    return OperatorPrzesylkiAllegroRest.OTHER;
                case MetodaEksportuEnum.wysylka_LocallistPaczkowypObcinka:                  return OperatorPrzesylkiAllegroRest.PATRON;
                case MetodaEksportuEnum.wysylka_zbiorczyPekaes:                             return OperatorPrzesylkiAllegroRest.PEKAES;
                case MetodaEksportuEnum.wysylka_N_rabenPaleta:                              return OperatorPrzesylkiAllegroRest.RABEN;
                case MetodaEksportuEnum.wysylka_express:                                    return OperatorPrzesylkiAllegroRest.RHENUS_LOGISTICS;
                // Exactly these two methods return RUCH.
                case MetodaEksportuEnum.wysylka_sale_jedn_urzad_list_1:                     return OperatorPrzesylkiAllegroRest.RUCH;
                case MetodaEksportuEnum.wysylka_paczkomatRuchLockerPolecony:                return OperatorPrzesylkiAllegroRest.RUCH;

                // These three generic courier methods return OTHER, as do the omnisell,
                // listElektroniczny and JAS cases below.
                case MetodaEksportuEnum.wysylka_KuriSierraLiteON:                           return OperatorPrzesylkiAllegroRest.OTHER;
                case MetodaEksportuEnum.wysylka_KurierOdbiorOsob:                           return OperatorPrzesylkiAllegroRest.OTHER;
                case MetodaEksportuEnum.wysylka_KurierPaczka:                               return OperatorPrzesylkiAllegroRest.OTHER;
             
                // wysylka_TnT is the only method that returns TNT_EXPRESS.
                case MetodaEksportuEnum.wysylka_TnT:                                        return OperatorPrzesylkiAllegroRest.TNT_EXPRESS;
                
                // Four methods return UPS: standard and express, each in a plain and an online
                // form.
                case MetodaEksportuEnum.wysylka_ups_standard:                               return OperatorPrzesylkiAllegroRest.UPS;
                case MetodaEksportuEnum.wysylka_ups_express:                                return OperatorPrzesylkiAllegroRest.UPS;
                case MetodaEksportuEnum.wysylka_onlineUps_standard:                         return OperatorPrzesylkiAllegroRest.UPS;
                case MetodaEksportuEnum.wysylka_onlineUps_express:                          return OperatorPrzesylkiAllegroRest.UPS;

                case MetodaEksportuEnum.wysylka_omnisell_24polecenia:                       return OperatorPrzesylkiAllegroRest.OTHER;
                
                case MetodaEksportuEnum.wysylka_listElektroniczny:                          return OperatorPrzesylkiAllegroRest.OTHER;
                
                // The target enum has no JAS member, so this method returns OTHER.
                case MetodaEksportuEnum.wysylka_JAS_PRZESYLKA_MINIALL:                      return OperatorPrzesylkiAllegroRest.OTHER;
               
                // Any value without a case throws NotImplementedException, and the message
                // interpolates the method's name. Callers converting a user-chosen method must
                // therefore expect this exception. For example, a MetodaEksportuEnum member added
                // without a case fails here at run time, not at compile time.
                default: throw new NotImplementedException($"Brak tłumaczenia metody {metoda} na operatora przesyłki allegro REST");
            }
        }

        /// <summary>
        /// This does not use the switch above. It reads Nazwa from the entry returned by
        /// MetodyEksportu.Instance.GetMetoda, so its result comes from that shared registry and is
        /// independent of ZMetody.
        /// </summary>
        public static string NazwaZMetody(MetodaEksportuEnum metoda)
        {
            return MetodyEksportu.Instance.GetMetoda(metoda).Nazwa;
        }
       
    }
}
