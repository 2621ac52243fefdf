/*
 * Edits export-control settings that map, per document type, one custom field to a list of
 * connections. The helper works directly on the settings object it is given, so every change shows
 * up there at once. DodajMapowanie keeps one mapping per type and calls UsunMapowanie to avoid
 * duplicate connections. The readers look mappings up by type, or by type and field name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class SterowanieEksportemZPolaWlasnegoUstawieniaHelper
    {
        SterowanieEksportemZPolaWlasnegoUstawienia _ustawienia;

        /// <summary>
        /// Null settings throw ArgumentException; the Mapowania list itself is not checked here.
        /// </summary>
        public SterowanieEksportemZPolaWlasnegoUstawieniaHelper(SterowanieEksportemZPolaWlasnegoUstawienia ustawienia)
        {
            if (ustawienia == null)
            {
                throw new ArgumentException("Brak podanych ustawień");
            }

            _ustawienia = ustawienia;
        }

        /// <summary>
        /// Always returns true. If the type has no mapping, one is created. If the mapping has a
        /// different field name, the field is replaced and the old connections are discarded. If
        /// the name is the same, any equal connection is removed first and the new one is appended.
        /// Example: field X holds c1 and c2; adding c2 again for X leaves c1 and c2, while adding
        /// c3 for Y leaves only c3 under Y.
        /// </summary>
        public bool DodajMapowanie(ENUMS.TypDokumentuSubiektGT typDokumentu, PoleWlasneSubiektGT poleWlasne, PolaczeniePolaWlasnego nowePolaczenie)
        {
            MapowaniePolaZDokumentem mapowanie = _ustawienia.Mapowania.FirstOrDefault(m => m.TypDokumentu == typDokumentu);
            if (mapowanie == null)
            {
                mapowanie = new MapowaniePolaZDokumentem() { TypDokumentu = typDokumentu, PoleWlasne = poleWlasne, Polaczenie = new System.Collections.Generic.List<PolaczeniePolaWlasnego>() { nowePolaczenie } };
                _ustawienia.Mapowania.Add(mapowanie);
            }
            else
            {
                if (mapowanie.PoleWlasne.Nazwa != poleWlasne.Nazwa)
                {
                    mapowanie.PoleWlasne = poleWlasne;
                    mapowanie.Polaczenie = new System.Collections.Generic.List<PolaczeniePolaWlasnego>() { nowePolaczenie };
                }
                else 
                {
                    //jeśli jakiś element zostanie powtórzony, to usuń stary przed dodaniem aktualnego
                    UsunMapowanie(typDokumentu, poleWlasne, nowePolaczenie);
                    mapowanie.PoleWlasne = poleWlasne;
                    mapowanie.Polaczenie.Add(nowePolaczenie);
                }
            }

            return true;
        }

        public bool UsunMapowanie(ENUMS.TypDokumentuSubiektGT typDokumentu, PoleWlasneSubiektGT poleWlasne, PolaczeniePolaWlasnego polaczenieDoUsuniecia)
        {
            bool usunieto = false;

            // The mapping is found by type and field name, so connections under another field of
            // the same type are left alone. Connections count as equal when Id, Wartosc and Metoda
            // all match, and every such copy is removed.
            MapowaniePolaZDokumentem mapowanie = _ustawienia.Mapowania.FirstOrDefault(m => m.TypDokumentu == typDokumentu && m.PoleWlasne.Nazwa == poleWlasne.Nazwa);
            if (mapowanie != null && mapowanie.Polaczenie.Any())
            {
                for (int i = 0; i < mapowanie.Polaczenie.Count; i++)
                {
                    PolaczeniePolaWlasnego pol = mapowanie.Polaczenie[i];
                    if (pol.Id == polaczenieDoUsuniecia.Id && pol.Wartosc == polaczenieDoUsuniecia.Wartosc && pol.Metoda == polaczenieDoUsuniecia.Metoda)
                    {
                        mapowanie.Polaczenie.RemoveAt(i);
                        // Step back so the element shifted into slot i is checked too.
                        i--;
                        usunieto = true;
                    }
                }
            }

            return usunieto;
        }

        public List<PolaczeniePolaWlasnego> WezListeMapowan(ENUMS.TypDokumentuSubiektGT typDokumentu, PoleWlasneSubiektGT poleWlasne)
        {
            // Returns the mapping's live connection list, so changes made by the caller alter the
            // settings; in all other cases a new empty list is returned.
            if (_ustawienia.Mapowania == null || _ustawienia.Mapowania.Any() == false)
            {
                return new List<PolaczeniePolaWlasnego>();
            }

            var mapowanie = _ustawienia.Mapowania.FirstOrDefault(m => m.TypDokumentu == typDokumentu && m.PoleWlasne.Nazwa == poleWlasne.Nazwa);
            if (mapowanie != null)
            {
                return mapowanie.Polaczenie;
            }

            return new List<PolaczeniePolaWlasnego>();
        }

        public PoleWlasneSubiektGT WezPoleDlaDokumentu(ENUMS.TypDokumentuSubiektGT typDokumentu)
        {
            // Matches by type only and returns null when the type has no mapping.
            MapowaniePolaZDokumentem mapowanie = _ustawienia.Mapowania.FirstOrDefault(m => m.TypDokumentu == typDokumentu);
            if (mapowanie != null)
            {
                return mapowanie.PoleWlasne;
            }

            return null;
        }
    }
}
