/*
 * Supplies the operator, export time, list number and export method of one prepared shipment as
 * values for fields, answered by kind of information and field type. GetObslugiwane names the six
 * kinds offered; each GetObslugiwaneTypy overload tells which field types a kind accepts, and the
 * GetInformacja overload for the same enum returns the value or null. Data and Godzina both come
 * from the one export timestamp, split into a date string and a time string. RodzajPrzesylki is
 * the Nazwa of the entry that the shared MetodyEksportu instance returns for the stored enum,
 * looked up on each request.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.UZYTKOWNICY;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    public class StanPrzygotowaniaListuDoZapisu : IObiektZapisywanyDoNexo, IObiektZapisywanyDoNexo2
    {

        private DaneUzytkownika _uzytkownik;
        /// <summary>
        /// One timestamp feeds both Data and Godzina, and it is set only in the constructor, so the
        /// date and time written belong to the same moment.
        /// </summary>
        private DateTime _dataEksportu;
        /// <summary>
        /// Kept as the enum; its display name is resolved only when RodzajPrzesylki is requested.
        /// </summary>
        private MetodaEksportuEnum _metoda;
        /// <summary>
        /// Written as given under NumerListu with no check; a null here yields the same null as an
        /// unsupported request.
        /// </summary>
        private string _numerlistu;

        /// <summary>
        /// Stores the four values unchanged; nothing is formatted or looked up until GetInformacja.
        /// </summary>
        public StanPrzygotowaniaListuDoZapisu(DaneUzytkownika uzytkownik,DateTime dataEksportu, MetodaEksportuEnum metoda, string numerlistu)
        {
            _uzytkownik = uzytkownik;
            _dataEksportu = dataEksportu;
            _metoda = metoda;
            _numerlistu = numerlistu;
        }

        /// <summary>
        /// New list per call with six entries; these are the only kinds for which the other methods
        /// can return a non-empty list or a value.
        /// </summary>
        public List<ZapisywanaInformacjaEnum> GetObslugiwane()
        {
            return new List<ZapisywanaInformacjaEnum>() {
                       ZapisywanaInformacjaEnum.LoginOperatora,
                       ZapisywanaInformacjaEnum.ImieNazwiskoOperatora,
            ZapisywanaInformacjaEnum.Data,
            ZapisywanaInformacjaEnum.Godzina,
            ZapisywanaInformacjaEnum.NumerListu,
            ZapisywanaInformacjaEnum.RodzajPrzesylki
    }
            ;
        }

        /// <summary>
        /// Only Data accepts the Data type besides Tekst; every other offered kind, Godzina
        /// included, is text only.
        /// </summary>
        public List<TypPola2NexoEnum> GetObslugiwaneTypy2(ZapisywanaInformacjaEnum rodzajInformacji)
        {
            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.LoginOperatora))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.ImieNazwiskoOperatora))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Data))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                     TypPola2NexoEnum.Data,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Godzina))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }


            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.NumerListu))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }
       
            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.RodzajPrzesylki))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }

            // Empty list, not null, for unlisted kinds.
            return new List<TypPola2NexoEnum>();
        }

        /// <summary>
        /// Same shape for TypPolaNexo, with nvarchar standing for Tekst and datetime2 for Data.
        /// </summary>
        public List<TypPolaNexo> GetObslugiwaneTypy(ZapisywanaInformacjaEnum rodzajInformacji)
        {
            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.LoginOperatora))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.ImieNazwiskoOperatora))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Data))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                    TypPolaNexo.datetime2
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Godzina))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.NumerListu))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.RodzajPrzesylki))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }

            return new List<TypPolaNexo>();
        }

        /// <summary>
        /// Scans a freshly built six-entry list, so it agrees with GetObslugiwane by construction.
        /// </summary>
        public bool CzyObslugiwana(ZapisywanaInformacjaEnum rodzajInformacji)
        {
            return GetObslugiwane().Contains(rodzajInformacji);
        }

        /// <summary>
        /// Returns strings for Tekst and the DateTime itself for Data; a null result marks an
        /// unsupported pair, but can also come from a null list number or login.
        /// </summary>
        public object GetInformacja(ZapisywanaInformacjaEnum rodzajInformacji, TypPola2NexoEnum typPola)
        {

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.LoginOperatora))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }
                return _uzytkownik.Login;
            }


            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.ImieNazwiskoOperatora))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }
                return _uzytkownik.GetImieINazwisko();
            }



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Data))
            {
                if (typPola == TypPola2NexoEnum.Tekst)
                {
                    // Date only, as yyyy-MM-dd; the time of day is offered separately under
                    // Godzina.
                    return _dataEksportu.ToString("yyyy-MM-dd");
                }

                if (typPola == TypPola2NexoEnum.Data)
                {
                    // The full DateTime, boxed as object, so a Data field keeps the time of day
                    // too.
                    return _dataEksportu;
                }

                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Godzina))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }
                // 24-hour clock: an export at 2:05:09 PM gives "14:05:09", with each ':' replaced
                // by the current culture's time separator.
                return _dataEksportu.ToString("HH:mm:ss");
            }




            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.NumerListu))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }
                return _numerlistu;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.RodzajPrzesylki))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }

                // Resolves the name through the shared MetodyEksportu instance on every call
                // rather than at construction, so the result is whatever that instance holds at
                // the time of the request.
                return MetodyEksportu.Instance.GetMetoda(_metoda).Nazwa;
            }
            return null;
        }

        /// <summary>
        /// Mirror for TypPolaNexo: nvarchar returns the same strings as Tekst and datetime2 the
        /// same DateTime as Data.
        /// </summary>
        public object GetInformacja(ZapisywanaInformacjaEnum rodzajInformacji, TypPolaNexo typPola)
        {
            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.LoginOperatora))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _uzytkownik.Login;
                }
                return null;
            }


            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.ImieNazwiskoOperatora))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _uzytkownik.GetImieINazwisko();
                }
                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Data))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _dataEksportu.ToString("yyyy-MM-dd");
                }

                if (typPola == TypPolaNexo.datetime2)
                {
                    return _dataEksportu;
                }

                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.Godzina))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _dataEksportu.ToString("HH:mm:ss");
                }
                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.NumerListu))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _numerlistu;
                }
                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.RodzajPrzesylki))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return MetodyEksportu.Instance.GetMetoda(_metoda).Nazwa;
                }
                return null;
            }

            return null;
        }
    }
}
