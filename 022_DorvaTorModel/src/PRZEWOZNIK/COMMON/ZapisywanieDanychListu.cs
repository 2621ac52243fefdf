/*
 * Writes a shipment's messages and labels to history. Each kind is written only when its flag in
 * the settings object is on, and every entry is attributed to the user id given at construction.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    public class ZapisywanieDanychListu : IZapisywanieDanychListu
    {
        private readonly ZapisywanieDanychListuUstawienia _ustawienia;
        private readonly IHistoriaDodajDaneListu _historia;
        private readonly int _idZalogowanego;

        public ZapisywanieDanychListu(ZapisywanieDanychListuUstawienia ustawienia, IHistoriaDodajDaneListu historia, int idZalogowanego)
        {
            _ustawienia = ustawienia;
            _historia = historia;
            _idZalogowanego = idZalogowanego;
        }

        public void ZapiszKomunikaty(int idListu, string komunikaty)
        {
            // When the flag is off, history is never touched. This is what lets GetPuste pass a
            // null history.
            if (_ustawienia.CzyZapisywacKomunikaty)
            {
                _historia.DodajKomunikatListu(idListu, komunikaty, _idZalogowanego);
            }
        }

        public void ZapiszEtykiete(int idListu, List<ZwroconaEtykieta> etykiety)
        {
            // Each label goes through the single-label overload, so the flag is checked per label.
            // An empty list writes nothing.
            foreach(ZwroconaEtykieta etykieta in etykiety)
            {
                ZapiszEtykiete(idListu, etykieta);
            }
        }

        public void ZapiszEtykiete(int idListu, ZwroconaEtykieta etykieta)
        {
            if (_ustawienia.CzyZapisywacEtykiete)
            {
                _historia.DodajEtykieteListu(idListu, etykieta, _idZalogowanego);
            }
        }
    }
}
