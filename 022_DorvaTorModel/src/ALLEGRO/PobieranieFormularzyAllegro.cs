/*
 * Fetches the post-purchase forms that history lists as due for one Allegro account, saves each
 * one to history, and reports the outcome. PobierzRest clears both result lists, then fetches and
 * saves each distinct id separately, so one failure is recorded without stopping the rest. The
 * returned count always equals PobraneFormularze.Count.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ALLEGRO
{
    public class PobieranieFormularzyAllegro
    {
        private const int MAX_LICZBA_FORM = 25;

        public PobieranieFormularzyAllegro(IHistoriaAllegroPobierzniaZdarzen historiaAllegro, IApiAllegroPobierzniaZdarzen apiAllegro, KontoAllegro konto)
        {
            _historia = historiaAllegro;
            _api = apiAllegro;
            _konto = konto;
            PobraneFormularze = new List<FormularzPozakupowyAllegroRest>();
            NiepobraneFormularze = new List<NiepobranyFormularz>();
        }

        IHistoriaAllegroPobierzniaZdarzen  _historia;
        IApiAllegroPobierzniaZdarzen _api;
        KontoAllegro _konto;

        public List<FormularzPozakupowyAllegroRest> PobraneFormularze { get; private set; }

        public List<NiepobranyFormularz> NiepobraneFormularze { get; private set; }

        public int PobierzRest()
        {
            int LiczbaPobranychFormularzy = 0;
            // The lists are replaced on each call, so they only describe the latest run.
            PobraneFormularze = new List<FormularzPozakupowyAllegroRest>();
            NiepobraneFormularze = new List<NiepobranyFormularz>();

            var dokumenty = _historia.WyszukajFormularzeDoPobrania(_konto.ID);

            if (dokumenty.Any())
            {
                // Duplicate ids are dropped so that each form is fetched and saved once per call.
                dokumenty = dokumenty.Distinct().ToList();

                foreach (var zamowienieAllegro in dokumenty)
                {
                    try
                    {
                        var zamowienie = _api.pobierzZamowienieRest(zamowienieAllegro);
                        _historia.ZapiszFormularzPozakupowyRest(zamowienie, _konto.ID, AdminPrefs.Instance.GetIdZalogowanego());
                        LiczbaPobranychFormularzy++;
                        PobraneFormularze.Add(zamowienie);
                    }
                    catch (Exception ex)
                    {
                        var niep = new NiepobranyFormularz();
                        niep.idFormularza = zamowienieAllegro;
                        niep.Wyjatek = ex;
                        NiepobraneFormularze.Add(niep);
                    }
                }
            }
            return LiczbaPobranychFormularzy;

        }
    }
}
