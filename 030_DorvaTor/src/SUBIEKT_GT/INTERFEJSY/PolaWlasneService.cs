/*
 * Keeps in-memory configuration of custom fields for each document type: one list says which field
 * stores the line number, one says which supplies extra remarks, and one maps values of a control
 * field to export methods. The add methods drop earlier entries for the same document type before
 * appending the new one, so a later call replaces an earlier one. The getters hand back an entry
 * only when exactly one matches. The lookup methods translate between export methods and the
 * configured values. The state is the public flag plus three public lists, which the constructor
 * creates empty and callers may also change directly.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class PolaWlasneService
    {
        public bool UzywajSterowaniaEksportem;
        /// <summary>
        /// Mappings from a document type to a custom field and its value-to-method connections,
        /// read by every lookup below.
        /// </summary>
        public List<MapowaniePolaZDokumentem> MapowaniaDoSterowaniaEksportem;
        /// <summary>
        /// Custom field per document type that holds the line number, read through
        /// GetPoleDoZapisuNumeruLp.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaDoZapisuNumeruLp;
        /// <summary>
        /// Custom field per document type that supplies additional remarks, read through
        /// GetPoleDoZapisuUwag.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaWlasneZUwagami;

        /// <summary>
        /// Creating the lists here lets the methods below call Count and Where without null checks.
        /// </summary>
        public PolaWlasneService()
        {
            MapowaniaDoSterowaniaEksportem = new List<MapowaniePolaZDokumentem>();
            PolaDoZapisuNumeruLp = new List<PoleWlasneSubiektGT>();
            PolaWlasneZUwagami = new List<PoleWlasneSubiektGT>();
        }

        /// <summary>
        /// Matches on both field name and document type, where the document type is compared
        /// through its ToString text, so dokument must be the enum member's name as text.
        /// </summary>
        internal void UsunPoleDoZapisuNumeruLp(string pole, string dokument)
        {
            for (int i = 0; i < PolaDoZapisuNumeruLp.Count; i++)
            {
                if (PolaDoZapisuNumeruLp[i].Nazwa == pole)
                {
                    if (PolaDoZapisuNumeruLp[i].TypDokumentu.ToString() == dokument)
                    {
                        PolaDoZapisuNumeruLp.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Same matching as UsunPoleDoZapisuNumeruLp, applied to the remarks list.
        /// </summary>
        internal void UsunPoleZDodatkowymiUwagami(string pole, string dokument)
        {
            for (int i = 0; i < PolaWlasneZUwagami.Count; i++)
            {
                if (PolaWlasneZUwagami[i].Nazwa == pole)
                {
                    if (PolaWlasneZUwagami[i].TypDokumentu.ToString() == dokument)
                    {
                        PolaWlasneZUwagami.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Uses only the first mapping for docType and the first connection whose method equals
        /// methodName, returning its value in keyValue. Returns false with keyValue set to an empty
        /// string when the list is empty, no mapping matches, or no connection has that method.
        /// </summary>
        internal bool SzukajNazwyDoSterowania(TypDokumentuSubiektGT docType, MetodaEksportuEnum methodName, out string keyValue)
        {
            bool znaleziono = false;
            keyValue = "";

            if (MapowaniaDoSterowaniaEksportem.Count > 0)
            {
                List<MapowaniePolaZDokumentem> dokumentTypeMatch = MapowaniaDoSterowaniaEksportem.Where(m => m.TypDokumentu == docType).ToList();
                if (dokumentTypeMatch.Any())
                {
                    foreach (PolaczeniePolaWlasnego polaczenie in dokumentTypeMatch[0].Polaczenie)
                    {
                        if (polaczenie.Metoda == methodName)
                        {
                            znaleziono = true;
                            keyValue = polaczenie.Wartosc;
                            break;
                        }
                    }
                }
            }

            return znaleziono;
        }

        /// <summary>
        /// Removes entries with the same document type as nowePole, then appends nowePole at the
        /// end.
        /// </summary>
        internal void DodajPoleDoZapisuLp(PoleWlasneSubiektGT nowePole)
        {
            for (int i = 0; i < PolaDoZapisuNumeruLp.Count; i++)
            {
                if (PolaDoZapisuNumeruLp[i].TypDokumentu == nowePole.TypDokumentu)
                {
                    PolaDoZapisuNumeruLp.RemoveAt(i);
                }
            }

            PolaDoZapisuNumeruLp.Add(nowePole);
        }

        /// <summary>
        /// Same replace-by-document-type logic as DodajPoleDoZapisuLp, applied to the remarks list.
        /// </summary>
        internal void DodajPoleDoBraniaDodatkowychUwag(PoleWlasneSubiektGT nowePole)
        {
            for (int i = 0; i < PolaWlasneZUwagami.Count; i++)
            {
                if (PolaWlasneZUwagami[i].TypDokumentu == nowePole.TypDokumentu)
                {
                    PolaWlasneZUwagami.RemoveAt(i);
                }
            }

            PolaWlasneZUwagami.Add(nowePole);
        }

        /// <summary>
        /// Same replace-by-document-type logic, applied to the export-control mappings.
        /// </summary>
        internal void DodajNowePoleDoSterowaniaEksportem(MapowaniePolaZDokumentem nowePole)
        {
            for (int i = 0; i < MapowaniaDoSterowaniaEksportem.Count; i++)
            {
                if (MapowaniaDoSterowaniaEksportem[i].TypDokumentu == nowePole.TypDokumentu)
                {
                    MapowaniaDoSterowaniaEksportem.RemoveAt(i);
                }
            }

            MapowaniaDoSterowaniaEksportem.Add(nowePole);
        }

        /// <summary>
        /// Returns null both when no entry matches and when two or more match; only a single match
        /// is returned.
        /// </summary>
        internal PoleWlasneSubiektGT GetPoleDoZapisuNumeruLp(TypDokumentuSubiektGT typDokumentu)
        {
            List<PoleWlasneSubiektGT> selectPolaDoZapisu = PolaDoZapisuNumeruLp.Where(field => field.TypDokumentu == typDokumentu).ToList();

            PoleWlasneSubiektGT result = null;
            if (selectPolaDoZapisu.Count == 1)
            {
                result = selectPolaDoZapisu[0];
            }

            return result;
        }

        /// <summary>
        /// Same exactly-one rule as GetPoleDoZapisuNumeruLp, applied to the remarks list.
        /// </summary>
        internal PoleWlasneSubiektGT GetPoleDoZapisuUwag(TypDokumentuSubiektGT typDokumentu)
        {
            List<PoleWlasneSubiektGT> selectPolaDoZapisu = PolaWlasneZUwagami.Where(field => field.TypDokumentu == typDokumentu).ToList();

            PoleWlasneSubiektGT result = null;
            if (selectPolaDoZapisu.Count == 1)
            {
                result = selectPolaDoZapisu[0];
            }

            return result;
        }

        /// <summary>
        /// True when any mapping has this document type and a custom field with this exact,
        /// case-sensitive name.
        /// </summary>
        internal bool SprawdzCzyJestMapowanieDoSterowania(string nazwaPola, TypDokumentuSubiektGT typDokumentu)
        {
            List<MapowaniePolaZDokumentem> poleDoSterowanieEksporem = MapowaniaDoSterowaniaEksportem
                .Where(field => field.TypDokumentu == typDokumentu && field.PoleWlasne.Nazwa == nazwaPola)
                .ToList();

            if (poleDoSterowanieEksporem.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Succeeds only with exactly one mapping for the type; zero or several give false and a
        /// null mapping.
        /// </summary>
        internal bool GetMapowanieDoSterowania(TypDokumentuSubiektGT typDokumentu, out MapowaniePolaZDokumentem mapowanie)
        {
            bool result = false;

            mapowanie = null;

            List<MapowaniePolaZDokumentem> poleDoSterowanieEksporem = MapowaniaDoSterowaniaEksportem
                .Where(field => field.TypDokumentu == typDokumentu)
                .ToList();

            if (poleDoSterowanieEksporem.Count == 1)
            {
                result = true;
                mapowanie = poleDoSterowanieEksporem[0];
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Builds readable text for each mapping of the type, repeating the header line for each
        /// one. It lists each connection's Id next to its method. With no matching mappings the
        /// result is an empty string.
        /// </summary>
        internal string GetMetodyEksportuDlaDokumentu(TypDokumentuSubiektGT documentType)
        {
            List<MapowaniePolaZDokumentem> poleDoSterowanieEksporem = MapowaniaDoSterowaniaEksportem
                                .Where(field => field.TypDokumentu == documentType)
                                .ToList();

            StringBuilder result = new StringBuilder();
            foreach (MapowaniePolaZDokumentem pole in poleDoSterowanieEksporem)
            {
                result.AppendLine("Dostępne metody dla dokumentu: " + documentType.ToString());
                result.AppendLine("Dla pola: " + pole.PoleWlasne.Nazwa);
                result.AppendLine("Kolumna w DB: " + pole.PoleWlasne.NazwaKolumny);
                result.AppendLine("Typu: " + pole.PoleWlasne.Typ.ToString());
                foreach (PolaczeniePolaWlasnego polaczenie in pole.Polaczenie)
                {
                    result.AppendLine("Wartość: " + polaczenie.Id + " -> " + polaczenie.Metoda.ToString());
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Compares case-insensitively and ignoring surrounding spaces: both the input and each
        /// stored value are uppercased and trimmed, so " abc " matches a stored "ABC". Only the
        /// first mapping for the type is searched, and every connection with an equal value adds
        /// its method. One value can therefore yield several methods, and the result is true if at
        /// least one was found.
        /// </summary>
        internal bool GetMethodFromValue(TypDokumentuSubiektGT typDokumentu, string wartosc, out List<MetodaEksportuEnum> nazwyMetod)
        {
            wartosc = wartosc.ToUpper().Trim();
            bool result = false;
            nazwyMetod = new List<MetodaEksportuEnum>();
            if (MapowaniaDoSterowaniaEksportem.Count > 0)
            {
                List<MapowaniePolaZDokumentem> zgodnosciWTypachDokumentu = MapowaniaDoSterowaniaEksportem.Where(field => field.TypDokumentu == typDokumentu).ToList();
                if (zgodnosciWTypachDokumentu.Count > 0)
                {
                    foreach (PolaczeniePolaWlasnego polaczenie in zgodnosciWTypachDokumentu[0].Polaczenie)
                    {
                        if (polaczenie.Wartosc.ToUpper().Trim() == wartosc)
                        {
                            result = true;
                            nazwyMetod.Add(polaczenie.Metoda);
                        }
                    }
                }
            }

            return result;
        }
    }
}
