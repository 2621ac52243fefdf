/*
 * Downloads an Allegro account's event journal in batches and stores it in history, returning how
 * many events were saved. Each pass asks history for the last stored event id, fetches events from
 * that point and saves them. The loop ends on the first empty batch.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using System.Linq;


namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    public class PobieranieZdarzenZKontaAllegro
    {
        private IHistoriaAllegroPobierzniaZdarzen  _historia;
        private IApiAllegroPobierzniaZdarzen _api;
        private KontoAllegro _konto;

        public PobieranieZdarzenZKontaAllegro(IHistoriaAllegroPobierzniaZdarzen historia, IApiAllegroPobierzniaZdarzen api, KontoAllegro konto)
        {
            _historia = historia;
            _api = api;
            _konto = konto;
        }

        public int Pobierz()
        {
            var dodanych = 0;
            bool stop = false;
            do
            {
 
                // The id is reread on every pass rather than kept locally, so each request starts
                // from whatever history reports after the previous save.
                var idZdarzen = _historia.PobierzIdentyfikatorOstatniegoZdarzeniaRest(_konto.ID);

                var zdarzenia = _api.PobierzDziennikRest(idZdarzen);

                if (zdarzenia.Any())
                {
                    _historia.ZapiszZdarzenia(zdarzenia, _konto.ID, AdminPrefs.Instance.GetIdZalogowanego());
                    dodanych += zdarzenia.Count;
                }
                else
                {
                    stop = true;
                }
                    

            } while (!stop); 

            return dodanych;
        }
    }
}
