/*
 * Translates an Allegro delivery-method identifier into the program's export method enum by
 * looking it up in a fixed table built in code. Get builds that table as a fresh list on every
 * call. ZnajdzPoIdAllegro scans the list for the first row whose IdAllegro equals the given string
 * and returns that row's Metoda, or Brak when nothing matches. Nothing is stored between calls, so
 * the two static methods need no setup and can be called in any order. Supporting another
 * marketplace method means adding one row to the list in Get.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ALLEGRO
{
    /// <summary>
    /// Holds only static members and no fields, so nothing has to be constructed or initialized
    /// before a lookup.
    /// </summary>
    public class MapowanieMetodService
    {

        /// <summary>
        /// Returns the export method for a marketplace delivery-method identifier by exact,
        /// case-sensitive string equality on the whole value. For example,
        /// "8de8c002-9f06-4e91-b8bc-aebcae3b9fe7" yields Dhl24. The same identifier in uppercase,
        /// or with a trailing space, matches no row and yields Brak. Any formatting of the
        /// identifier therefore has to happen before this call.
        /// </summary>
        public static DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum ZnajdzPoIdAllegro(string idAllegro)
        {
            // Get() is rebuilt on each call, so every lookup allocates the whole table and then
            // scans it from the first row. FirstOrDefault stops at the first matching row, so if
            // two rows ever shared an IdAllegro, the earlier row's Metoda would be returned and
            // the later row would never be reached. Every row sets IdAllegro to a non-null
            // literal. A null idAllegro therefore equals no row and ends in the Brak return
            // instead of throwing.
            var rekord = Get().FirstOrDefault(x => x.IdAllegro == idAllegro);

            // rekord is null only when no row matched. A matched row whose Metoda is itself Brak,
            // such as the two generic courier rows, returns through this branch rather than the
            // fallback below, but the value the caller sees is the same.
            if (rekord != null)
                return rekord.Metoda;

            // Fallback for identifiers that are unknown, null, or differently cased or spaced. The
            // explicit Brak rows return the same enum value, so a caller cannot use Brak to decide
            // whether an identifier is known at all. To make that distinction, a caller has to
            // search Get() for the IdAllegro itself.
            return DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak;
        }

        /// <summary>
        /// Returns a new list each time, so callers may modify the result without affecting later
        /// lookups. Cash-on-delivery variants ("pobranie") map to the same export method as their
        /// plain counterparts, which means this table carries no information about whether payment
        /// is collected on delivery. Several differently named marketplace methods also share one
        /// export method, for example the four Paczka24 rows all map to PocztaPaczka24. The
        /// two generic courier rows map explicitly to Brak, which gives the same result as an
        /// unlisted identifier.
        /// </summary>
        public static List<MapowanieMetody> Get()
        {
            // Only IdAllegro takes part in matching, and NazwaAllegro is not read anywhere in this
            // class. Editing a display name therefore changes no lookup result. Editing or
            // mistyping an identifier silently sends that delivery method to the Brak fallback.
            // Row order affects results only if identifiers repeat, because the lookup takes the
            // first match.
            return new List<MapowanieMetody>()
            {
                new MapowanieMetody() { IdAllegro ="8de8c002-9f06-4e91-b8bc-aebcae3b9fe7",NazwaAllegro="Kurier DHL",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24 },
                new MapowanieMetody() { IdAllegro ="c8be0338-63f9-42d8-bc78-ee2bd45980b6",NazwaAllegro="Kurier DHL pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24 },
                new MapowanieMetody() { IdAllegro ="685d8b40-2571-4111-8937-9220b1710d4c",NazwaAllegro="Paczkomaty 24/7",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Paczkomaty  },
                new MapowanieMetody() { IdAllegro ="2653ca13-67c8-48c3-bbf8-ff9aa3f70ed3",NazwaAllegro="Paczkomaty 24/7 pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Paczkomaty},
                new MapowanieMetody() { IdAllegro ="5d9c7838-e05f-4dec-afdd-58e884170ba7",NazwaAllegro="Allegro Kurier24 InPost",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostAllegroKurier  },
                new MapowanieMetody() { IdAllegro ="85c3ad2f-4ec1-446c-866e-63473ed10e26",NazwaAllegro="Allegro Kurier24 InPost pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostAllegroKurier},
                new MapowanieMetody() { IdAllegro ="9081532b-5ad3-467d-80bc-9252982e9dd8",NazwaAllegro="Allegro miniKurier24 InPost",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostAllegroMiniPaczka  },
                new MapowanieMetody() { IdAllegro ="98f86f81-0018-41c5-ac83-073a56fc7021",NazwaAllegro="Allegro miniKurier24 InPost pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostAllegroMiniPaczka},
                new MapowanieMetody() { IdAllegro ="c3066682-97a3-42fe-9eb5-9bb2978cf293",NazwaAllegro="Kurier DPD",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPD  },
                new MapowanieMetody() { IdAllegro ="259b5c7a-9056-4c74-80ec-9bb2978cf293",NazwaAllegro="Kurier DPD     pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPD},
                new MapowanieMetody() { IdAllegro ="c3066682-97a3-42fe-9eb5-3beeccab840c",NazwaAllegro="Allegro Kurier DPD",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroDpd  },
                new MapowanieMetody() { IdAllegro ="259b5c7a-9056-4c74-80ec-8bdc50cb0413",NazwaAllegro="Allegro Kurier DPD pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroDpd},
                new MapowanieMetody() { IdAllegro ="845efe05-0c96-47c3-a8cb-aa4699c158ce",NazwaAllegro="Przesyłka kurierska pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak },
                new MapowanieMetody() { IdAllegro ="7203cb90-864c-4cda-bf08-dc883f0c78ad",NazwaAllegro="Przesyłka kurierska",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak  },
                new MapowanieMetody() { IdAllegro ="b20ef9e1-faa2-4f25-9032-adbea23e5cb9",NazwaAllegro="Allegro Paczkomaty 24/7 InPost pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostAllegroPaczkomaty},
                new MapowanieMetody() { IdAllegro ="2488f7b7-5d1c-4d65-b85c-4cbcf253fd93",NazwaAllegro="Allegro Paczkomaty 24/7 InPost",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostAllegroPaczkomaty  },
                new MapowanieMetody() { IdAllegro ="1a228763-c17a-4b2d-88b0-63b082b04da6",NazwaAllegro="Kurier InPost",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostKurier  },
                new MapowanieMetody() { IdAllegro ="999f8753-6340-48a0-8eba-46096f9749aa",NazwaAllegro="Kurier InPost pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostKurier},
                new MapowanieMetody() { IdAllegro ="758fcd59-fbfa-4453-ae07-4800d72c2ca5",NazwaAllegro="List polecony priorytetowy",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyPriorytetowy  },
                new MapowanieMetody() { IdAllegro ="aa1d05e0-943b-47cb-a759-9d8c16707129",NazwaAllegro="Allegro Przesyłka polecona",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroPrzesylkaPolecona  },
                new MapowanieMetody() { IdAllegro ="773167b1-feec-4ae9-b20f-1ed8ccb7b1ed",NazwaAllegro="List polecony ekonomiczny",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia  },
                new MapowanieMetody() { IdAllegro ="45309171-0415-49cd-b2cf-89e9143d20f0",NazwaAllegro="Paczka pocztowa priorytetowa",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa  },
                new MapowanieMetody() { IdAllegro ="2b6ca59d-1e4c-426c-82a9-efcbd730846b",NazwaAllegro="Paczka pocztowa ekonomiczna",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowa  },
                new MapowanieMetody() { IdAllegro ="74bc07eb-552f-4581-b68c-da46716d4a9a",NazwaAllegro="Paczka24",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka24  },
                new MapowanieMetody() { IdAllegro ="b90c6295-b69a-4cb4-a308-7126a02aea47",NazwaAllegro="Paczka24 pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka24},
                new MapowanieMetody() { IdAllegro ="7b45d0c7-5e22-46ac-824e-f0384e9aab52",NazwaAllegro="Paczka24 Odbiór w Punkcie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka24},
                new MapowanieMetody() { IdAllegro ="b9e02dd2-6e91-4d13-901c-5e56ab0d1cd7",NazwaAllegro="Paczka24 Odbiór w Punkcie pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka24},
                new MapowanieMetody() { IdAllegro ="ffb2643b-4b90-4925-9d29-0d93ad9488a6",NazwaAllegro="Paczka48",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka48  },
                new MapowanieMetody() { IdAllegro ="97286096-eb28-40f9-9efc-95ecbb8624ea",NazwaAllegro="Paczka48 pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka48},
                new MapowanieMetody() { IdAllegro ="6a0f88ba-8f25-44fc-b1cf-25f45cbe8e72",NazwaAllegro="Kurier wieczór",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24AllegroWieczor  },
                new MapowanieMetody() { IdAllegro ="3ca09a1f-11f2-4763-974e-ae80404062c3",NazwaAllegro="Kurier wieczór pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24AllegroWieczor},
                new MapowanieMetody() { IdAllegro ="1fa56f79-4b6a-4821-a6f2-ca9c16d5c922",NazwaAllegro="List ekonomiczny",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyEkonomiczny  },
                new MapowanieMetody() { IdAllegro ="bc2a5eb6-921f-4c1e-ab96-3a1b747ff9f6",NazwaAllegro="List priorytetowy",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyPriorytetowy  },
                new MapowanieMetody() { IdAllegro ="4dd9c904-e892-4649-bdec-5454d6b53d28",NazwaAllegro="Valrovia Kurier24",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia  },
                new MapowanieMetody() { IdAllegro ="b6bf5f9c-6cc8-4a0e-ab2f-bd49e76528f5",NazwaAllegro="Valrovia Kurier24 pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia},
                new MapowanieMetody() { IdAllegro ="f7e952b5-9ae8-40a9-90dd-e71ab9da29dd",NazwaAllegro="Valrovia Kurier48",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia  },
                new MapowanieMetody() { IdAllegro ="8cc6e982-0af4-4e12-be96-5387db79a166",NazwaAllegro="Valrovia Kurier48 pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia},
                new MapowanieMetody() { IdAllegro ="d44995ed-edd2-4abb-999f-a56bd0f12a68",NazwaAllegro="Punkty Poczta, Żabka, Orlen, Ruch",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia},
                new MapowanieMetody() { IdAllegro ="e36c9ccf-e341-49a9-8fa0-f073dcd61210",NazwaAllegro="Punkty Poczta pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaValrovia},
                new MapowanieMetody() { IdAllegro ="b715fac1-8ec2-4f5c-8fdf-0f9cec9085ad",NazwaAllegro="Paczka w RUCHu",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PaczkaWRuch  },
                new MapowanieMetody() { IdAllegro ="121981e4-a14b-450b-b9fe-718df1dc3cd1",NazwaAllegro="Paczka w RUCHu pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PaczkaWRuch},
                new MapowanieMetody() { IdAllegro ="574d1c9e-9903-4626-903f-f72441d520d5",NazwaAllegro="Allegro Paczka w RUCHu",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PaczkaWRuchAllegro  },
                new MapowanieMetody() { IdAllegro ="2503b262-e08c-4c2b-8598-38e0603d0d70",NazwaAllegro="Allegro Paczka w RUCHu pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PaczkaWRuchAllegro},
                new MapowanieMetody() { IdAllegro ="7e113f1c-301a-406b-aa7a-b8654bc8c762",NazwaAllegro="Allegro UPS Odbiór w Punkcie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroUpsAccessPoint},
                new MapowanieMetody() { IdAllegro ="bfe96673-283f-40b3-b6ba-70940b16f7a4",NazwaAllegro="Allegro UPS Odbiór w Punkcie pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroUpsAccessPoint},
                new MapowanieMetody() { IdAllegro ="849a8308-240d-4045-ab30-f8207815bce4",NazwaAllegro="Allegro Punkty Poczta, Żabka, Orlen, Ruch",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie},
                new MapowanieMetody() { IdAllegro ="88f677d9-c125-45e0-bdf0-f965826542a9",NazwaAllegro="Allegro Punkty Poczta pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie},
                new MapowanieMetody() { IdAllegro ="240f88db-7a7a-4d27-8004-9afbf05cfcd1",NazwaAllegro="Kurier Geis",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Geis  },
                new MapowanieMetody() { IdAllegro ="3a9b10ce-abd5-4537-be33-9afbf05cfcd1",NazwaAllegro="Kurier Geis pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Geis},
                new MapowanieMetody() { IdAllegro ="42ea7239-28f2-4a0e-90da-e3934646bc7d",NazwaAllegro="Kurier Patron Service",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PatronService  },
                new MapowanieMetody() { IdAllegro ="5f439306-af7c-4371-9c88-e3934646bc7d",NazwaAllegro="Kurier Patron Service pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PatronService},
                new MapowanieMetody() { IdAllegro ="6e68e08c-23d2-48f3-8d7a-c7e93bf55853",NazwaAllegro="Kurier Pekaes",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Pekaes  },
                new MapowanieMetody() { IdAllegro ="7be240c9-d718-4c0d-bfcc-c7e93bf55853",NazwaAllegro="Kurier Pekaes pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Pekaes},
                new MapowanieMetody() { IdAllegro ="6eced786-aee4-47ba-9cb6-e24f8b1d3182",NazwaAllegro="Allegro Valrovia Kurier 48",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroValroviaKurier48  },
                new MapowanieMetody() { IdAllegro ="ec0e7fff-8233-4869-99ce-fe2b67a7de84",NazwaAllegro="Allegro Valrovia Kurier 48 pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroValroviaKurier48},
                new MapowanieMetody() { IdAllegro ="ba32c220-71e1-4df6-ab2b-7d5ff19a952d",NazwaAllegro="Kurier FedEx pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.FedEx},
                new MapowanieMetody() { IdAllegro ="881504b1-13e5-4280-b453-f1211164778e",NazwaAllegro="Kurier FedEx",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.FedEx},
                new MapowanieMetody() { IdAllegro ="1205bb4a-7d74-46a4-b7de-1cb66a3d0c03",NazwaAllegro="Kurier GLS pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Gls },
                new MapowanieMetody() { IdAllegro ="059c0d58-6cdb-4955-ab79-9031518f80f3",NazwaAllegro="Kurier GLS",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Gls },
                new MapowanieMetody() { IdAllegro ="496c5d07-a095-4cf3-bc3a-2217e01172a3",NazwaAllegro="Kurier UPS pobranie",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Ups },
                new MapowanieMetody() { IdAllegro ="b4525da7-fe10-4e89-af86-70479d3f251e",NazwaAllegro="Kurier UPS",Metoda=DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Ups }
            };
        }
    }
}
