/*
 * Loads one Subiekt document and keeps it open until it is released. BlokujDokument takes a
 * session from the sphere, hides its window, selects the warehouse, loads the document by id,
 * stores its status and writes Uwagi back unchanged. OdblokujDokument later closes the document.
 * Both methods end the session only when the sphere does not report it as held, so a held session
 * outlives this object.
 */
using InsERT;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class BlokerDokumentuSubiektaGt2
    {
        private ISferauruchamianieNowejWTle _sfera;
        private Subiekt _subiekt;
        private SuDokument _dokument;
        public bool CzyZablokowano = false;

        private int _idMagazynu;
        private int _idDokumentu;
        private int _ostatniStatus;


        public BlokerDokumentuSubiektaGt2(ISferauruchamianieNowejWTle sfera)
        {
            _sfera = sfera;
        }


        public void BlokujDokument(int idDokumentu, int idMagazynu)
        {
            _idMagazynu = idMagazynu;
            _idDokumentu = idDokumentu;

            // The session may be a new one or the one the sphere holds, and that decides later
            // whether Zakoncz may be called on it.
            _subiekt = _sfera.GetTrzymanaLubNowaWtle();
            _dokument = null;
            try
            {
                _subiekt.Okno.Widoczne = false;
                _subiekt.MagazynId = _idMagazynu;
                _dokument = _subiekt.Dokumenty.Wczytaj(_idDokumentu);


                _ostatniStatus = _dokument.StatusDokumentu;
                _dokument.Uwagi += "";
            }
            catch
            {
                if (_dokument != null)
                {
                    _dokument.Zamknij();
                }
                if (!_sfera.CzyTrzymana())
                {
                    _subiekt.Zakoncz();
                }
                throw;
            }

            CzyZablokowano = true;
        }

        public void OdblokujDokument()
        {
            // Acts only after a BlokujDokument call that reached its end.
            if (CzyZablokowano)
            {
                if (_dokument != null)
                {
                    _dokument.Zamknij();
                }
                if (_subiekt != null)
                {
                    if (!_sfera.CzyTrzymana())
                    {
                        _subiekt.Zakoncz();
                    }
                }
            }
        }
    }
}
