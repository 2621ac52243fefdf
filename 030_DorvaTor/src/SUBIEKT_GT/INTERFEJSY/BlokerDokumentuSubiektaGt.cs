using System;
using InsERT;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Locks a document by saving it with another status and later restores the status read just
    /// before the change. One instance serves one lock/unlock pair, because the ids and previous
    /// status are kept in fields.
    /// </summary>
    public class BlokerDokumentuSubiektaGt
    {
        private readonly ISferauruchamianieNowejWTle _sfera;
        private Subiekt _subiekt;
        private SuDokument _dokument;
        public bool CzyZablokowano;
        private int _idMagazynu;
        private int _idDokumentu;
        private int _ostatniStatus;

        public BlokerDokumentuSubiektaGt(
            ISferauruchamianieNowejWTle sfera
            )
        {
            _sfera = sfera;
        }

        public void BlokujDokument(int idDokumentu, int idMagazynu)
        {
            var stoper = new Benchmark();
            _idMagazynu = idMagazynu;
            _idDokumentu = idDokumentu;
            CzyZablokowano = false;
            // Status 8 is the value written while the document is locked.
            ZmienStan(8);
            // CzyZablokowano is set by ZmienStan only after the locking status has been saved, so a
            // later unlock restores the status only when the lock took effect.
            Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
        }

        private void ZmienStan(int status)
        {
            var stoper = new Benchmark();

            try
            {
                _subiekt = _sfera.GetTrzymanaLubNowaWtle();
                _subiekt.MagazynId = _idMagazynu;
                _dokument = _subiekt.Dokumenty.Wczytaj(_idDokumentu);
                // Captured immediately before overwriting, so unlocking writes back the status the
                // document had at lock time.
                _ostatniStatus = _dokument.StatusDokumentu;
                _dokument.StatusDokumentu = status;
                _dokument.Zapisz();
                CzyZablokowano = true;
                _dokument.Zamknij();

                // A held Sfera session is shared and stays open; only a session started for this
                // call is closed.
                if (!_sfera.CzyTrzymana())
                {
                    _subiekt.Zakoncz();
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                _dokument?.Zamknij();
                if (!_sfera.CzyTrzymana() && _subiekt != null)
                {
                    _subiekt.Zakoncz();
                }
            }

            Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
        }

        public void OdblokujDokument()
        {
            var stoper = new Benchmark();

            if (CzyZablokowano)
            {
                // Restores the status saved by the lock; the flag is set only after the lock saved,
                // so _ostatniStatus holds the status read at lock time.
                ZmienStan(_ostatniStatus);
            }

            Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
        }
    }
}
