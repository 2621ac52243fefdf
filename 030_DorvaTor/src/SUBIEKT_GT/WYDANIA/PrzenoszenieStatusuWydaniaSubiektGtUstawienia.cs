/*
 * Holds one rule for carrying dispatch statuses back to Subiekt GT, for one source and one
 * document kind. The rule lists which statuses trigger it. When UstawFlage is on, it sets flags
 * per document type, skipping documents that hold an excluded flag; when ZapiszWPolu is on, it
 * writes text into custom fields. Every property raises PropertyChanged only when its value
 * actually changes. ToString gives a short label of kind and statuses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// Which dispatch statuses of documents of one source and kind are carried back to Subiekt GT,
    /// and how: as a flag (per document type, except documents that already hold one of the
    /// excluded flags) and/or as text in a custom field (per document type).
    /// </summary>
    [Serializable]
    public class PrzenoszenieStatusuWydaniaSubiektGtUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// A new rule starts as Wydanie with empty lists, so code working on a fresh instance never
        /// meets a null list.
        /// </summary>
        public PrzenoszenieStatusuWydaniaSubiektGtUstawienia()
        {
            RodzajDokumentu = RodzajDokumentu.Wydanie;
            DlaStatusu = new List<StanDokumentu>();
            UstawFlageFlagi = new List<MapowanieDokumentuSubiektaGtNaFlage>();
            UstawFlageWykluczenia = new List<MapowanieDokumentuSubiektaGtNaFlage>();
            ZapiszWPoluPola = new List<PoleWlasneSubiektGT>();
        }

        private string _idZrodla;
        private RodzajDokumentu _rodzajDokumentu;
        private List<StanDokumentu> _dlaStatusu;
        private bool _ustawFlage;
        private List<MapowanieDokumentuSubiektaGtNaFlage> _ustawFlageFlagi;
        private List<MapowanieDokumentuSubiektaGtNaFlage> _ustawFlageWykluczenia;
        private bool _zapiszWPolu;
        private List<PoleWlasneSubiektGT> _zapiszWPoluPola;

        /// <summary>
        /// List properties compare by reference through Equals, so adding or removing items in a
        /// list raises no notification; only assigning a different list does.
        /// </summary>
        public string IdZrodla { get => _idZrodla; set { if (_idZrodla == value) return; _idZrodla = value; OnPropertyChanged(nameof(IdZrodla)); } }
        public RodzajDokumentu RodzajDokumentu { get => _rodzajDokumentu; set { if (_rodzajDokumentu == value) return; _rodzajDokumentu = value; OnPropertyChanged(nameof(RodzajDokumentu)); } }
        public List<StanDokumentu> DlaStatusu { get => _dlaStatusu; set { if (Equals(_dlaStatusu, value)) return; _dlaStatusu = value; OnPropertyChanged(nameof(DlaStatusu)); } }
        public bool UstawFlage { get => _ustawFlage; set { if (_ustawFlage == value) return; _ustawFlage = value; OnPropertyChanged(nameof(UstawFlage)); } }
        public List<MapowanieDokumentuSubiektaGtNaFlage> UstawFlageFlagi { get => _ustawFlageFlagi; set { if (Equals(_ustawFlageFlagi, value)) return; _ustawFlageFlagi = value; OnPropertyChanged(nameof(UstawFlageFlagi)); } }
        public List<MapowanieDokumentuSubiektaGtNaFlage> UstawFlageWykluczenia { get => _ustawFlageWykluczenia; set { if (Equals(_ustawFlageWykluczenia, value)) return; _ustawFlageWykluczenia = value; OnPropertyChanged(nameof(UstawFlageWykluczenia)); } }
        public bool ZapiszWPolu { get => _zapiszWPolu; set { if (_zapiszWPolu == value) return; _zapiszWPolu = value; OnPropertyChanged(nameof(ZapiszWPolu)); } }
        public List<PoleWlasneSubiektGT> ZapiszWPoluPola { get => _zapiszWPoluPola; set { if (Equals(_zapiszWPoluPola, value)) return; _zapiszWPoluPola = value; OnPropertyChanged(nameof(ZapiszWPoluPola)); } }

        /// <summary>
        /// The document kind and the statuses carried, e.g. "Wydanie Wydany, Spakowany".
        /// </summary>
        public override string ToString()
        {
            // A null DlaStatusu is treated as empty; for example, kind Wydanie with statuses
            // Wydany and Spakowany gives "Wydanie Wydany, Spakowany".
            List<string> statusy = (DlaStatusu ?? new List<StanDokumentu>()).Select(x => x.ToString()).ToList();
            return RodzajDokumentu.ToString() + " " + Laczenie.ZlaczStringi(statusy, ", ");
        }

        /// <summary>
        /// The attribute keeps the event's backing field, and with it the subscribers, out of
        /// serialized data; after deserialization the event is null until handlers attach again,
        /// which the ?. call below handles.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
