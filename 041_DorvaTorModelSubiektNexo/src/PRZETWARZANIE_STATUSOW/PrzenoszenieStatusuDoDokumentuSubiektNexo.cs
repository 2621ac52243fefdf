/*
 * Decides from its settings which status changes to handle, then writes a text built from the
 * status into a custom field of each source document. For every source it loads the document by
 * id, takes the first field definition for the document's symbol from WyborPolaWlasnego2, builds
 * the text in PrzygotujWartosc and hands it to the field writer. Each source yields exactly one
 * success or failure record, so one bad document does not stop the others.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SubiektNexo.PRZETWARZANIE_STATUSOW
{
    public class PrzenoszenieStatusuDoDokumentuSubiektNexo : DorvaTor.ModelSTD.STATUSY.INTERFEJSY.IPrzetwarzarkaStatusow
    {
        private UstawieniaPrzenoszeniaStatusowSubiektNexo _ustawienia;
        private IPobieranieDokumentuSubiektNexo _pobieranieDanychDokumentu;
        private IZapisywanieInformacjiDoPolanexo _zapisywanieDoPol;

        public PrzenoszenieStatusuDoDokumentuSubiektNexo(UstawieniaPrzenoszeniaStatusowSubiektNexo ustawienia, IZapisywanieInformacjiDoPolanexo zapisywanieDoPol, IPobieranieDokumentuSubiektNexo pobieranieDanychDokumentu)
        {
            _ustawienia = ustawienia;
            _zapisywanieDoPol = zapisywanieDoPol;
            _pobieranieDanychDokumentu = pobieranieDanychDokumentu;
        }

        /// <summary>
        /// The internal-only filter keeps symbols found in the strings from
        /// EnumExtension.GetListString&lt;StatusAplikacji&gt;(), and the logistic-only filter keeps
        /// the rest. Internal-only wins when both are set. The chosen-list check then narrows
        /// further, and with all three flags off every status passes.
        /// </summary>
        public bool CzyPrzetwarzac(StatusDoObslugiDlaDokumentow status)
        {
            var symbol = status.Status.Symbol;

            if (_ustawienia.TylkoStatusyWewnetrzne)
            {
                if (!EnumExtension.GetListString<StatusAplikacji>().Contains(symbol))
                    return false;
            }
            else if (_ustawienia.TylkoStatusyLogistyczne)
            {
                if (EnumExtension.GetListString<StatusAplikacji>().Contains(symbol))
                    return false;
            }

            if (_ustawienia.TylkoWybraneStatusy)
            {
                if (!_ustawienia.TylkoWybraneStatusyLista.Contains(symbol))
                    return false;
            }

            return true;
        }

        public List<StanObslugiStatusuZapis> PrzetworzStatus(StatusDoObslugiDlaDokumentow status)
        {
            // Field writing is the only mechanism here. With ZapisDoPol off, the method throws
            // NotImplementedException below instead of returning records.
            if (_ustawienia.ZapisDoPol)
            {
                List<StanObslugiStatusuZapis> lista = new List<StanObslugiStatusuZapis>();

                foreach (ZapisaneDaneZrodla dane in status.Zrodla)
                {
                    try
                    {
                        // An id that is not numeric, or is outside int range, throws here and
                        // becomes a failure record for that source.
                        int id = Convert.ToInt32(dane.Dane.Id);

                        DaneDokumentuNexo daneDokumentu = _pobieranieDanychDokumentu.PobierzDaneDokumentu(id);

                        // A missing document or a missing field definition is thrown, so the catch
                        // below turns it into a failure record carrying these messages.
                        if (daneDokumentu == null)
                            throw new InvalidOperationException($"Nie znaleziono w bazie Subiekta nexo dokumentu o id: {id}");

                        PoleWlasne2Nexo poleWlasne = WyborPolaWlasnego2.PierwszeDlaDokumentu(_ustawienia.ZapisDoPolPola, daneDokumentu.Symbol);

                        if (poleWlasne == null)
                            throw new InvalidOperationException($"Nie znaleziono w ustawieniach pola własnego dla dokumentu typu {daneDokumentu.Symbol}");

                        var wartosc = PrzygotujWartosc(status.Status);

                        _zapisywanieDoPol.ZapiszOgolnyWPoluWlasnym2(poleWlasne, id, daneDokumentu.Symbol, wartosc, _ustawienia.NadpisujPoleTekstowe);

                        var sukces = new StanObslugiStatusuZapis()
                        {
                            Mechanizm = MechanizmObslugiStatusu.SubiektNexoPrzeniesienieStatusu,
                            CzySukces = true,
                            IdZmianyStatusu = status.Status.Id,
                            IdZrodloStan = dane.Id
                        };

                        lista.Add(sukces);
                    }
                    catch (Exception ex)
                    {
                        var blad = new StanObslugiStatusuZapis()
                        {
                            Mechanizm = MechanizmObslugiStatusu.SubiektNexoPrzeniesienieStatusu,
                            Wiadomosc = ex.Message,
                            CzySukces = false,
                            IdZmianyStatusu = status.Status.Id,
                            IdZrodloStan = dane.Id
                        };

                        lista.Add(blad);
                    }
                }


                return lista;
            }

            throw new NotImplementedException("Brak mechanizmu obsługi przenoszenia statusu do dokumentu Subiekta nexo dla podanych ustawień");
        }


        public int GetInterwalMs()
        {
            // Converts minutes to milliseconds: the default 60 gives 60 * 60 * 1000 = 3,600,000.
            // The product is an int, so intervals above 35791 minutes exceed int range.
            return _ustawienia.InterwalMin * 60 * 1000;
        }

        public int GetOdKiedyPobieracZmiany()
        {
            return _ustawienia.LiczbaDniWstecz;
        }


        /// <summary>
        /// Joins the enabled parts with single spaces in the order date, time, symbol, description,
        /// then appends Sufix with no space. With the defaults (date, symbol, suffix ";"), a status
        /// with symbol "A" gives "&lt;short date&gt; A;". A DataWystapienia equal to
        /// DateTime.MinValue drops the date, but the time is still written as "00:00:00" when
        /// ZapiszGodzine is set. ToShortDateString follows the current culture.
        /// </summary>
        private object PrzygotujWartosc(StatusDoObsluzenia status)
        {
            string wartosc = string.Empty;

            if (_ustawienia.ZapiszDate)
            {
                if (status.DataWystapienia > DateTime.MinValue)
                    wartosc += status.DataWystapienia.ToShortDateString();
            }

            if (_ustawienia.ZapiszGodzine)
            {
                if (string.IsNullOrEmpty(wartosc))
                    wartosc = status.DataWystapienia.ToString("HH:mm:ss");
                else
                    wartosc += " " + status.DataWystapienia.ToString("HH:mm:ss");
            }

            if (_ustawienia.ZapiszSymbol)
            {
                if (string.IsNullOrEmpty(wartosc))
                    wartosc = status.Symbol;
                else
                    wartosc += " " + status.Symbol;
            }

            if (_ustawienia.ZapiszOpis)
            {
                if (string.IsNullOrEmpty(wartosc))
                    wartosc = status.Opis;
                else
                    wartosc += " " + status.Opis;
            }

            if (!string.IsNullOrEmpty(_ustawienia.Sufix))
                wartosc += _ustawienia.Sufix;

            return wartosc;
        }
    }
}
