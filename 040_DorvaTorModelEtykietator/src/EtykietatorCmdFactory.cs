/*
 * Builds a new, fully wired EtykietatorCmd on each call to Get. Settings come from files through
 * ParametryEtykietatora.Instance.Ustawienia and from the current profile held by one Historia
 * object. That Historia object is also passed as several dependencies of most collaborators. The
 * country dictionary, list-saving component and BazaDanychPP are created once per call and shared
 * by the export, the notification service and the command.
 */
using DorvaTor.Model.Baza;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator
{
    public static class EtykietatorCmdFactory
    {
        public static EtykietatorCmd Get()
        {
            var bazaUstawien = ParametryEtykietatora.Instance.Ustawienia;

            var ustawieniaHistoria = bazaUstawien.ZPliku<ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja>(ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja.NAZWA_PLIKU);
            var ustawieniaEtykietatora = bazaUstawien.ZPliku<ParametryAlternatywneEtykietatora>(ParametryAlternatywneEtykietatora.NAZWA_PLIKU);
            //HISTORIA
            var historia = new Historia(ustawieniaHistoria);
            // Country data is loaded before any profile setting or the country dictionary is read
            // from historia.
            historia.PobierzKraje();
            var ustawienieParametrowEtykiety = historia.PobierzUstawienieAktualnegoProfilu<ParametrySterujaceEtykiety>(RodzajUstawienia.EtykietatorParametrySterujace);


            var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);

            var zapisywaniePliku = new ZapisywaniePliku();
            var biblioteka = new Biblioteka(historia.PobierzUstawienieAktualnegoProfilu<UstawieniaBiblioteki>(RodzajUstawienia.Biblioteka), new HistoriaBiblioteki(historia));
            // It opens on historia's own connection string, so both point at the same database.
            var bazaDanychPp = new BazaDanychPP(historia.Baza.ConnectionString);
            var historiaPowiadomien = new HistoriaPowiadomien(historia);

            var powiadomiaService = new PowiadomieniaService(historia, historiaPowiadomien, slownikKrajow, historia, zapisywaniePliku, biblioteka, ParametryEtykietatora.Instance.GetMiejsceZapisu(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Glowny));
            //ZAPIS LISTU
            var zapisywanieDanychListu = ZapisywanieDanychListuFactory.GetDlaEtykiety(historia, ustawienieParametrowEtykiety.ZapisEtykietyWBazie, ustawienieParametrowEtykiety.ZapisKomunikatuWBazie);
            //ŹRÓDŁO
            var konfiguracjaZrodla = historia.PobierzUstawienieAktualnegoProfilu<KonfiguracjaZrodla>(RodzajUstawienia.EtykietatorPolaczenie);
            // The source implementation is chosen from the profile's connection configuration, and
            // the same configuration object is also passed to the command.
            var zrodloEtykiet = IZrodloEtykietatoraFactory.GetZrodlo(konfiguracjaZrodla);
            // The same historia and bazaDanychPP objects fill several parameters, and bazaUstawien
            // is passed twice.
            var eksportPrzesyki = new EksportZEtykietatora(historia, historia, slownikKrajow, bazaUstawien, historia, bazaDanychPp, bazaUstawien, zapisywanieDanychListu, historia, historia, bazaDanychPp);
            //PARAMETRY DOCELOWE
            var konfiguracjaPol = historia.PobierzUstawienieAktualnegoProfilu<KonfiguracjaPolPrzewoznika>(RodzajUstawienia.EtykietatorPolaPrzewoznika);
            var parametryDocelowe = new WyznaczanieParametrowDocelowychBezView();

            // Only the Pola list of the carrier field configuration is passed on, and
            // zapisywanieDanychListu and slownikKrajow are the same instances given to the export
            // and notification service.
            return new EtykietatorCmd(konfiguracjaZrodla, zrodloEtykiet, eksportPrzesyki, konfiguracjaPol.Pola, ustawieniaEtykietatora, parametryDocelowe, historia, historia, slownikKrajow, powiadomiaService, zapisywanieDanychListu);
        }

    }
}
