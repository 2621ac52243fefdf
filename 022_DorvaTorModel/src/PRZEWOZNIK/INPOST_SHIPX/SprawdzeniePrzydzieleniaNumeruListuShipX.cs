/*
 * Checks with the ShipX service whether a shipment number has been assigned to a stored list and,
 * once it has, records the result and fetches the label. Sprawdz reads the list from the history,
 * turns its ShipX id into an integer and asks the API for the status. Only when the status is
 * assigned does it save the messages, update the database with the logged-in user, download the
 * label in the configured format and kind, and save the file if the download succeeds. The API's
 * state is returned as it came, so a failed label download does not show in the result.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public class SprawdzeniePrzydzieleniaNumeruListuShipX
    {
        private HistoriaInPostShipX _historia;
        private INTERFEJSY.IShipXSprawdzeniePrzypisaniaNumeruListu _api;
        private Model.INTERFEJSY.IZapisywanieDanychListu _zapisywarka;
        private INTERFEJSY.IHistoriaInPostShipX _bazaDanych;
        /// <summary>
        /// Format and kind are fixed at construction and used for every label download this
        /// instance makes.
        /// </summary>
        private FormatEtykietyShipXEnum _formatEtykiety;
        private RodzajEtykietyShipXEnum _rodzajEtykiety;

        public SprawdzeniePrzydzieleniaNumeruListuShipX(
            HistoriaInPostShipX historia,
            INTERFEJSY.IShipXSprawdzeniePrzypisaniaNumeruListu api, Model.INTERFEJSY.IZapisywanieDanychListu zapisywarka,
            INTERFEJSY.IHistoriaInPostShipX bazaDanych,
            FormatEtykietyShipXEnum formatEtykietyShipXEnum, RodzajEtykietyShipXEnum rodzajEtykiety)
        {
            _historia = historia;
            _api = api;
            _zapisywarka = zapisywarka;
            _bazaDanych = bazaDanych;
            _formatEtykiety = formatEtykietyShipXEnum;
            _rodzajEtykiety = rodzajEtykiety;
        }

        public COMON.StanPrzydzieleniaNumeruListu Sprawdz(int idListu)
        {
            var daneListu = _historia.GetList(idListu);

            // The ShipX id is stored as a string: "123" parses to 123, while "12a" fails and ends
            // the check without calling the API.
            if (!Int32.TryParse(daneListu.IdShpX, out int idPrzesylkiShipX))
            {
                return new COMON.StanPrzydzieleniaNumeruListu()
                {
                    Status = StatusPrzydzieleniaNumeruListu.NieNadany,
                    Bledy = { "Nieprawidłowy identyfikator listu z systemu ShipX: '" + daneListu.IdShpX + "' - powinien być liczbą całkowitą" }
                };
            }

            var stanPrzydzieleniaListu = _api.SprawdzStatusPrzygotowaniaListu(idPrzesylkiShipX);

            if (stanPrzydzieleniaListu.Status == StatusPrzydzieleniaNumeruListu.Nadany)
            {
                // Messages and the database update are written before the label is requested, so
                // the assignment stays stored even if the download then fails.
                _zapisywarka.ZapiszKomunikaty(daneListu.ID, stanPrzydzieleniaListu.GetStanKomunikacji());
                _bazaDanych.AktualizujPrzydzielenieNumeruInPostShipX(daneListu.ID, stanPrzydzieleniaListu, COMON.AdminPrefs.Instance.GetIdZalogowanego());
                // The label is requested with the original string id, not the parsed integer.
                var stanPobraniaPliku = _api.PobierzEtykiete(daneListu.IdShpX, stanPrzydzieleniaListu.NumerListu, _formatEtykiety, _rodzajEtykiety);
                if (stanPobraniaPliku.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    _zapisywarka.ZapiszEtykiete(daneListu.ID, stanPobraniaPliku.Plik);
                }
            }

            return stanPrzydzieleniaListu;
        }
    }
}
