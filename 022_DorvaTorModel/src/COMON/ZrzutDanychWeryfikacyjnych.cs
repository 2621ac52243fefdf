/*
 * Collects what to include in a diagnostic dump and writes it to a target directory. Callers first
 * register setting kinds, extra named contents and the log flag, and then call Zrzuc. Zrzuc writes
 * each stored setting whose kind was registered as its own file under a USTAWIENIA subfolder. It
 * then writes each extra item under its file name, and when ZrzutLogow is set it copies today's
 * log files alongside.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.COMON
{
    public class ZrzutDanychWeryfikacyjnych
    {
        private IBazaUstawien _bazaUstawien;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private string _katalogZLogami;

        public ZrzutDanychWeryfikacyjnych(IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, string katalogZLogami)
        {
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _katalogZLogami = katalogZLogami;

            UstawieniaZbazy = new List<RodzajUstawienia>();
            NazwyUstawienZPliku = new List<string>();
            DodatkoweInforamcje = new List<DodatkowaInformacjaDoZrzutu>();
        }

        public void DodajUstawienia(List<RodzajUstawienia> rodzaje)
        {
            UstawieniaZbazy.AddRange(rodzaje);
        }
        public void DodajNazwyUstawienPlikowych(List<string> nazwyPlikowUstawien)
        {
            NazwyUstawienZPliku.AddRange(nazwyPlikowUstawien);
        }

        public void DodajInformacje(DodatkowaInformacjaDoZrzutu info)
        {
            DodatkoweInforamcje.Add(info);
        }
        

        public List<RodzajUstawienia> UstawieniaZbazy { get; private set; }
        public List<string> NazwyUstawienZPliku { get; private set; }

        public List<DodatkowaInformacjaDoZrzutu> DodatkoweInforamcje { get; set; }

        public bool ZrzutLogow { get; set; }

        public void Zrzuc(string katalogDocelowy)
        {
            var pathUstawien = Path.Combine(katalogDocelowy, "USTAWIENIA");
            Directory.CreateDirectory(pathUstawien);
            
            // Only settings whose Rodzaj was added through DodajUstawienia are written. With no
            // kinds registered, the folder is created but left empty.
            var ustawieniasZbazy = _bazaUstawien.PobierzUstawienia().Where(x => UstawieniaZbazy.Contains(x.Rodzaj));

            foreach (var print in ustawieniasZbazy)
            {
                // A setting with IdUstawienia 3, Stanowisko 1 and Id 17 is written as
                // "<Rodzaj>_3_1_17.xml". Id keeps names distinct between records that share the
                // other three parts, and an existing file of the same name is overwritten.
                var nazwa = $"{print.Rodzaj}_{print.IdUstawienia}_{print.Stanowisko}_{print.Id}.xml";
                var plik = Path.Combine(pathUstawien, nazwa);

                File.WriteAllText(plik, print.Wartosc);
            }

            foreach (var plikUstawien in DodatkoweInforamcje)
            {
                var pathPlikUstawient = Path.Combine(katalogDocelowy, plikUstawien.NazwaPliku);

                // Any previous file of the same name is removed first, so the dump holds only the
                // current content.
                if (File.Exists(pathPlikUstawient))
                    File.Delete(pathPlikUstawient);
                File.WriteAllText(pathPlikUstawient, plikUstawien.Wartosc);
            }




            if (ZrzutLogow)
            {
                DirectoryInfo d = new DirectoryInfo(_katalogZLogami);
                // Selects files in the top level of the log directory whose name contains today's
                // local date as eight digits in year, month, day order, anywhere in the name.
                var files = d.GetFiles().Where(x => x.Name.Contains(System.DateTime.Today.ToString("yyyyMMdd"))).ToList();
                foreach (var file in files)
                {
                    var plik = Path.Combine(katalogDocelowy, file.Name);
                    // Copies overwrite files of the same name already in the target directory, so
                    // repeating the dump on the same day does not fail.
                    file.CopyTo(plik, true);
                }


            }

        }

    }
}
