/*
 * Runs the label-making command for one call, building a new EtykietatorCmd on each call from
 * file-based settings and the current profile's settings. UtworzInstancje reads the configuration
 * file into a Historia, loads countries, then wires database, list-saving, source, notification,
 * packaging and export services into the command. Uruchom checks the calling licence: if it is
 * active the command processes the call; otherwise it only reads the data and saves a result
 * marked as an inactive licence. PobierzDane reads data only and returns the processed record's
 * tables.
 */
using System.Linq;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.POBIERANIE;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.Etykietator.EKSPORTERY;
using DorvaTor.View.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.HISTORIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

namespace DorvaTor.View.Etykietator
{
    public class EtykietatorCmdView
    {
        /// <summary>
        /// Read for the configuration file and the alternative parameters, and also handed to the
        /// export view.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// Second settings store, used only by being passed to the export view next to the first
        /// one.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowychPp;

        public EtykietatorCmdView(IBazaUstawienPlikowych bazaUstawienPlikowych, IBazaUstawienPlikowych bazaUstawienPlikowychPp)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _bazaUstawienPlikowychPp = bazaUstawienPlikowychPp;
        }

        /// <summary>
        /// Both branches return the command's StanUtworzeniaListu, so the caller gets the
        /// list-creation state whether the call was processed or refused.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami Uruchom(ParametryWywolania parametry, Licencja licencjaWywolujaca)
        {
            var instancja = UtworzInstancje(parametry);
            if (licencjaWywolujaca.CzyAktywna)
            {
                instancja.ProcesujWywolanie(parametry);
                return instancja.StanUtworzeniaListu;
            }

            // Without an active licence the data is read but not processed, and the refusal below
            // is saved for the same call.
            instancja.OdczytajDane(parametry);

            // The main record keeps both id and number from the call; the message is the fixed
            // prefix followed by the licence status text.
            var wynik = new ParametryWyjscioweEtykietatora
            {
                Status = StatusWykonaniaZadania.LicencjaNieAktywna,
                Glowny = new IdentyfikatoryRekordu
                {
                    Id = parametry.IdObiektu,
                    Numer = parametry.NumerObiektu
                },
                KomunikatBledu = "Licencja nieaktywna: " + licencjaWywolujaca.StatusLicencji
            };

            if (parametry.DodatkoweObiektyId.Any())
            {
                // Each extra object id becomes a separate entry with only Id set; Numer stays at
                // its default.
                foreach (var id in parametry.DodatkoweObiektyId)
                {
                    wynik.Dodatkowe.Add(new IdentyfikatoryRekordu
                    {
                        Id = id 
                    });
                }
            }

            instancja.ZapiszWynik(wynik);
            return instancja.StanUtworzeniaListu;
        }

        public TabeleRekordu PobierzDane(ParametryWywolania parametry)
        {
            // A full command is built just to read data; the null-conditional returns null when
            // OdczytajDane returns null.
            var pobrane = UtworzInstancje(parametry).OdczytajDane(parametry);
            return pobrane?.RekordPrzetwarzany;
        }

        /// <summary>
        /// Every call creates fresh objects, so calls share nothing but the two settings stores.
        /// </summary>
        private EtykietatorCmd UtworzInstancje(ParametryWywolania parametry)
        {
            var historia = new Historia(_bazaUstawienPlikowych.ZPliku<Konfiguracja>(Konfiguracja.NAZWA_PLIKU));
            // Countries are loaded right after construction, before historia supplies the
            // connection string or any profile setting.
            historia.PobierzKraje();
            
            var baza = new Model.Baza.BazaDanychPP(historia.GetConnectionString());
            // These profile parameters decide whether the label and the message are stored in the
            // database.
            var parametryOgolne = historia.PobierzUstawienieAktualnegoProfilu<global::DorvaTor.Model.Etykietator.USTAWIENIA.ParametrySterujaceEtykiety>(RodzajUstawienia.EtykietatorParametrySterujace);
            var zapisywanieDanychListu = ZapisywanieDanychListuFactory.GetDlaEtykiety(historia, parametryOgolne.ZapisEtykietyWBazie, parametryOgolne.ZapisKomunikatuWBazie);
            var windowService = WindowServiceFactory.DlaFormularzaListu();

            var messageBoxService = new MessageBoxService();
            var parametryAlternatywne = _bazaUstawienPlikowych.ZPliku<ParametryAlternatywneEtykietatora>(ParametryAlternatywneEtykietatora.NAZWA_PLIKU);
            var konfiguracjaZrodla = historia.PobierzUstawienieAktualnegoProfilu<KonfiguracjaZrodla>(RodzajUstawienia.EtykietatorPolaczenie);
            // The source is picked from the profile's connection configuration, which is also
            // passed to the command itself.
            var iZrodloEtykietator = IZrodloEtykietatoraFactory.GetZrodlo(konfiguracjaZrodla);

            var slownik = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);

            var historiaBiblioteki = new HistoriaBiblioteki(historia);
            var biblioteka = new Biblioteka(historia.PobierzUstawienieAktualnegoProfilu<UstawieniaBiblioteki>(RodzajUstawienia.Biblioteka), historiaBiblioteki);
            var zapisywaniePliku = new ZapisywaniePliku();
            // Notifications save to the main location taken from the ParametryEtykietatora
            // singleton.
            IPowiadomieniaService powiadomieniaService = new PowiadomieniaService(historia, new HistoriaPowiadomien(historia), slownik, historia, zapisywaniePliku, biblioteka, ParametryEtykietatora.Instance.GetMiejsceZapisu(MiejsceZapisu.Glowny));
            
            // The same database object fills both constructor parameters.
            var wyborOpakowanService = new WyborOpakowanService(baza, baza);
            var mapowanieRodzajuService = MapowanieRodzajuOpakowaniaFactory.Get(historia, historia);


            // The export view takes CzyEdycja from the call, both settings stores, and the same
            // historia and baza objects for several of its dependencies.
            IEksportPrzesylkiZEtykietatora eksportu = new EksportZEtykietatoraView(historia, historia, slownik, historia, parametry.CzyEdycja, windowService, messageBoxService, _bazaUstawienPlikowych, _bazaUstawienPlikowychPp, historia, historia, wyborOpakowanService, baza, zapisywanieDanychListu, mapowanieRodzajuService, historia, baza);
            // Carrier field behaviour comes from the EtykietatorPolaPrzewoznika profile
            // setting.
            var konfiguracja = historia.PobierzUstawienieAktualnegoProfilu<KonfiguracjaPolPrzewoznika>(RodzajUstawienia.EtykietatorPolaPrzewoznika);
            IWyznaczanieParametrowDocelowych zapisywanieParametrow = new WyznaczanieParametrowDocelowychZView(windowService);
            // Only the Pola list of the carrier configuration reaches the command;
            // zapisywanieDanychListu is shared between the export view and the command.
            return new EtykietatorCmd(konfiguracjaZrodla, iZrodloEtykietator, eksportu, konfiguracja.Pola, parametryAlternatywne, zapisywanieParametrow, historia, historia, slownik, powiadomieniaService, zapisywanieDanychListu);
        }
    }
}
