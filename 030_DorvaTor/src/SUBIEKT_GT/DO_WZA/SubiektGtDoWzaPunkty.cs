/*
 * Holds pickup-point WZA settings whose file name is set at run time, and converts a Subiekt GT
 * document with them. Unlike the fixed-name settings classes, GetNazwaPliku returns the NazwaPliku
 * property, which KonfiguracjaUslugiWzaSubiektGt fills after loading. GetAllegroPunkty takes the
 * export method from the caller, runs the base conversion, then sets the recipient's pickup-point
 * id from the configured attribute.
 */
using System;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    [Serializable]
    public class SubiektGtDoWzaPunktyUstawienia : SubiektGtDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        private string _nazwaPliku;

        public string NazwaPliku
        {
            get { return _nazwaPliku; }
            set
            {
                // Uses an ordinal comparison, so names that differ only in letter case count as
                // different and raise a change notification.
                if (string.Equals(_nazwaPliku, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwaPliku = value;
                OnPropertyChanged();
            }
        }

        public SubiektGtDoWzaPunktyUstawienia()
        {
            PunktOdbioru = new WyborAtrybutuSubiektGtUstawienia();
        }

        private WyborAtrybutuSubiektGtUstawienia _punktOdbioru;

        public WyborAtrybutuSubiektGtUstawienia PunktOdbioru
        {
            get { return _punktOdbioru; }
            set
            {
                if (Equals(_punktOdbioru, value))
                {
                    return;
                }

                _punktOdbioru = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A fresh instance returns null here until NazwaPliku is assigned.
        /// </summary>
        public override string GetNazwaPliku() => NazwaPliku;
    }


    public class SubiektGtDoWzaPunkty : SubiektGtDoWzaBase
    {
        public SubiektGtDoWzaPunkty(IWindowService windowService)
            : base(windowService)
        {
        }

        /// <summary>
        /// Follows the same steps as the fixed-method converters, except that metoda decides the
        /// export method passed to the base conversion.
        /// </summary>
        public ListWza GetAllegroPunkty(DokumentSubiektGT dokument, SubiektGtDoWzaPunktyUstawienia ustawienia,
            KontoWza konto, MetodaEksportuEnum metoda)
        {
            var atrybutService = new AtrybutySubiektGtService();
            var ret = base.Konwertuj(dokument, ustawienia, konto, metoda);
            ret.Odbiorca.IdPunktuOdbioru =
                atrybutService.GetTekst(dokument, ustawienia.PunktOdbioru);
            return ret;
        }
    }
}
