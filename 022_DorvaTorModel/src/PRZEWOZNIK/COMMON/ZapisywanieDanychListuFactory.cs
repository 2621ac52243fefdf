/*
 * Supplies list-data savers in three variants. The first is shared and built from the current
 * profile's settings, the second takes its flags directly, and the third never saves. GetDlaPP
 * stores its saver in AdminPrefs.Instance, so the settings and user id read on the first call are
 * kept for later calls.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    public static class ZapisywanieDanychListuFactory
    {
        public static IZapisywanieDanychListu GetDlaPP(IBazaUstawien bazaUstawien, IHistoriaDodajDaneListu historia)
        {
            // When the feature is switched off, callers get a fresh saver that writes nothing
            // instead of the stored one.
            if (AdminPrefs.Instance.FunkcjeWWersjach.HistoriaZapisywanieDanychListu)
            {
                if (AdminPrefs.Instance.ZapisywarkaDanychListu == null)
                {
                    // Built once, on first need. Later calls reuse it even if they pass a
                    // different settings store or history.
                    AdminPrefs.Instance.ZapisywarkaDanychListu = GetZustawien(bazaUstawien, historia, AdminPrefs.Instance.GetIdZalogowanego());
                }
                return AdminPrefs.Instance.ZapisywarkaDanychListu;
            }
            return GetPuste();
        }

        public static IZapisywanieDanychListu GetDlaEtykiety(IHistoriaDodajDaneListu historia, bool etykiety, bool komunikaty)
        {
            // User id 0 is stored, so everything this saver writes is attributed to id 0.
            return new ZapisywanieDanychListu(new ZapisywanieDanychListuUstawienia()
            {
                CzyZapisywacEtykiete = etykiety,
                CzyZapisywacKomunikaty = komunikaty
            }, historia, 0);
        }

        public static ZapisywanieDanychListu GetPuste()
        {
            // Both flags off together with a null history is consistent, because the saver returns
            // before using history when a flag is off.
            return new ZapisywanieDanychListu(new ZapisywanieDanychListuUstawienia()
            {
                CzyZapisywacKomunikaty = false,
                CzyZapisywacEtykiete = false
            }, null, 0);
        }

        private static ZapisywanieDanychListu GetZustawien(IBazaUstawien baza, IHistoriaDodajDaneListu historia, int idZalogowanego)
        {
            // Both arguments are checked before settings are read, so a missing one fails at
            // construction.
            if (baza == null)
            {
                throw new ArgumentNullException(nameof(baza));
            }
            if (historia == null)
            {
                throw new ArgumentNullException(nameof(historia));
            }
            return new ZapisywanieDanychListu(baza.PobierzUstawienieAktualnegoProfilu<ZapisywanieDanychListuUstawienia>(RodzajUstawienia.HistoriaZapisywanieDanychListu), historia, idZalogowanego);
        }
    }
}
