/*
 * Defines the Apaczka courier services as bindable objects and gives a fixed catalogue of them
 * with lookup by export method. GetUslugi builds that catalogue from scratch on every call, and
 * GetUslugaPoMetodzie filters it. Each service carries an Id, a code, a display name and the
 * export method it belongs to. Every property setter raises PropertyChanged only when the stored
 * value actually changes, and takes its event args from EventArgsCache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.APACZKA
{
    [Serializable]
    public class UslugaKurieraApaczka : INotifyPropertyChanged
    {
        public UslugaKurieraApaczka()
        {
        }

        /// <summary>
        /// Leaves Metoda at the enum's default value, so a service built this way matches
        /// GetUslugaPoMetodzie only for that default method.
        /// </summary>
        public UslugaKurieraApaczka(int id, string kod, string nazwa)
        {
            Id = id;
            Nazwa = nazwa;
            Kod = kod;
        }

        public UslugaKurieraApaczka(int id, string kod, string nazwa, MetodaEksportuEnum metoda)
        {
            Id = id;
            Nazwa = nazwa;
            Kod = kod;
            Metoda = metoda;
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(EventArgsCache.Id);
            }
        }

        private string _nazwa;

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // Comparison is ordinal, so a change in letter case alone still counts as a change
                // and raises the event.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(EventArgsCache.Nazwa);
            }
        }

        private string _Kod;

        public string Kod
        {
            get { return _Kod; }
            set
            {
                if (string.Equals(_Kod, value, StringComparison.Ordinal)) return;
                _Kod = value;
                OnPropertyChanged(EventArgsCache.Kod);
            }
        }

        private MetodaEksportuEnum _metoda;

        public MetodaEksportuEnum Metoda
        {
            get { return _metoda; }
            set
            {
                if (_metoda == value) return;
                _metoda = value;
                OnPropertyChanged(EventArgsCache.Metoda);
            }
        }

        /// <summary>
        /// Returns a new list of 21 entries on every call, so callers may modify it without
        /// affecting later calls. Ids come from insertion order, starting at 0: UPS gets 0–7, DPD
        /// 8–9, DHL 10–13, InPost 14–15, K-EX 16, FedEx 17, Poczta Polska 18 and TNT 19–20.
        /// Inserting an entry mid-list therefore renumbers every entry after it, which matters if
        /// Ids are stored anywhere.
        /// </summary>
        public static List<UslugaKurieraApaczka> GetUslugi()
        {
            var ret = new List<UslugaKurieraApaczka>();
            // Post-increment hands out the current value and then advances it, so the first
            // service gets Id 0.
            var idCount = 0;

            #region UPS

            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_K_STANDARD", "UPS Standard Kraj", MetodaEksportuEnum.APaczkaUps));
            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_K_EX_SAV", "UPS Express Saver Kraj", MetodaEksportuEnum.APaczkaUps));
            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_K_EX", "UPS Express Kraj", MetodaEksportuEnum.APaczkaUps));
            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_K_EXP_PLUS", "UPS Express Plus Kraj", MetodaEksportuEnum.APaczkaUps));
            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_Z_STANDARD", "UPS Standard Zagranica", MetodaEksportuEnum.APaczkaUps));
            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_Z_EX_SAV", "UPS Express Saver Zagranica", MetodaEksportuEnum.APaczkaUps));
            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_Z_EX", "UPS Express Zagranica", MetodaEksportuEnum.APaczkaUps));
            ret.Add(new UslugaKurieraApaczka(idCount++, "UPS_Z_EXPEDITED", "UPS Expedited Zagranica", MetodaEksportuEnum.APaczkaUps));

            #endregion

            #region DPD

            ret.Add(new UslugaKurieraApaczka(idCount++, "DPD_CLASSIC", "DPD Kraj", MetodaEksportuEnum.APaczkaDPD));
            ret.Add(new UslugaKurieraApaczka(idCount++, "DPD_CLASSIC_FOREIGN", "DPD Zagranica", MetodaEksportuEnum.APaczkaDPD));

            #endregion

            #region DHL

            ret.Add(new UslugaKurieraApaczka(idCount++, "DHLSTD", "DHL Standard", MetodaEksportuEnum.APaczkaDhl));
            ret.Add(new UslugaKurieraApaczka(idCount++, "DHL12", "DHL Express do godz. 12", MetodaEksportuEnum.APaczkaDhl));
            ret.Add(new UslugaKurieraApaczka(idCount++, "DHL09", "DHL Express do godz. 9", MetodaEksportuEnum.APaczkaDhl));
            ret.Add(new UslugaKurieraApaczka(idCount++, "DHL1722", "DHL Express w godz. 17-22", MetodaEksportuEnum.APaczkaDhl));

            #endregion

            #region INPOST

            ret.Add(new UslugaKurieraApaczka(idCount++, "INPOST", "InPost kurier", MetodaEksportuEnum.APaczkaInPostKurier));
            // This entry uses APaczkaInPostPaczkomaty, not APaczkaInPostKurier, so filtering by the
            // courier method does not return
            // it.
            ret.Add(new UslugaKurieraApaczka(idCount++, "PACZKOMAT", "InPost Paczkomaty", MetodaEksportuEnum.APaczkaInPostPaczkomaty));

            #endregion

            #region K-EX

            ret.Add(new UslugaKurieraApaczka(idCount++, "KEX_EXPRESS", "K-EX Express", MetodaEksportuEnum.APaczkaKex));

            #endregion

            #region FEDEX

            ret.Add(new UslugaKurieraApaczka(idCount++, "FEDEX", "FedEx", MetodaEksportuEnum.APaczkaFedEx));

            #endregion

            #region POCZTA POLSKA

            ret.Add(new UslugaKurieraApaczka(idCount++, "POCZTA_POLSKA_E24", "Valrovia24", MetodaEksportuEnum.APaczkaValrovia));

            #endregion

            #region TNT

            ret.Add(new UslugaKurieraApaczka(idCount++, "TNT", "TNT Kraj", MetodaEksportuEnum.APaczkaTnt));
            ret.Add(new UslugaKurieraApaczka(idCount++, "TNT_Z", "TNT Zagranica", MetodaEksportuEnum.APaczkaTnt));

            #endregion

            return ret;
        }
        /// <summary>
        /// Filters a freshly built catalogue by exact method match. An unmatched method gives an
        /// empty list, never null. For example, APaczkaDhl yields the four DHL entries with Ids 10
        /// to 13.
        /// </summary>
        public static List<UslugaKurieraApaczka> GetUslugaPoMetodzie(MetodaEksportuEnum metoda)
        {
            var uslugi = GetUslugi();
            return uslugi.Where(x => x.Metoda == metoda).ToList();
        }

        #region Notify

        /// <summary>
        /// Keeps subscribers out of serialized data, so after deserialization the event starts with
        /// no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot cause a null call.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
