/*
 * Writes three entries through the shared Loger into a new temporary folder, loads the single file
 * it produces into MainWindowViewModel and checks how the entries are read back. It also checks
 * how the two searches move the selection. The nested classes supply Loger with a configuration
 * whose minimum type is INFORMACJA and with an exception reader that returns the message.
 */
using System;
using System.IO;
using System.Linq;
using DorvaTor.LogViewer;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.LOGER.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>LogViewer (038): a log file that the program's Loger wrote, read back and searched.</summary>
    public class LogViewerTests
    {
        class UstawieniaLogowania : IBazaUstawienPlikowych
        {
            public bool CzyIstnieje(string nazwaPlikuUstawien) => true;
            /// <summary>
            /// The file name is ignored and the same configuration is returned for any T, cast
            /// through object because T is generic.
            /// </summary>
            public T ZPliku<T>(string nazwaPliku) where T : new() => (T)(object)new KonfiguracjaLogowania { MinimalnyTyp = TypLogu.INFORMACJA };
            public void DoPliku(IUstawienieZapisywalneDoPliku ustawienia) { }
        }

        class OpisWyjatku : IOdczytywanieWyjatkuService
        {
            public string GetWiadomosci(Exception ex) => ex.Message;
            public string GetInformacje(Exception wyjatek) => wyjatek.Message;
            public bool IsUserAdministrator() => false;
        }

        [Fact]
        public void Wczytaj_WierszeLoguJakoZdarzenia_SzukanieOdWybranego()
        {
            // A GUID in the folder name keeps the folder apart from earlier runs, so Single below
            // expects exactly one log file there.
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator-logviewer-" + Guid.NewGuid().ToString("N"));
            Loger.Instance.OdsiezKonfiguracje(new UstawieniaLogowania(), katalog, new OpisWyjatku());
            Loger.Instance.ZalogujInformacje("start numer 1");
            Loger.Instance.ZalogujBlad("blad\nnumer 2");
            Loger.Instance.ZalogujWaznaInformacje("wazna numer 3");

            var vm = new MainWindowViewModel();
            vm.Wczytaj(Directory.GetFiles(katalog).Single());

            // Other tests may log through the same logger at the same time: keep this class's entries.
            var moje = vm.Zdarzenia.Where(z => z.NazwaKlasy == "LogViewerTests:").ToList();
            // The logger methods map to these viewer types: information to wiadomoscStandardowa,
            // error to bladStandardowy, important information to ostrzezenie.
            Assert.Equal(new[] { TypLogu.wiadomoscStandardowa, TypLogu.bladStandardowy, TypLogu.ostrzezenie }, moje.Select(z => z.Typ).ToArray());
            // A line break inside a message is read back as " | ".
            Assert.Equal(new[] { "start numer 1", "blad | numer 2", "wazna numer 3" }, moje.Select(z => z.Wiadomosc).ToArray());
            Assert.Equal(DateTime.Now.Date, moje[0].Data.Date);
            Assert.Same(vm.Zdarzenia[0], vm.WybraneZdarzenie);

            vm.SzukanyTekst = "NUMER";
            vm.WybraneZdarzenie = moje[0];
            // The search ignores case, since "NUMER" finds "numer", and it moves forward from the
            // selected entry.
            vm.SzukajNastepnejWartosciExecute();
            Assert.Same(moje[1], vm.WybraneZdarzenie);
            vm.SzukajNastepnejWartosciExecute();
            // Two more steps pass the third entry and wrap around to the first match.
            vm.SzukajNastepnejWartosciExecute();
            Assert.Same(moje[0], vm.WybraneZdarzenie);

            vm.SzukanyTekst = "logviewertests";
            vm.WybraneZdarzenie = moje[2];
            // The method search matches the class name without regard to case; starting from the
            // last entry, it wraps to the first of this class.
            vm.SzukajMetodyExecute();
            Assert.Same(moje[0], vm.WybraneZdarzenie);

            vm.SzukanyTekst = "nie ma takiego";
            // When nothing matches, the selection stays where it was.
            vm.SzukajMetodyExecute();
            Assert.Same(moje[0], vm.WybraneZdarzenie);
        }
    }
}
