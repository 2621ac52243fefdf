/*
 * Installs WF-Mag scripts for chosen document kinds. SQL scripts are run against the WF-Mag
 * database through WfMagService, and matching VBS files are copied into the WF-Mag program folder
 * along with a text file holding the path to dorvator.exe. InstalujOperacje asks the user for one
 * document kind and calls InstalujSkrypty with operations only. InstalujSkrypty checks
 * administrator rights, finds and saves the WF-Mag folder, runs the SQL scripts and reports which
 * were updated, and then copies the files.
 */
using DorvaTor.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.UPRAWNIENIA;
using DorvaTor.View.USTAWIENIA;
using DorvaTor.WFMAG.ENUMS;
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Security.Principal;
using Path = System.IO.Path;
using DorvaTor.WFMAG.MODEL;

namespace DorvaTor.WFMAG
{
    public class WfMagSkrypty
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        /// <summary>
        /// Used only to upload SQL scripts through WgrajSkrypt, against whatever database this
        /// service was built with.
        /// </summary>
        private readonly WfMagService _wfmag;

        public WfMagSkrypty(IWindowService windowService, IMessageBoxService messageService, WfMagService wfmag)
        {
            this._windowService = windowService;
            this._messageService = messageService;
            this._wfmag = wfmag;
        }

        public void InstalujOperacje()
        {
            // Only these three document kinds are offered, each paired with its description from
            // GetOpisAlboWartosc, which serves as the label in the selection window.
            List<DorvaTor.ModelSTD.COMMON.WartoscEnumZOpisem> wartosciEnumZOpisami = new List<RodzajDokumentuWfMag> { RodzajDokumentuWfMag.Handlowy, RodzajDokumentuWfMag.Magazynowy, RodzajDokumentuWfMag.Zamowienie}.Select(x =>
            {
                WartoscEnumZOpisem wartoscEnumZOpisem = new WartoscEnumZOpisem();
                wartoscEnumZOpisem.EnumValue = x;
                wartoscEnumZOpisem.Opis = x.GetOpisAlboWartosc();
                return wartoscEnumZOpisem;
            }).ToList();

            WybierzWartoscEnumViewModel okno = new WybierzWartoscEnumViewModel("Wybór rodzaju dokumentu", "Wybierz rodzaj dokumentu dla którego mają być zainstlaowane operacje dodatkowe", wartosciEnumZOpisami);

            _windowService.ShowWindow(okno, "Wybór rodzaju dokumentu");
            // Closing the window without a choice installs nothing and shows no message.
            if (!okno.CzyWybrana)
            {
                return;
            }
            RodzajDokumentuWfMag rodzajDokumentuWfMag = (RodzajDokumentuWfMag)okno.WybranaWartosc.EnumValue;
            // Installs operations only: czyGniazda is false, so the po_utw_dok scripts are
            // skipped, and the list holds just the chosen kind.
            this.InstalujSkrypty(true, false, new List<RodzajDokumentuWfMag> { rodzajDokumentuWfMag } );
        }

