/*
 * Builds the action object that runs after a warehouse status is reached, choosing it by the
 * setting's Typ. A flag-change action gets both services and a print action gets only the Sfera
 * service. The setting is cast to the settings class that matches its Typ, so a setting whose Typ
 * and runtime class disagree throws InvalidCastException.
 */
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS;
using DorvaTor.Model.SubiektNexo.Sfera;
using System;

namespace DorvaTor.SUBIEKT_NEXO.MODEL.MAGAZYN.AKCJE
{
    class AkcjaSubiektNexoPoStatusieMagazynowymFactory
    {
        public static AkcjaSubiektNexoPoStatusieMagazynowymBase Get(UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase ustawienie, SubiektNexoService subiekt, SferaNexoService sfera)
        {
            if (ustawienie.Typ == TypAkcjiSubiektNexoPoStatusieMagazynowym.ZmianaFlagi)
            {
                return new AkcjaZmianyFlagiDokumentuSubiektNexo(subiekt, sfera, (UstawieniaAkcjiZmianyFlagiSubiektNexo)ustawienie);
            }
            if(ustawienie.Typ == TypAkcjiSubiektNexoPoStatusieMagazynowym.WydrukDokumentu)
            {
                return new AkcjaWydrukuDokumentuSubiektNexo(sfera, (UstawieniaAkcjiWydrukuSubiektNexo)ustawienie);
            }
            else
            {
                // Any other Typ value fails with NotImplementedException naming that type, so each
                // new enum member needs its own branch here.
                throw new NotImplementedException(string.Format("Brak fabryki dla akcji typu: {0}", ustawienie.Typ));
            }
        }
    }
}
