/*
 * Holds the settings for fetching issue documents and their lines, receipt documents and their
 * lines, and storage place data, as five nested settings objects. Each is exposed through a
 * property whose setter ignores an equal value and otherwise stores it and raises PropertyChanged,
 * so a bound view or property grid can refresh. The constructor creates all five objects up front,
 * and GetDomyslne then fills them in place with defaults: a seven-day date window, one document
 * symbol per direction, and a fixed list of ids.
 */
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    [Serializable()]
    public class UstawieniaWydanSubiektNexo : INotifyPropertyChanged
    {

        /// <summary>
        /// Every nested object is created here so none starts null; GetDomyslne writes into these
        /// instances instead of replacing them and would fail on a null one.
        /// </summary>
        public UstawieniaWydanSubiektNexo()
        {
            PobieranieDokumentow = new ParametryPobieraniaDokumentowSubiektNexo();
            PobieraniePozycji = new ParametryPobieraniaPozycjiSubiektNexo();
            PobieranieDokumentowPrzyjecia = new ParametryPobieraniaDokumentowSubiektNexo();
            PobieraniePozycjiPrzyjecia = new ParametryPobieraniaPozycjiSubiektNexo();
            MiejsceMagazynowe = new MiejsceMagazynoweUstawienia();


        }

        ParametryPobieraniaDokumentowSubiektNexo _PobieranieDokumentow;
        [DisplayName("Dokumenty do wydania")]
        [Description("Ustawienia pobierania dokumentów do wydania")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ParametryPobieraniaDokumentowSubiektNexo PobieranieDokumentow
        {
            get
            {
                return _PobieranieDokumentow;
            }
            set
            {
                // The static Equals returns true when both are null or when the instances are
                // equal by their own Equals, so assigning the same instance again raises no event;
                // assigning null is accepted and stored.
                if (Equals(_PobieranieDokumentow, value)) return;
                _PobieranieDokumentow = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobieranieDokumentow)));
            }
        }

        ParametryPobieraniaPozycjiSubiektNexo _PobieraniePozycji;
        [DisplayName("Pozycje - wydania")]
        [Description("Ustawienia pobierania pozycji dokumentów do wydania")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ParametryPobieraniaPozycjiSubiektNexo PobieraniePozycji
        {
            get => _PobieraniePozycji;
            set
            {
                if (Equals(_PobieraniePozycji, value)) return;
                _PobieraniePozycji = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobieraniePozycji)));
            }
        }


        ParametryPobieraniaDokumentowSubiektNexo _PobieranieDokumentowPrzyjecia;
        [DisplayName("Przyjęcia - dokumenty")]
        [Description("Ustawienia pobierania dokumentów do przyjęcia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ParametryPobieraniaDokumentowSubiektNexo PobieranieDokumentowPrzyjecia
        {
            get
            {
                return _PobieranieDokumentowPrzyjecia;
            }
            set
            {
                if (Equals(_PobieranieDokumentowPrzyjecia, value)) return;
                _PobieranieDokumentowPrzyjecia = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobieranieDokumentowPrzyjecia)));
            }
        }

        ParametryPobieraniaPozycjiSubiektNexo _PobieraniePozycjiPrzyjecia;
        [DisplayName("Przyjęcia - pozycje")]
        [Description("Ustawienia pobierania pozycji dokumentów do przyjęcia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ParametryPobieraniaPozycjiSubiektNexo PobieraniePozycjiPrzyjecia
        {
            get => _PobieraniePozycjiPrzyjecia;
            set
            {
                if (Equals(_PobieraniePozycjiPrzyjecia, value)) return;
                _PobieraniePozycjiPrzyjecia = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobieraniePozycjiPrzyjecia)));
            }
        }

        MiejsceMagazynoweUstawienia _MiejsceMagazynowe;
        /// <summary>
        /// Ustawienia pobierania danych o miejscu magazynowym
        /// </summary>
        [DisplayName("Miejsce magazynowe")]
        [Description("Ustawienia pobierania danych o miejscu magazynowym")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MiejsceMagazynoweUstawienia MiejsceMagazynowe
        {
            get => _MiejsceMagazynowe;
            set
            {
                if (Equals(_MiejsceMagazynowe, value)) return;
                _MiejsceMagazynowe = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejsceMagazynowe)));
            }
        }

        public static UstawieniaWydanSubiektNexo GetDomyslne()
        {

            // The nested initializer does not call the PobieranieDokumentow setter: it sets DataOd
            // and calls Add on the existing TypyDokumentow collection, so no PropertyChanged is
            // raised and that collection must already exist. DateTime.Today is local midnight, so
            // the window starts at midnight seven days back and runs up to today.
            UstawieniaWydanSubiektNexo USTAWIENIA = new UstawieniaWydanSubiektNexo()
            {

                PobieranieDokumentow =
                {
                    DataOd = DateTime.Today.AddDays(-7),
                    TypyDokumentow =
                    {
                        SymbolDokumentu.WZ.ToString()
                    },
                },
            };

            // AddRange appends to whatever list the nested object already holds; on this fresh
            // instance the list ends up with exactly 2, 4, 5, 6 and 7.
            USTAWIENIA.PobieraniePozycji.IdRodzajuTowaru.AddRange(new List<int>()
                     {
                         2,4,5,6,7
                     });

            // The receipt side gets the same seven-day start but the ZWM symbol instead of WZ, set
            // through plain assignments rather than an initializer.
            USTAWIENIA.PobieranieDokumentowPrzyjecia.DataOd = DateTime.Today.AddDays(-7);
            USTAWIENIA.PobieranieDokumentowPrzyjecia.TypyDokumentow.Add(SymbolDokumentu.ZWM.ToString());


            // A separate list object is passed here, so later edits to the issue-line ids do not
            // change the receipt-line ids.
            USTAWIENIA.PobieraniePozycjiPrzyjecia.IdRodzajuTowaru.AddRange(new List<int>()
                             {
                                 2,4,5,6,7
                             });



            return USTAWIENIA;

        }

        #region PropertyChanged
        /// <summary>
        /// The attribute targets the event's backing delegate field, so subscribers are left out
        /// when the settings object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the null-conditional call does nothing; the delegate is read
            // once, so a handler removed meanwhile cannot cause a null call.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