        private void InstalujSkrypty(bool czyOperacje, bool czyGniazda, List<RodzajDokumentuWfMag> rodzajeDokumentu)
        {
            // Missing Windows administrator rights produce a warning, not a stop; any answer other
            // than Yes returns before anything is read, run or copied.
            if (!new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                if (_messageService.Show("Skrypty mogą być instalowane tylko przez administratora systemu Windows. Instalowanie bez uprawnień administracyjnych może powodować błędne działanie programu. Kontynuować?", "Instalacja skryptów", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    return;
                }
            }

            // Default install locations of the two program variants, consulted only when no usable
            // saved folder exists.
            FileInfo plikWfMagExe = new FileInfo(@"C:\Program Files (x86)\WA-PRO\WF-Mag\wfmag.exe");
            FileInfo plikStaryMagExe = new FileInfo(@"C:\Program Files (x86)\WAPRO\WAPRO Mag\Mag.exe");

            bool czyMaScierzke = false;
            // Folder lookup order is the saved AdminPrefs path, then the folder of wfmag.exe, then
            // the folder of Mag.exe, then a folder dialog. The saved path is accepted as long as
            // the directory exists, with no check for an executable, while a dialog choice must
            // contain wfmag.exe or Mag.exe.
            if (!string.IsNullOrWhiteSpace(DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaDoKataloguWFMag) && System.IO.Directory.Exists(DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaDoKataloguWFMag))
            {
                czyMaScierzke = true;
            }
            else if (plikWfMagExe.Exists)
            {
                DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaDoKataloguWFMag = plikWfMagExe.Directory.FullName;
                czyMaScierzke = true;
            }
            else if (plikStaryMagExe.Exists)
            {
                DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaDoKataloguWFMag = plikStaryMagExe.Directory.FullName;
                czyMaScierzke = true;
            }
            else
            {
                // The dialog is the last resort; cancelling it or picking a folder without either
                // executable leaves czyMaScierzke false, so the method stops at the check below.
                System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = false;
                folderDialog.Description = "Wybierz katalog z zainstalowanym programem WF-Mag";
                if (System.Windows.Forms.DialogResult.OK == folderDialog.ShowDialog())
                {
                    if (File.Exists(Path.Combine(folderDialog.SelectedPath, "wfmag.exe")) || File.Exists(Path.Combine(folderDialog.SelectedPath, "Mag.exe")))
                    {
                        czyMaScierzke = true;
                        DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaDoKataloguWFMag = folderDialog.SelectedPath;
                    }
                    else
                    {
                        this._messageService.Show("Wybrano nieprawidłową ścieżkę. " + Environment.NewLine + "W wybranym folderze nie ma pliku wykonywalnego: wfmag.exe lub Mag.exe", "Kopiowanie plików", System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
           
            // Saved before the path check, so a detected or chosen folder is kept even when later
            // steps fail; when no folder was found, the prefs are saved without a new path.
            DorvaTor.Model.COMON.AdminPrefs.Instance.Zapisz();

            // Source files are resolved against the executable's folder, not the current working
            // directory, so both the reads and the path written to PP2_app_path.txt use it.
            string katalogZrodlowy = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WFMAG", "SKRYPTY");

            if (!czyMaScierzke)
            {
                this._messageService.Show("Wybierz poprawną ścieżkę do katalogu instalacyjnego WF-Mag", "Instalowanie skryptów", System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // SQL script names depend on both flags and on the document kinds. Operations add
            // three scripts per kind and czyGniazda adds one po_utw_dok script per kind; for
            // example, Handlowy with operations only gives PP2_dh_utworz_lp.sql,
            // PP2_dh_utworz_lp_edycja.sql and PP2_dh_Kompletacja.sql. The VBS list further down
            // mirrors these names, so both lists must change together.
            List<string> nazwyPlikowDoZaktualizowaniaWBazie = new List<string>();
            if (czyOperacje)
            {
                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Handlowy)) {
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dh_utworz_lp.sql");
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dh_utworz_lp_edycja.sql");
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dh_Kompletacja.sql");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Magazynowy))
                {
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dm_utworz_lp.sql");
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dm_utworz_lp_edycja.sql");
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dm_Kompletacja.sql");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Zamowienie))
                {
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_zm_utworz_lp.sql");
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_zm_utworz_lp_edycja.sql");
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_zm_Kompletacja.sql");
                }
            }

            if (czyGniazda)
            {
                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Handlowy))
                {
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dh_utworz_lp_po_utw_dok.sql");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Magazynowy))
                {
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_dm_utworz_lp_po_utw_dok.sql");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Zamowienie))
                {
                    nazwyPlikowDoZaktualizowaniaWBazie.Add("PP2_zm_utworz_lp_po_utw_dok.sql");
                }
            }

            List<string> komunikatyInstalacji = new List<string>();
            // Scripts run one by one in list order, each read whole from katalogZrodlowy. A
            // missing file throws out of the method before the summary or any copying, with
            // earlier scripts already applied.
            foreach (string nazwaPliku in nazwyPlikowDoZaktualizowaniaWBazie)
            {
                string query = File.ReadAllText(Path.Combine(katalogZrodlowy, nazwaPliku));
                int? wynikWykonania = this._wfmag.WgrajSkrypt(query);
                // A script is reported as updated only when WgrajSkrypt returns a positive count;
                // the lifted comparison on int? is false for null, so null, zero and negative
                // results are all left out.
                if (wynikWykonania > 0)
                {
                    komunikatyInstalacji.Add(nazwaPliku);
                }
            }

            StringBuilder komunikat = new StringBuilder();

            // The summary is shown before the VBS files are copied, so a copy failure below comes
            // after the user has already seen this message.
            if (komunikatyInstalacji.Any())
            {
                komunikat.AppendLine("Przeprowadzono aktualizację skryptów:");
                foreach(var nazwaPliku in komunikatyInstalacji)
                {
                    komunikat.AppendLine(nazwaPliku);
                }
                komunikat.AppendLine("Zrestartuj program Wf-Mag aby zobaczyć zmiany.");
            }
            else
            {
                komunikat.AppendLine("Nie zaktualizowano zadnego skryptu");
            }

            this._messageService.Show(komunikat.ToString(), "Instalowanie skryptów", System.Windows.MessageBoxButton.OK, MessageBoxImage.Information);

            // Read back from AdminPrefs, which at this point holds the folder confirmed above.
            string scieżkaWfMag = DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaDoKataloguWFMag;

            // Follows the same per-kind, per-flag pattern as the SQL list, with .vbs in place of
            // .sql; for example, Zamowienie with czyGniazda adds PP2_zm_utworz_lp_po_utw_dok.vbs.
            List<string> plikiDoSkopiowania = new List<string>();

            if (czyOperacje)
            {
                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Handlowy))
                {
                    plikiDoSkopiowania.Add("PP2_dh_utworz_lp.vbs");
                    plikiDoSkopiowania.Add("PP2_dh_utworz_lp_edycja.vbs");
                    plikiDoSkopiowania.Add("PP2_dh_Kompletacja.vbs");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Magazynowy))
                {
                    plikiDoSkopiowania.Add("PP2_dm_utworz_lp.vbs");
                    plikiDoSkopiowania.Add("PP2_dm_utworz_lp_edycja.vbs");
                    plikiDoSkopiowania.Add("PP2_dm_Kompletacja.vbs");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Zamowienie))
                {
                    plikiDoSkopiowania.Add("PP2_zm_utworz_lp.vbs");
                    plikiDoSkopiowania.Add("PP2_zm_utworz_lp_edycja.vbs");
                    plikiDoSkopiowania.Add("PP2_zm_Kompletacja.vbs");
                }
            }

            if (czyGniazda)
            {
                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Handlowy))
                {
                    plikiDoSkopiowania.Add("PP2_dh_utworz_lp_po_utw_dok.vbs");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Magazynowy))
                {
                    plikiDoSkopiowania.Add("PP2_dm_utworz_lp_po_utw_dok.vbs");
                }

                if (rodzajeDokumentu.Contains(RodzajDokumentuWfMag.Zamowienie))
                {
                    plikiDoSkopiowania.Add("PP2_zm_utworz_lp_po_utw_dok.vbs");
                }
            }

            try {
                foreach (string plik in plikiDoSkopiowania)
                {
                    // Existing files of the same name in the WF-Mag folder are overwritten.
                    File.Copy(Path.Combine(katalogZrodlowy, plik), Path.Combine(scieżkaWfMag, plik), true);
                }

                // PP2_app_path.txt is recreated on every install and holds only the full path of
                // dorvator.exe in this application's base folder, with no trailing newline.
                StreamWriter sw = File.CreateText(Path.Combine(scieżkaWfMag, "PP2_app_path.txt"));
                sw.Write(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dorvator.exe"));
                sw.Flush();
                sw.Close();
            }
            catch (UnauthorizedAccessException ex)
            {
                // Only access-denied errors are logged and rethrown as the dedicated WF-Mag copy
                // exception; other IO errors propagate as they are, without logging.
                Loger.Instance.ZalogujBlad(ex);
                throw KomunikatZOpisemExceptionFactory.WfMagBrakUprawnienDoSkopiowaniaPlikow(ex);
            }
        }
    }
}
