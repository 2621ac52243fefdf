/*
 * Runs one task group chosen from the command line. The single argument is a group guid, which is
 * looked up among the group definitions stored for the current profile under AutomatGrupyZadan.
 * The matching group is wrapped in GrupaZadan together with a ZadanieFactory and a
 * HistoriaAutomat, and then executed. The same Historia object serves as the settings source and
 * as the history. HistoriaAutomat uses its connection string, so event rows go to that database.
 * Bad input ends in an exception before any task runs.
 */
using System;
using System.Linq;
using DorvaTor.Automat.MODEL;
using DorvaTor.Automat.MODEL.OPERACJE;
using DorvaTor.Model.Baza;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Automat
{
    public class ObslugaWywolania
    {
        private UstawieniaZPliku _bazaUstawienPlikowych;
        private readonly Historia _historia;
        private IBazaUstawien _bazaUstawien;
        private BazaDanychPP _historiaCore;
        private HistoriaAutomat _bazaAutomat;

        public ObslugaWywolania(UstawieniaZPliku bazaUstawienPlikowych, 
            Historia historia, 
            BazaDanychPP historiaCore)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // The Historia instance also serves as the IBazaUstawien the group definitions are
            // read from.
            _bazaUstawien = historia;
            _historia = historia;
            _historiaCore = historiaCore;
            _bazaAutomat = new HistoriaAutomat(_historia.Baza.ConnectionString);
        }

        public void UruchomZparametrow(string[] args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }

            // For example, two arguments raise an error reporting a count of 2. Zero arguments are
            // rejected the same way.
            if (args.Length != 1)
            {
                throw new InvalidOperationException(
                    $"Nieprawidłowa liczba argumentów: {args.Length}. Dozwolona liczba: 1");
            }

            var guidGrupy = args[0];

            var definicjaGrupy =
                _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DefinicjeGrup>(RodzajUstawienia.AutomatGrupyZadan);

            // Stops with an exception when the profile has no groups at all, before any lookup by
            // guid.
            if (definicjaGrupy.Grupy == null || !definicjaGrupy.Grupy.Any())
            {
                throw new InvalidOperationException("Brak zdefiniowanych grup zadań do wykonania");
            }

            // String == compares case-sensitively and exactly. With duplicate guids, the first
            // matching group is used.
            var grupa = definicjaGrupy.Grupy.FirstOrDefault(x => x.Guid == guidGrupy);

            if (grupa == null)
            {
                throw new InvalidOperationException("Nie znaleziono definicji grupy zadań o guid: " + guidGrupy);
            }

            // A new factory is built for each run, sharing the same history objects.
            var zadaniaFactory = new ZadanieFactory(_historia, _historiaCore);

            var grupaZadan = new GrupaZadan(grupa, zadaniaFactory, _bazaAutomat);
            grupaZadan.WykonajZadania();
        }
    }
}
