/*
 * Holds the serializable settings for order completion against Subiekt GT: trigger codes, what to
 * record after a correct or failed completion, scanning options and display choices. The
 * constructor sets defaults and creates most nested objects and lists. GetKodyAKcji copies the
 * action codes into a separate object.
 */
using PropertyChanged;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA
{
    [Serializable]
    public class UstawieniaKompletacjiSubiektGt : INotifyPropertyChanged
    {
#pragma warning disable CS0067
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
        /// <summary>
        /// Creates each nested settings object and most lists, so a freshly built instance can be
        /// read without null checks on them. PolaWlasneDoZapisuStanu and AtrybutyLokalizacji are
        /// not created here and stay null until assigned.
        /// </summary>
        public UstawieniaKompletacjiSubiektGt()
        {

            // By default no follow-up action runs after completion.
            this.DomyslnaAkcjaPoKompletacji = AkcjaPoZakonczeniuKompletacji.NieNieRob;
            RodzajeTowarowDoKompletacji = new List<RodzajTowaruSubiektGt>();
            // Scanned codes are matched against the EAN field unless configured otherwise.
            PoleKoduSkanowania = PoleKoduSkanowaniaSubiektGt.Ean;



            UstawieniaPytaniaOJednostki = new UstawieniaWprowadzaniaIlosci();

            UstawieniaDrobnicy = new UstawieniaSkanowaniaDrobnicy();
            UstawieniaDodatkowychSkanow = new UstawieniaDodatkowegoSkanuSubiektGt();

            WidocznoscDanychDokumentu = new WidocznoscDanychKompletowanegoDokumentu();

            // Thumbnails are fetched by default, unlike the other boolean options, which start
            // false.
            PobierajMiniaturki = true;
            KodyDodatkoweJakoOpakowaniaZbiorczeAtrybuty = new List<AtrybutSubiektGtBase>();
            ZmienFlagePoPoprawnymFlagi = new List<MapowanieDokumentuSubiektGtNaTekst>();
            ZmienFlagePoBlednymFlagi = new List<MapowanieDokumentuSubiektGtNaTekst>();

        }



        public bool UruchamiajPrzedEksportem { get; set; } = false;

        public AkcjaPoZakonczeniuKompletacji DomyslnaAkcjaPoKompletacji { get; set; }

        public bool AutomatycznieZamykajOkno { get; set; } = false;

        public bool DekompletujTowary { get; set; }

        public bool IgnorujDekompletacjeTowruBezSKladnikow { get; set; }

        public bool PobierajMiniaturki { get; set; }

        #region KOdy Kompletacji
        /// <summary>
        /// The properties in this region hold the codes for the completion actions. GetKodyAKcji
        /// passes all nine of them on.
        /// </summary>
        public string KodZakonczenia { get; set; }

        public string KodPrzygotowaniaListu { get; set; }

        public string KodPrzygotowaniaListuZEdycja { get; set; }

        public string KodAnulowania { get; set; }

        public string KodPrzerwania { get; set; }


        public string KodDodawania { get; set; }

        public string KodUsuwania { get; set; }
        public string KodZmianyIlosci { get; set; }


        public string KodKompletacjiWszystkiego { get; set; }

        #endregion

        #region EdycjaProcesuRealieacjiWSubiekcie
        public bool ZapiszStanKompletacjiWUwagach { get; set; }



        /// <summary>
        /// This and the next two flags choose variants of writing the completion state into a
        /// custom field. PolaWlasneDoZapisuStanu lists the fields involved.
        /// </summary>
        public bool ZapiszStanKompletacjiWPoluWlasnym { get; set; }
        public bool ZapiszStanKompletacjiWPoluWlasnymZDodaniem { get; set; }

        public bool ZapiszStanKompletacjiWPoluWlasnymZeSfera { get; set; }

        public List<PoleWlasneSubiektGT> PolaWlasneDoZapisuStanu { get; set; }

        public bool ZapiszCzas { get; set; }

        public bool ZapiszDateRozpoczecia { get; set; }


        public bool ZapiszUzytkownika { get; set; }

        public bool ZapiszStanowiskoPracy { get; set; }

        #endregion

        #region TowarySubiekt


        public List<RodzajTowaruSubiektGt> RodzajeTowarowDoKompletacji { get; set; }

        public UstawieniaWprowadzaniaIlosci UstawieniaPytaniaOJednostki { get; set; }

        public UstawieniaSkanowaniaDrobnicy UstawieniaDrobnicy { get; set; }

        public UstawieniaDodatkowegoSkanuSubiektGt UstawieniaDodatkowychSkanow { get; set; }

        #endregion


        public WidocznoscDanychKompletowanegoDokumentu WidocznoscDanychDokumentu { get; set; }

 


        public bool PokazLokalizacje { get; set; }
        public List<AtrybutSubiektGtBase> AtrybutyLokalizacji { get; set; }

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public bool BlokujDokumentPrzezSfere { get; set; }

        public bool KodyDodatkoweJakoOpakowaniaZbiorcze { get; set; }

        public bool KodyDodatkoweJakoOpakowaniaZbiorczeJednaWartosc { get; set; }

        public bool KodyDodatkoweJakoOpakowaniaZbiorczeWieleWartosci { get; set; }

        public List<AtrybutSubiektGtBase> KodyDodatkoweJakoOpakowaniaZbiorczeAtrybuty { get; set; }

        public bool PrzeliczNaJednostkiMagazynowe { get; set; }

        public bool NieGrupujZOpisemPozycji { get; set; }

        public bool AutomatycznyZapisStanu { get; set; }

        /// <summary>
        /// Works with ZmienFlagePoPoprawnymFlagi, the mapping list used after a correct completion.
        /// ZmienFlagePoBlednym and its list are the counterpart for a failed one.
        /// </summary>
        public bool ZmienFlagePoPoprawnym { get; set; }

        public List<MapowanieDokumentuSubiektGtNaTekst> ZmienFlagePoPoprawnymFlagi { get; set; }

        /// <summary>
        /// The Blad-prefixed flags are the failure-path counterparts of ZapiszCzas,
        /// ZapiszDateRozpoczecia, ZapiszUzytkownika and ZapiszStanowiskoPracy, plus saving the
        /// shortages.
        /// </summary>
        public bool BladZapiszCzas { get; set; }
        public bool BladZapiszDateRozpoczecia { get; set; }
        public bool BladZapiszUzytkownika { get; set; }
        public bool BladZapiszStanowiskoPracy { get; set; }
        public bool BladZapiszBraki { get; set; }

        public bool ZmienFlagePoBlednym { get; set; }

        public List<MapowanieDokumentuSubiektGtNaTekst> ZmienFlagePoBlednymFlagi { get; set; }

        public bool WstawDoUwagPoBlednym { get; set; }
        public bool WstawDoUwagPoBlednymOkienko { get; set; }


        public PoleKoduSkanowaniaSubiektGt PoleKoduSkanowania { get; set; }


        /// <summary>
        /// Returns a new object on each call that holds the current values of the nine code
        /// properties. Changing this instance afterwards does not update an object already
        /// returned.
        /// </summary>
        public UstawieniaKodowAkcjiKompletacji GetKodyAKcji()
        {
            return new UstawieniaKodowAkcjiKompletacji()
            {
                KodAnulowania = KodAnulowania,
                KodDodawania = KodDodawania,
                KodUsuwania = KodUsuwania,
                KodZakonczenia = KodZakonczenia,
                KodPrzygotowaniaListu = KodPrzygotowaniaListu,
                KodZmianyIlosci = KodZmianyIlosci,
                KodPrzygotowaniaListuZEdycja = KodPrzygotowaniaListuZEdycja,
                KompletacjaWszystkiego = KodKompletacjiWszystkiego,
                KodPrzerwania = KodPrzerwania
            };
        }


    }
}
