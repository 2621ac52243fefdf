/*
 * Keeps the chosen download filter and date filter of the GLS screen for one of three countries,
 * read from and written to the matching per-country fields of a shared FiltryAplikacji object. The
 * country is fixed when the object is built, and each get or set switches on it to pick the field.
 * Nothing is cached here, so a change made through one wrapper is seen by any other code that
 * holds the same FiltryAplikacji instance. A KrajGlsHu value other than Wegry, Rumunia or Slowacja
 * is not rejected when the object is built, but it makes every get and set throw
 * InvalidOperationException.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using System;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    public class FiltryGlsHu
    {
        private readonly FiltryAplikacji _fitlry;
        private readonly KrajGlsHu _kraj;
        public FiltryGlsHu(FiltryAplikacji filtry, KrajGlsHu kraj)
        {
            // A null filter object fails here with ArgumentNullException, so the properties below
            // never have to check for null; the country value gets no check at this point.
            _fitlry = filtry ?? throw new ArgumentNullException("filtry");
            _kraj = kraj;
        }

        /// <summary>
        /// Download filter for the selected country, for example the Rumunia case reads and writes
        /// GlsRomaniaWybranyFiltrPobierania.
        /// </summary>
        public string FiltrPobierania
        {
            get
            {
                switch (_kraj)
                {
                    case KrajGlsHu.Wegry:
                        return _fitlry.GlsHungaryWybranyFiltrPobierania;
                    case KrajGlsHu.Rumunia:
                        return _fitlry.GlsRomaniaWybranyFiltrPobierania;
                    case KrajGlsHu.Slowacja:
                        return _fitlry.GlsSlovakiaWybranyFiltrPobierania;
                    default:
                        throw new InvalidOperationException($"Brak odczytywania filtra pobierania dla kraju GLS: {_kraj}");
                }
            }
            set
            {
                // Each handled case leaves the setter through its own return, so only an unhandled
                // country falls out of the switch and reaches the throw after it.
                switch (_kraj)
                {
                    case KrajGlsHu.Wegry:
                        _fitlry.GlsHungaryWybranyFiltrPobierania = value;
                        return;
                    case KrajGlsHu.Rumunia:
                        _fitlry.GlsRomaniaWybranyFiltrPobierania = value;
                        return;
                    case KrajGlsHu.Slowacja:
                        _fitlry.GlsSlovakiaWybranyFiltrPobierania = value;
                        return;
                }
                throw new InvalidOperationException($"Brak zapisu filtra pobierania dla kraju GLS: {_kraj}");
            }
        }

        /// <summary>
        /// Date filter, using the same country-to-field mapping and the same failure on an
        /// unhandled country as the download filter.
        /// </summary>
        public string FiltrDaty
        {
            get
            {
                switch (_kraj)
                {
                    case KrajGlsHu.Wegry:
                        return _fitlry.GlsHungaryWybranyFiltrDaty;
                    case KrajGlsHu.Rumunia:
                        return _fitlry.GlsRomaniaWybranyFiltrDaty;
                    case KrajGlsHu.Slowacja:
                        return _fitlry.GlsSlovakiaWybranyFiltrDaty;
                    default:
                        throw new InvalidOperationException($"Brak odczytywania filtra daty dla kraju GLS: {_kraj}");
                }
            }
            set
            {
                switch (_kraj)
                {
                    case KrajGlsHu.Wegry:
                        _fitlry.GlsHungaryWybranyFiltrDaty = value;
                        return;
                    case KrajGlsHu.Rumunia:
                        _fitlry.GlsRomaniaWybranyFiltrDaty = value;
                        return;
                    case KrajGlsHu.Slowacja:
                        _fitlry.GlsSlovakiaWybranyFiltrDaty = value;
                        return;
                }
                throw new InvalidOperationException($"Brak zapisu filtra daty dla kraju GLS: {_kraj}");
            }
        }
    }
}
