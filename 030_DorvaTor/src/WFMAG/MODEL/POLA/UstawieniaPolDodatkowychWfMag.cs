/*
 * Keeps one POLE slot choice for each kind of WF-Mag document (orders, sales documents and
 * warehouse documents) and answers through GetDlaDokumentu which slot applies to a given kind.
 * PolaDodatkoweWfMag.GetPole reaches these choices through that method. Each setter raises
 * PropertyChanged only when the chosen slot changes.
 */
namespace DorvaTor.WFMAG.MODEL.POLA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.WFMAG.ENUMS;

    /// <summary>
    /// Which additional field (POLE1..POLE10) of a WF-Mag document is used, chosen per kind of document
    /// (orders, sales and warehouse documents have their own fields).
    /// </summary>
    [Serializable]
    public class UstawieniaPolDodatkowychWfMag : INotifyPropertyChanged
    {
        /// <summary>
        /// A new instance holds the enum's default value in all three fields until they are set; a
        /// deserialized instance holds the stored values.
        /// </summary>
        private PoleDodatkoweWfMag _dlaZamowien;
        private PoleDodatkoweWfMag _dlaDokumentowHandlowych;
        private PoleDodatkoweWfMag _dlaDokumentowMagazynowych;

        public PoleDodatkoweWfMag DlaZamowien
        {
            get { return _dlaZamowien; }
            set
            {
                if (Equals(_dlaZamowien, value)) return;
                _dlaZamowien = value;
                OnPropertyChanged(nameof(DlaZamowien));
            }
        }

        public PoleDodatkoweWfMag DlaDokumentowHandlowych
        {
            get { return _dlaDokumentowHandlowych; }
            set
            {
                if (Equals(_dlaDokumentowHandlowych, value)) return;
                _dlaDokumentowHandlowych = value;
                OnPropertyChanged(nameof(DlaDokumentowHandlowych));
            }
        }

        public PoleDodatkoweWfMag DlaDokumentowMagazynowych
        {
            get { return _dlaDokumentowMagazynowych; }
            set
            {
                if (Equals(_dlaDokumentowMagazynowych, value)) return;
                _dlaDokumentowMagazynowych = value;
                OnPropertyChanged(nameof(DlaDokumentowMagazynowych));
            }
        }

        /// <summary>
        /// The field chosen for documents of the given kind.
        /// </summary>
        public PoleDodatkoweWfMag GetDlaDokumentu(RodzajDokumentuWfMag rodzaj)
        {
            // Only the three kinds have a branch. Any other kind, including a value cast from an
            // unlisted integer, yields Brak instead of an exception. For example, with
            // DlaDokumentowMagazynowych = Pole7, Magazynowy gives Pole7.
            switch (rodzaj)
            {
                case RodzajDokumentuWfMag.Zamowienie:
                    return DlaZamowien;
                case RodzajDokumentuWfMag.Handlowy:
                    return DlaDokumentowHandlowych;
                case RodzajDokumentuWfMag.Magazynowy:
                    return DlaDokumentowMagazynowych;
                default:
                    return PoleDodatkoweWfMag.Brak;
            }
        }

        /// <summary>
        /// Handlers are left out of serialization and are absent after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
