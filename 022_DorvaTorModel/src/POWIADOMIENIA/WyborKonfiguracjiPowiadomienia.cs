/*
 * Narrows the stored notification configurations to those that apply to one event. The constructor
 * keeps the configuration list and a country dictionary. WybierzKonfiguracje walks every
 * configuration and applies an optional GUID filter, then an exact match on object kind and
 * action, then per-action rules on source, export method, cash-on-delivery amount, status and
 * recipient country. Matches are returned in stored order, and an unsupported object kind throws.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class WyborKonfiguracjiPowiadomienia
    {
        /// <summary>
        /// Kept by reference, so changes the caller makes to this list show up in later selections.
        /// </summary>
        List<KonfiguracjaPowiadomienia> _konfiguracje;
        IHistoriaSlownikKrajow _slownikKrajow;
        public WyborKonfiguracjiPowiadomienia(List<KonfiguracjaPowiadomienia> konfiguracje, IHistoriaSlownikKrajow slownikKrajow)
        {
            _konfiguracje = konfiguracje;
            _slownikKrajow = slownikKrajow;
        }

        public List<KonfiguracjaPowiadomienia> WybierzKonfiguracje(RodzajObiektu rodzajobiektu, AkcjaWywolaniaPowiadomienia akcja,
            Zrodlo zrodlo, MetodaEksportuEnum metodaEksportu, decimal kwotaPobrania, int idStatusu, List<string> guidKonfiguracji,
            string kodKrajuOdbiorcy)
        {
            List<KonfiguracjaPowiadomienia> konfiguracjaPowiadomienias = new List<KonfiguracjaPowiadomienia>();

            foreach (var konfiguracja in _konfiguracje)
            {
                // Najpierw sprawdzamy GUID wymaganej konfiguracji dla danej akcji.
                // Wyklucza to również możliwość działania kilkukrotnego wywołania maili
                // ze względu na podwójną konfigurację dla wszystkich źródeł / ustawionych metod

                if (guidKonfiguracji != null &&
                        guidKonfiguracji.FirstOrDefault(x => new Guid(x).ToString() == new Guid(konfiguracja.Guid).ToString()) == null)
                {
                    // Reached when a GUID list is given and none of its entries matches. Both
                    // sides pass through new Guid(...).ToString(), so "{A1B2...}" and "a1b2..."
                    // compare equal, while a string that isn't a GUID throws FormatException. A
                    // null list disables this filter, and an empty one rejects everything.
                    continue;
                }


                if (konfiguracja.ObiektZrodlowy != rodzajobiektu || konfiguracja.Akcja != akcja)
                    continue;
                // The exceptions below fire only after a configuration has passed the GUID, kind
                // and action checks, so an unsupported kind with no matching configuration just
                // returns an empty list.
                if (rodzajobiektu == RodzajObiektu.List)
                {
                    // Inside this switch, continue moves straight to the next configuration, while
                    // break leaves the switch after an Add.
                    switch (akcja)
                    {
                        case AkcjaWywolaniaPowiadomienia.PrzygotowanieListu:
                            // Only list preparation checks the source; manifest preparation below
                            // does not.
                            if (konfiguracja.DlaZrodla != zrodlo)
                                continue;
                            if (!konfiguracja.DlaWszystkichMetod && !konfiguracja.DlaMetod.Contains(metodaEksportu))
                                continue;
                            // Exactly zero means no cash on delivery, so 0.00m is skipped while
                            // any nonzero amount passes.
                            if (konfiguracja.TylkoDlaPobraniowych && kwotaPobrania == decimal.Zero)
                                continue;

                            // Looked up again for each configuration, and null when the code is
                            // not in the dictionary. The null check must stay before the DlaKraju
                            // check, which reads kraj.ID.
                            Kraj kraj = _slownikKrajow.GetKraje().FirstOrDefault(x => x.Kod == kodKrajuOdbiorcy);

                            if (!konfiguracja.DlaWszystkichKrajow && kraj == null)
                                continue;
                            if (!konfiguracja.DlaWszystkichKrajow && !konfiguracja.DlaKraju.Contains(kraj.ID))
                                continue;

                            konfiguracjaPowiadomienias.Add(konfiguracja);
                            break;
                        case AkcjaWywolaniaPowiadomienia.DodanieZlecenia:
                            // Added without further filters once kind and action match, as
                            // OperacjaMagazynowa is below.
                            konfiguracjaPowiadomienias.Add(konfiguracja);
                            break;
                        case AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi:
                            // For example, idStatusu 7 passes only if DlaWszystkichStatusow is set
                            // or DlaStatusu contains 7.
                            if (!konfiguracja.DlaWszystkichStatusow && !konfiguracja.DlaStatusu.Contains(idStatusu))
                                continue;

                            Kraj krajF = _slownikKrajow.GetKraje().FirstOrDefault(x => x.Kod == kodKrajuOdbiorcy);

                            if (!konfiguracja.DlaWszystkichKrajow && krajF == null)
                                continue;
                            if (!konfiguracja.DlaWszystkichKrajow && !konfiguracja.DlaKraju.Contains(krajF.ID))
                                continue;

                            konfiguracjaPowiadomienias.Add(konfiguracja);
                            break;
                        // Applies the same method, cash-on-delivery and country rules as list
                        // preparation, without the source check.
                        case AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu:
                            if (!konfiguracja.DlaWszystkichMetod && !konfiguracja.DlaMetod.Contains(metodaEksportu))
                                continue;
                            if (konfiguracja.TylkoDlaPobraniowych && kwotaPobrania == decimal.Zero)
                                continue;

                            Kraj krajPL = _slownikKrajow.GetKraje().FirstOrDefault(x => x.Kod == kodKrajuOdbiorcy);

                            if (!konfiguracja.DlaWszystkichKrajow && krajPL == null)
                                continue;
                            if (!konfiguracja.DlaWszystkichKrajow && !konfiguracja.DlaKraju.Contains(krajPL.ID))
                                continue;

                            konfiguracjaPowiadomienias.Add(konfiguracja);
                            break;
                        case AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa:
                            konfiguracjaPowiadomienias.Add(konfiguracja);
                            break;
                        default:
                            // Any other action for a list object is never selected.
                            continue;
                    }
                }
                else if(rodzajobiektu == RodzajObiektu.DokumentZrodlowy)
                {
                    if(akcja == AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane)
                    {
                        konfiguracjaPowiadomienias.Add(konfiguracja);
                    }
                    else
                    {
                        throw new InvalidOperationException(string.Format("Brak możliwości wyboru szablonu powiadomienia dla obiektu typu {0} i akcji {1}", rodzajobiektu, akcja));
                    }
                }
                else
                    throw new System.NotImplementedException(string.Format("Brak możliwości wyboru szablonu powiadomienia dla obiektó typu: {0}", rodzajobiektu));
            }

            // May be empty. A configuration appears at most once, since each one is visited once.
            return konfiguracjaPowiadomienias;
        }
    }
}
