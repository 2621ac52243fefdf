/*
 * Pairs a printer name with a send flag for every postal shipment kind, and adds switches for COD
 * forms, the dispatch book and business mail, the last two with copy counts. Odczytaj loads the
 * whole object from one XML file and Zapisz writes it back. Nothing in the class checks the values
 * or acts on them; it only holds them for the printing code.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Label print settings for each kind of postal shipment: whether its labels go straight to a
    /// printer, and which printer. Saved under NAZWA_PLIKU in the application settings folder.
    /// Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuPoczty : INotifyPropertyChanged
    {
        /// <summary>
        /// Only the file name; Serializacja picks the folder from MiejsceZapisu.Ustawienia.
        /// </summary>
        private const string NAZWA_PLIKU = "poczta_ustawienia_wydruku.xml";


        /// <summary>
        /// Each shipment kind below has a printer-name text and a flag to send to that printer. The
        /// flag names mix WysylajNa and WysylajDo, so match the pairs by their prefix.
        /// </summary>
        public string AllegroOdbiorWPunkcieNazwaDrukarki { get; set; }

        public bool AllegroOdbiorWPunkcieWysylajNaDrukarke { get; set; }

        public string AllegroPolecony4NazwaDrukarki { get; set; }

        public bool AllegroPoleconyWysylajNaDrukarke { get; set; }

        public string AllegroValrovia24NazwaDrukarki { get; set; }

        public bool AllegroValrovia24WysylajNaDrukarke { get; set; }

        public string AllegroValrovia48NazwaDrukarki { get; set; }

        public bool AllegroValrovia48WysylajNaDrukarke { get; set; }

        public string BiznesowaNazwaDrukarki { get; set; }

        public bool BiznesowaWysylajDoDrukarki { get; set; }

        public string FirmowaPoleconaNazwaDrukarki { get; set; }

        public bool FirmowaPoleconaWysylajDoDrukarki { get; set; }

        public string GlobalExpresNazwaDrukarki { get; set; }

        public bool GlobalExpresWysylajNaDrukarke { get; set; }

        public string ListZwyklyFirmowyNazwaDrukarki { get; set; }

        public bool ListZwyklyFirmowyWysylajNaDrukarke { get; set; }

        public string ListZwyklyNazwaDrukarki { get; set; }

        public bool ListZwyklyWysylajNaDrukarke { get; set; }

        public string PaczkaMiniNazwaDrukarki { get; set; }

        public bool PaczkaMiniWysylajDoDrukarki { get; set; }

        public string PaczkaPocztowaNazwaDrukarki { get; set; }

        public bool PaczkaPocztowaWysylajDoDrukarki { get; set; }

        public string PaczkaZagranicznaDoUniiNazwaDrukarki { get; set; }

        public bool PaczkaZagranicznaDoUniiWysylajNaDrukarke { get; set; }

        public string PoleconyNazwaDrukarki { get; set; }

        public bool PoleconyWysylajDoDrukarki { get; set; }

        public string PrzesylkaPaletowaNazwaDrukarki { get; set; }

        public bool PrzesylkaPaletowaWysylajNaDrukarke { get; set; }

        public string UslugaPaczkowaNazwaDrukarki { get; set; }

        public bool UslugaPaczkowaWysylajNaDrukarke { get; set; }

        public string Valrovia2021NazwaDrukarki { get; set; }

        public bool Valrovia2021WysylajDoDrukarki { get; set; }

        public string ValroviaNazwaDrukarki { get; set; }

        public bool ValroviaWysylajDoDrukarki { get; set; }

        public string ZagranicznaPoleconaNazwaDrukarki { get; set; }

        public bool ZagranicznaPoleconaWysylajDoDrukarki { get; set; }

        public bool DrukujEtykietyPrzyEksporcie { get; set; }

        /// <summary>
        /// Free texts for the sender and contract data on own labels; nothing here checks or
        /// formats them.
        /// </summary>
        public string DaneNadawcyNaEtykietyWlasne { get; set; }

        public string DaneUmowyNaEtykietyWlasne { get; set; }

        public bool BiznesowaBlankietCodNaInnejDrukarce { get; set; }

        public string BlankietNazwaDrukarki { get; set; }

        public bool BlankietWysylajDoDrukarki { get; set; }

        /// <summary>
        /// The dispatch book and business mail switches each come with their own printer name, send
        /// flag and copy count.
        /// </summary>
        public bool DrukujKsiazkeAdresowa { get; set; }

        public string KsiazkaNadawczaNazwaDrukarki { get; set; }

        public bool KsiazkaNadawczaWysylajNaDrukarke { get; set; }

        /// <summary>
        /// New objects print one copy. The value is not checked, so a zero or negative count is
        /// stored as it is.
        /// </summary>
        public int IloscKopiiKsiazkiNadawczej { get; set; } = 1;

        public bool DrukujPoczteFirmowa { get; set; }

        public string PocztaFirmowaNazwaDrukarki { get; set; }

        public bool PocztaFirmowaWysylajNaDrukarke { get; set; }

        /// <summary>
        /// The same one-copy default applies to business mail prints.
        /// </summary>
        public int IloscKopiiPocztyFirmowej { get; set; } = 1;

        /// <summary>
        /// Reads the saved settings; with no saved file the defaults of a new object are returned.
        /// </summary>
        public static UstawieniaWydrukuPoczty Odczytaj()
        {
            // A null result, for example with no saved file, gives a new object whose copy counts
            // are 1 and whose other settings are false or null.
            return Serializacja.DeSerializeObject<UstawieniaWydrukuPoczty>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia)
                   ?? new UstawieniaWydrukuPoczty();
        }

        public void Zapisz()
        {
            // Saves under the same name and place that Odczytaj reads from.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribed handlers out of binary
        /// serialization of the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
