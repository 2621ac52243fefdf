/*
 * Supplies the operator and timing details of one completion run as values for fields, answered by
 * kind of information and field type. GetObslugiwane names the seven kinds offered, and each
 * GetObslugiwaneTypy overload tells which field types a kind accepts, one overload for each of the
 * two field type enums. The GetInformacja overload for the same enum then returns the value for a
 * kind and type pair, or null for any pair not listed. Every pair listed by a GetObslugiwaneTypy
 * overload gets a value from its GetInformacja overload, so adding a kind means changing
 * GetObslugiwane and all four methods together.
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
    public class StanKompletacjiDoZapisu : IObiektZapisywanyDoNexo, IObiektZapisywanyDoNexo2
    {
        /// <summary>
        /// Source of the start and end timestamps and the duration; its properties are read each
        /// time GetInformacja runs, not at construction.
        /// </summary>
        private DaneKompletacji _daneKompletacji;
        /// <summary>
        /// Operator whose login and full name are written; GetImieINazwisko is called anew for each
        /// request.
        /// </summary>
        private DaneUzytkownika _uzytkownik;

        /// <summary>
        /// Keeps both arguments for later reads; nothing is formatted up front, so all formatting
        /// happens per request.
        /// </summary>
        public StanKompletacjiDoZapisu(DaneKompletacji daneKompletacji, DaneUzytkownika uzytkownik)
        {
            this._daneKompletacji = daneKompletacji;
            _uzytkownik = uzytkownik;
        }

        /// <summary>
        /// Builds a new list on each call, so a caller that edits the returned list changes nothing
        /// for later calls, CzyObslugiwana included. Its seven entries are the only kinds for which
        /// the other methods return a non-empty list or a value.
        /// </summary>
        public List<ZapisywanaInformacjaEnum> GetObslugiwane()
        {
            return new List<ZapisywanaInformacjaEnum>() {
                        ZapisywanaInformacjaEnum.LoginOperatora,
                       ZapisywanaInformacjaEnum.ImieNazwiskoOperatora,
            ZapisywanaInformacjaEnum.DataRozpoczecia,
            ZapisywanaInformacjaEnum.GodzinaRozpoczecia,
            ZapisywanaInformacjaEnum.DataZakonczenia,
            ZapisywanaInformacjaEnum.GodzinaZakonczenia,
            ZapisywanaInformacjaEnum.CzasTrwania}
            ;
        }

        /// <summary>
        /// Maps a kind to the TypPola2NexoEnum types for which GetInformacja with that enum returns
        /// a value. Only the two date kinds accept Data besides Tekst; the hour and duration kinds
        /// are text only.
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


            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataRozpoczecia))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                     TypPola2NexoEnum.Data,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaRozpoczecia))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataZakonczenia))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                     TypPola2NexoEnum.Data,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaZakonczenia))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.CzasTrwania))
            {
                return new List<TypPola2NexoEnum>()
                {
                     TypPola2NexoEnum.Tekst,
                };
            }
           

            // Unlisted kinds get an empty list, not null, so callers can iterate the result
            // without a check.
            return new List<TypPola2NexoEnum>();
        }

        /// <summary>
        /// Same mapping for TypPolaNexo, with nvarchar in the place of Tekst and datetime2 in the
        /// place of Data, giving the same shape as GetObslugiwaneTypy2 for every kind.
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


            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataRozpoczecia))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                    TypPolaNexo.datetime2
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaRozpoczecia))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataZakonczenia))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                    TypPolaNexo.datetime2
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaZakonczenia))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.CzasTrwania))
            {
                return new List<TypPolaNexo>()
                {
                     TypPolaNexo.nvarchar,
                };
            }
         // Empty, not null, for kinds outside GetObslugiwane.
         return new List<TypPolaNexo>();
        }

        /// <summary>
        /// Rebuilds the list from GetObslugiwane and scans it, so the answer agrees with that
        /// method by construction.
        /// </summary>
        public bool CzyObslugiwana(ZapisywanaInformacjaEnum rodzajInformacji)
        {
            return GetObslugiwane().Contains(rodzajInformacji);
        }

        /// <summary>
        /// Returns a value ready for a field of the given type: a string for Tekst, the timestamp
        /// itself for Data. A null result marks an unsupported pair, and cannot be told apart from
        /// a null login or name coming from the user object.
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



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataRozpoczecia))
            {
                // Tekst gives the date alone as yyyy-MM-dd, with the hyphens kept literally; the
                // time of day is dropped here and offered separately under GodzinaRozpoczecia.
                if (typPola == TypPola2NexoEnum.Tekst)
                {
                    return _daneKompletacji.DataRozpoczecia.ToString("yyyy-MM-dd");
                }

                if (typPola == TypPola2NexoEnum.Data)
                {
                    // Returns DataRozpoczecia itself rather than a string, so a Data field keeps
                    // the time of day as well.
                    return _daneKompletacji.DataRozpoczecia;
                }

                // Any other field type for a date kind yields null.
                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaRozpoczecia))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }
                // HH is the 24-hour clock, so a start at 2:05:09 PM gives "14:05:09"; each ':' in
                // the pattern is replaced by the current culture's time separator.
                return _daneKompletacji.DataRozpoczecia.ToString("HH:mm:ss");
            }



            // Same split as for the start: date text under Tekst, raw value under Data, time text
            // under GodzinaZakonczenia.
            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataZakonczenia))
            {
                if (typPola == TypPola2NexoEnum.Tekst)
                {
                    return _daneKompletacji.DataZakonczenia.ToString("yyyy-MM-dd");
                }

                if (typPola == TypPola2NexoEnum.Data)
                {
                    return _daneKompletacji.DataZakonczenia;
                }

                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaZakonczenia))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }
                return _daneKompletacji.DataZakonczenia.ToString("HH:mm:ss");
            }



            // Duration is offered only as text.
            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.CzasTrwania))
            {
                if (typPola != TypPola2NexoEnum.Tekst)
                { return null; }
                // Uses the parameterless ToString of CzasTrwania, so the written text has that
                // type's default format, not a pattern chosen here.
                return _daneKompletacji.CzasTrwania.ToString();
            }

            // Kinds outside GetObslugiwane reach this point and get null.
            return null;
        }

        /// <summary>
        /// Mirror of the other overload for TypPolaNexo: nvarchar gets the same strings as Tekst
        /// and datetime2 the same raw timestamps as Data, so both overloads write identical values
        /// for matching types.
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



            // As with Tekst, nvarchar carries only the yyyy-MM-dd date; the time goes to
            // GodzinaRozpoczecia.
            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataRozpoczecia))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _daneKompletacji.DataRozpoczecia.ToString("yyyy-MM-dd");
                }

                if (typPola == TypPolaNexo.datetime2)
                {
                    return _daneKompletacji.DataRozpoczecia;
                }

                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaRozpoczecia))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _daneKompletacji.DataRozpoczecia.ToString("HH:mm:ss");
                }
                return null;
            }



            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.DataZakonczenia))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _daneKompletacji.DataZakonczenia.ToString("yyyy-MM-dd");
                }

                if (typPola == TypPolaNexo.datetime2)
                {
                    return _daneKompletacji.DataZakonczenia;
                }

                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.GodzinaZakonczenia))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _daneKompletacji.DataZakonczenia.ToString("HH:mm:ss");
                }
                return null;
            }

            if (rodzajInformacji.Equals(ZapisywanaInformacjaEnum.CzasTrwania))
            {
                if (typPola == TypPolaNexo.nvarchar)
                {
                    return _daneKompletacji.CzasTrwania.ToString();
                }
                return null;
            }
            return null;
        }
    }
}
