/*
 * Keeps a per-document-type selection of custom fields alongside a list of fields read from the
 * database. The constructor copies both input lists, so later changes to the caller's lists do not
 * reach the helper. DodajPole replaces whatever is selected for a document type with one new
 * field, UsunPoleDlaDokumentu clears that type, and ZnajdzNazwaPolaWlasnego reads the selected
 * name back. The type Other is never accepted as a key, so these calls return false or an empty
 * string for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class KonfiguracjaPolWlasnychHelper
    {
        /// <summary>
        /// Fields available in the database; copied in the constructor but replaced by reference in
        /// UstawPolaZSubiekta.
        /// </summary>
        List<PoleWlasneSubiektGT> _polaZBazy;

        /// <summary>
        /// Current selection; DodajPole removes every entry of the given type before appending, so
        /// repeated adds for one type do not pile up.
        /// </summary>
        List<PoleWlasneSubiektGT> _polaWybrane;

        public KonfiguracjaPolWlasnychHelper(List<PoleWlasneSubiektGT> polaZSubiekta, List<PoleWlasneSubiektGT> polaWybrane)
        {
            if (polaZSubiekta != null)
            {
                _polaZBazy = new List<PoleWlasneSubiektGT>(polaZSubiekta);
            }
            else
            {
                _polaZBazy = new List<PoleWlasneSubiektGT>();
            }

            if (polaWybrane != null)
            {
                _polaWybrane = new List<PoleWlasneSubiektGT>(polaWybrane);
            }
            else
            {
                _polaWybrane = new List<PoleWlasneSubiektGT>();
            }
        }

        /// <summary>
        /// Returns false and changes nothing for type Other or a blank name, while a null field
        /// throws instead. Example: the selection holds A for invoices; adding B for invoices
        /// removes A and leaves B appended at the end.
        /// </summary>
        public bool DodajPole(ENUMS.TypDokumentuSubiektGT typDokumentu, PoleWlasneSubiektGT nowePole)
        {
            if (nowePole == null)
            {
                throw new ArgumentException("Brak podanego pola własnego");
            }

            bool dodano = false;
            if (typDokumentu != ENUMS.TypDokumentuSubiektGT.Other && string.IsNullOrWhiteSpace(nowePole.Nazwa) == false)
            {
                UsunPolaDlaDokumentu(typDokumentu);

                _polaWybrane.Add(nowePole);
                dodano = true;
            }

            return dodano;
        }

        void UsunPolaDlaDokumentu(ENUMS.TypDokumentuSubiektGT typDokumentu)
        {
            // The index steps back after RemoveAt so the element shifted into slot i is checked
            // too; without it, adjacent matches would be skipped.
            for (int i = 0; i < _polaWybrane.Count; i++)
            {
                if (_polaWybrane[i].TypDokumentu == typDokumentu)
                {
                    _polaWybrane.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Linear search over the database fields, returning the first one matching both the type
        /// and the exact, case-sensitive name, or null.
        /// </summary>
        PoleWlasneSubiektGT WybierzPole(ENUMS.TypDokumentuSubiektGT typDokumentu, string nazwa)
        {
            PoleWlasneSubiektGT wp = null;
            for (int i = 0; i < _polaZBazy.Count; i++)
            {
                if (_polaZBazy[i].TypDokumentu == typDokumentu && _polaZBazy[i].Nazwa == nazwa)
                {
                    wp = _polaZBazy[i];
                    break;
                }
            }

            return wp;
        }

        public bool UsunPoleDlaDokumentu(ENUMS.TypDokumentuSubiektGT typDokumentu)
        {
            bool usunieto = false;

            if (typDokumentu != ENUMS.TypDokumentuSubiektGT.Other)
            {
                for (int i = 0; i < _polaWybrane.Count; i++)
                {
                    if (_polaWybrane[i].TypDokumentu == typDokumentu)
                    {
                        _polaWybrane.RemoveAt(i);
                        usunieto = true;
                        i--;
                    }
                }
            }

            return usunieto;
        }

        /// <summary>
        /// Returns the live internal list, so changes made by the caller alter this helper's
        /// selection.
        /// </summary>
        public List<PoleWlasneSubiektGT> ZwrocWybranePola()
        {
            return _polaWybrane;
        }

        /// <summary>
        /// Gives the name of the first selected field for the type, or an empty string when there
        /// is none or the type is Other.
        /// </summary>
        public string ZnajdzNazwaPolaWlasnego(ENUMS.TypDokumentuSubiektGT typDokumentu)
        {
            string nazwa = string.Empty;
            if (typDokumentu != ENUMS.TypDokumentuSubiektGT.Other && _polaWybrane.Any())
            {
                foreach (var pole in _polaWybrane)
                {
                    if (pole.TypDokumentu == typDokumentu)
                    {
                        nazwa = pole.Nazwa;
                        break;
                    }
                }
            }

            return nazwa;
        }

        public int Count() 
        {
            if (_polaWybrane != null)
            {
                return _polaWybrane.Count;
            }

            return 0;
        }

        /// <summary>
        /// Stores the given list itself, not a copy, unlike the constructor.
        /// </summary>
        public void UstawPolaZSubiekta(List<PoleWlasneSubiektGT> pola) 
        {
            _polaZBazy = pola;
        }
    }
}
