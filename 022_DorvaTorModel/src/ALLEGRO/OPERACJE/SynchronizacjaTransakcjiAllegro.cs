/*
 * Runs one synchronisation of an Allegro account: it downloads new events, then post-purchase
 * forms, then optionally changes the status of new orders. The constructor builds the three
 * helpers on the same account and history objects. Uruchom calls them in that order and keeps
 * their counts as properties.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Linq;

namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    public class SynchronizacjaTransakcjiAllegro
    {
        public SynchronizacjaTransakcjiAllegro(IHistoriaAllegroPobierzniaZdarzen historiaAllegro, IApiAllegroPobierzniaZdarzen apiAllegro, KontoAllegro konto, IApiZmienStatusZamowienia apiZmianyStatusu, UstawieniaPoPobraniuAllegro ustPoPobraniu)
        {
            _historiaAllegro = historiaAllegro;
            _apiAllegro = apiAllegro;
            _kontoAllegro = konto;
            _apiZmianyStatusu = apiZmianyStatusu;
            _ustPoPobraniu = ustPoPobraniu;
            _pobieranieZdarzen = new PobieranieZdarzenZKontaAllegro(_historiaAllegro, _apiAllegro, _kontoAllegro);
            _pobieranieFormularzy = new PobieranieFormularzyAllegro(historiaAllegro, apiAllegro, _kontoAllegro);
            _zmianaStatusow = new ZmianaStatusowAllegro(konto, _apiZmianyStatusu);
        }

        IHistoriaAllegroPobierzniaZdarzen _historiaAllegro;
        IApiAllegroPobierzniaZdarzen _apiAllegro;
        KontoAllegro _kontoAllegro;
        PobieranieZdarzenZKontaAllegro _pobieranieZdarzen;
        PobieranieFormularzyAllegro _pobieranieFormularzy;
        UstawieniaPoPobraniuAllegro _ustPoPobraniu;
        IApiZmienStatusZamowienia _apiZmianyStatusu;
        ZmianaStatusowAllegro _zmianaStatusow;

        public int PobranychZdarzen { get; private set; }
        public int PobranychFormularzy { get; private set; }
        public int ZmienionychStatusow { get; private set; }
        public int NiePobranychFormularzy { get; private set; }

        public void Uruchom()
        {
            PobranychZdarzen = _pobieranieZdarzen.Pobierz();
            // Forms are fetched after events. Both helpers read and write the same history object,
            // and the forms helper searches that history for what to fetch.
            PobranychFormularzy = _pobieranieFormularzy.PobierzRest();

            if (_pobieranieFormularzy.NiepobraneFormularze.Any())
                NiePobranychFormularzy += _pobieranieFormularzy.NiepobraneFormularze.Count();

            if (_pobieranieFormularzy.PobraneFormularze.Any() && _ustPoPobraniu.ZmienStatus)
            {
                // Only forms whose order status is Nowe are passed on, and their ids are
                // deduplicated. ZmienionychStatusow keeps its old value when this block is
                // skipped.
                var identyfikatoryZamowien = _pobieranieFormularzy.PobraneFormularze.Where(x => x.StatusZamowienia.Status == StatusZamowieniaEnum.Nowe).Select(x => x.Id).Distinct().ToList();
                ZmienionychStatusow = _zmianaStatusow.Uruchom(identyfikatoryZamowien, _ustPoPobraniu.ZmienStatusNa);
            }
        }
    }
}
