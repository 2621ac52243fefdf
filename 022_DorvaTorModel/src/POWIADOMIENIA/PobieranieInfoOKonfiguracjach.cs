/*
 * Looks up the notification configurations stored in the current profile's settings and returns
 * the Guid and name of each one whose object kind and action match the caller's arguments,
 * optionally also its source. Both overloads read the settings anew from the injected store on
 * each call and never return null: missing settings, an empty list or no matches all give an empty
 * list.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class PobieranieInfoOKonfiguracjach
    {
        /// <summary>
        /// Settings store passed in through the constructor; it is queried on every Pobierz call
        /// and nothing is cached in this class.
        /// </summary>
        private IBazaUstawien _bazaUstawien;
        public PobieranieInfoOKonfiguracjach(IBazaUstawien bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
        }
        /// <summary>
        /// Pobiera informacje o konfiguracjach powiadomien pasujacych do obiektu, akcji i zrodla
        /// </summary>
        /// <returns></returns>
        public List<DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji> Pobierz(RodzajObiektu rodzajObiektu, AkcjaWywolaniaPowiadomienia akcja, Zrodlo zrodlo)
        {
            // Reads the notification setting of whichever profile is current at the time of the
            // call.
            KonfiguracjaPowiadomien konfiguracje = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KonfiguracjaPowiadomien>(RodzajUstawienia.Powiadomienia);
            // A null setting, a null Ustawienia list or an empty one all end in the empty list
            // returned at the bottom.
            if (konfiguracje != null && konfiguracje.Ustawienia != null && konfiguracje.Ustawienia.Any())
            {
                // All three fields must be equal; a configuration with the same object kind and
                // action but another source is left out.
                List<ModelSTD.POWIADOMIENIA.KonfiguracjaPowiadomienia> dopasowane = konfiguracje.Ustawienia.Where(x => x.ObiektZrodlowy == rodzajObiektu && x.Akcja == akcja && x.DlaZrodla == zrodlo).ToList();
                if (dopasowane.Any())
                {
                    // Only Guid and Nazwa go into the result, in the order the configurations
                    // appear in Ustawienia.
                    return dopasowane.Select(x => new InformacjaOKonfiguracji(x.Guid, x.Nazwa)).ToList();
                }
                else
                {
                    return new List<InformacjaOKonfiguracji>();
                }
            }
            else
            {
                return new List<InformacjaOKonfiguracji>();
            }
        }
        /// <summary>
        /// Same lookup without the source condition, so matching configurations for every source
        /// are returned.
        /// </summary>
        public List<DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji> Pobierz(RodzajObiektu rodzajObiektu, AkcjaWywolaniaPowiadomienia akcja)
        {
            KonfiguracjaPowiadomien konfiguracje = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KonfiguracjaPowiadomien>(RodzajUstawienia.Powiadomienia);
            if (konfiguracje != null && konfiguracje.Ustawienia != null && konfiguracje.Ustawienia.Any())
            {
                List<ModelSTD.POWIADOMIENIA.KonfiguracjaPowiadomienia> dopasowane = konfiguracje.Ustawienia.Where(x => x.ObiektZrodlowy == rodzajObiektu && x.Akcja==akcja).ToList();
                if (dopasowane.Any())
                {
                    return dopasowane.Select(x => new InformacjaOKonfiguracji(x.Guid, x.Nazwa)).ToList();
                }
                else
                {
                    return new List<InformacjaOKonfiguracji>();
                }
            }
            else
            {
                return new List<InformacjaOKonfiguracji>();
            }
        }
    }
}
