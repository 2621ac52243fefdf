/*
 * Settings view model for the labeler's five licence keys, which live on the
 * ParametryEtykietatora.Instance singleton. The constructor copies each key into a property and
 * fills a paired message property with the summary of a Licencja built from that key, without
 * verifying it. Each key has a verify command. The command builds a Licencja, verifies it, and
 * shows the summary only if the licence kind matches that key's function; otherwise it shows a
 * fixed rejection text. PrzedZapisem writes all five keys back to the singleton, saves it, reloads
 * licences and refreshes the available features, so edited keys take effect only on save.
 */
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.LICENCJA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    public class KluczeEtykietatoraViewModel : UstawieniaViewModelBase
    {
        DaneAplikacji _aplikacja;

        public KluczeEtykietatoraViewModel(DaneAplikacji aplikacja)
        {
            // Must be assigned before the GetInfoOLicencji calls below, since each of them builds
            // a Licencja with _aplikacja.
            _aplikacja = aplikacja;

            KluczEtykietatora = ParametryEtykietatora.Instance.KluczLicencyjnyEtykietator;
            KluczEtykietatoraWiadomosc = GetInfoOLicencji(KluczEtykietatora);

            KluczEtykietatoraKompletacja = ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorKompletacja;
            KluczEtykietatoraKompletacjaWiadomosc = GetInfoOLicencji(KluczEtykietatoraKompletacja);

            KluczEtykietatoraCmd = ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorCmd;
            KluczEtykietatoraCmdWiadomosc = GetInfoOLicencji(KluczEtykietatoraCmd);

            KluczEtykietatoraCmdView = ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorCmdView;
            KluczEtykietatoraCmdViewWiadomosc = GetInfoOLicencji(KluczEtykietatoraCmdView);

            KluczEtykietatoraCmdAuto = ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorCmdAuto;
            KluczEtykietatoraCmdAutoWiadomosc = GetInfoOLicencji(KluczEtykietatoraCmdAuto);
        }

        string ke;
        /// <summary>
        /// Ordinal comparison, so a change in letter case counts as a new key. Notifying
        /// WeryfikujLicencjeEtykietator makes the binding fetch a new command, which re-checks that
        /// the key is not blank.
        /// </summary>
        public string KluczEtykietatora
        {
            get { return ke; }
            set
            {
                if (string.Equals(ke, value, StringComparison.Ordinal))
                    return;

                ke = value;
                OnPropertyChanged(nameof(WeryfikujLicencjeEtykietator));
                OnPropertyChanged(nameof(KluczEtykietatora));
            }
        }

        string kew;
        /// <summary>
        /// Set by the constructor with an unverified summary and overwritten by the verify command.
        /// No other property depends on it.
        /// </summary>
        public string KluczEtykietatoraWiadomosc
        {
            get { return kew; }
            set
            {
                if (string.Equals(kew, value, StringComparison.Ordinal))
                    return;

                kew = value;
                OnPropertyChanged(nameof(KluczEtykietatoraWiadomosc));
            }
        }

        string kek;
        /// <summary>
        /// Same pattern as KluczEtykietatora, paired with WeryfikujLicencjeKompletacja.
        /// </summary>
        public string KluczEtykietatoraKompletacja
        {
            get { return kek; }
            set
            {
                if (string.Equals(kek, value, StringComparison.Ordinal))
                    return;

                kek = value;
                OnPropertyChanged(nameof(WeryfikujLicencjeKompletacja));
                OnPropertyChanged(nameof(KluczEtykietatoraKompletacja));
            }
        }

        string kekw;
        public string KluczEtykietatoraKompletacjaWiadomosc
        {
            get { return kekw; }
            set
            {
                if (string.Equals(kekw, value, StringComparison.Ordinal))
                    return;

                kekw = value;
                OnPropertyChanged(nameof(KluczEtykietatoraKompletacjaWiadomosc));
            }
        }

        string kec;
        /// <summary>
        /// Same pattern, paired with WeryfikujLicencjeEtykietatorCmd.
        /// </summary>
        public string KluczEtykietatoraCmd
        {
            get { return kec; }
            set
            {
                if (string.Equals(kec, value, StringComparison.Ordinal))
                    return;

                kec = value;
                OnPropertyChanged(nameof(WeryfikujLicencjeEtykietatorCmd));
                OnPropertyChanged(nameof(KluczEtykietatoraCmd));
            }
        }

        string kecw;
        public string KluczEtykietatoraCmdWiadomosc
        {
            get { return kecw; }
            set
            {
                if (string.Equals(kecw, value, StringComparison.Ordinal))
                    return;

                kecw = value;
                OnPropertyChanged(nameof(KluczEtykietatoraCmdWiadomosc));
            }
        }

        string kecv;
        /// <summary>
        /// Same pattern, paired with WeryfikujLicencjeEtykietatorCmdView.
        /// </summary>
        public string KluczEtykietatoraCmdView
        {
            get { return kecv; }
            set
            {
                if (string.Equals(kecv, value, StringComparison.Ordinal))
                    return;

                kecv = value;
                OnPropertyChanged(nameof(WeryfikujLicencjeEtykietatorCmdView));
                OnPropertyChanged(nameof(KluczEtykietatoraCmdView));
            }
        }

        string kecvw;
        public string KluczEtykietatoraCmdViewWiadomosc
        {
            get { return kecvw; }
            set
            {
                if (string.Equals(kecvw, value, StringComparison.Ordinal))
                    return;

                kecvw = value;
                OnPropertyChanged(nameof(KluczEtykietatoraCmdViewWiadomosc));
            }
        }

        string keca;
        /// <summary>
        /// Same pattern, paired with WeryfikujLicencjeEtykietatorCmdAuto.
        /// </summary>
        public string KluczEtykietatoraCmdAuto
        {
            get { return keca; }
            set
            {
                if (string.Equals(keca, value, StringComparison.Ordinal))
                    return;

                keca = value;
                OnPropertyChanged(nameof(WeryfikujLicencjeEtykietatorCmdAuto));
                OnPropertyChanged(nameof(KluczEtykietatoraCmdAuto));
            }
        }

        string kecaw;
        public string KluczEtykietatoraCmdAutoWiadomosc
        {
            get { return kecaw; }
            set
            {
                if (string.Equals(kecaw, value, StringComparison.Ordinal))
                    return;

                kecaw = value;
                OnPropertyChanged(nameof(KluczEtykietatoraCmdAutoWiadomosc));
            }
        }



        string kewew;
        /// <summary>
        /// The constructor never sets this, so it stays null until a verify command runs. Only the
        /// Etykietator, Cmd and CmdView verify methods write it, each time with the summary taken
        /// before verification.
        /// </summary>
        public string KluczEtykietatoraWiadomoscWew
        {
            get { return kewew; }
            set
            {
                if (string.Equals(kewew, value, StringComparison.Ordinal))
                    return;

                kewew = value;
                OnPropertyChanged(nameof(KluczEtykietatoraWiadomoscWew));
            }
        }

        /// <summary>
        /// Returns the summary of a fresh Licencja without calling WeryfikujLicencje. A null or
        /// empty key is passed to Licencja unchanged.
        /// </summary>
        private string GetInfoOLicencji(string klucz)
        {
            var lic = new Licencja(klucz, _aplikacja);
            return lic.GetPodsumowanie();
        }

        /// <summary>
        /// Enabled only when the key has a non-whitespace character. For example, "   " keeps the
        /// button disabled.
        /// </summary>
        public ICommand WeryfikujLicencjeEtykietator
        {
            get
            {
                return new RelayCommand(
                    delegate { WeryfikujLicencjeEtykietatorExecute(); },
                    delegate { return !string.IsNullOrWhiteSpace(KluczEtykietatora); });
            }
        }

        /// <summary>
        /// The summary goes to KluczEtykietatoraWiadomoscWew before verification. After
        /// WeryfikujLicencje, the visible message gets a second summary only for the Etykietator or
        /// EtykietatorZestawienie kinds. A key of any other kind, such as EtykietatorCmd, gets the
        /// fixed rejection text instead.
        /// </summary>
        public void WeryfikujLicencjeEtykietatorExecute()
        {
            var licencja = new Licencja(KluczEtykietatora, _aplikacja);

            KluczEtykietatoraWiadomoscWew = licencja.GetPodsumowanie();
            licencja.WeryfikujLicencje();

            if (licencja.RodzajLicencji == RodzajeLicencji.Etykietator || licencja.RodzajLicencji == RodzajeLicencji.EtykietatorZestawienie)
            {
                KluczEtykietatoraWiadomosc = licencja.GetPodsumowanie();
            }
            else
            {
                KluczEtykietatoraWiadomosc = "Podany klucz nie dotyczy tej funkcjonalności";
            }
        }

        public ICommand WeryfikujLicencjeKompletacja
        {
            get
            {
                return new RelayCommand(
                    delegate { WeryfikujLicencjeKompletacjaExecute(); },
                    delegate { return !string.IsNullOrWhiteSpace(KluczEtykietatoraKompletacja); });
            }
        }

        /// <summary>
        /// Unlike the Etykietator variant, the pre-verification summary goes into this key's own
        /// message, and the branch below always overwrites it. Only the EtykietatorKompletacja kind
        /// is accepted.
        /// </summary>
        private void WeryfikujLicencjeKompletacjaExecute()
        {
            var licencja = new Licencja(KluczEtykietatoraKompletacja, _aplikacja);

            KluczEtykietatoraKompletacjaWiadomosc = licencja.GetPodsumowanie();
            licencja.WeryfikujLicencje();

            if (licencja.RodzajLicencji == RodzajeLicencji.EtykietatorKompletacja)
            {
                KluczEtykietatoraKompletacjaWiadomosc = licencja.GetPodsumowanie();
            }
            else
            {
                KluczEtykietatoraKompletacjaWiadomosc = "Podany klucz nie dotyczy tej funkcjonalności";
            }
        }

        public ICommand WeryfikujLicencjeEtykietatorCmd
        {
            get
            {
                return new RelayCommand(
                    delegate { WeryfikujLicencjeEtykietatorCmdExecute(); },
                    delegate { return !string.IsNullOrWhiteSpace(KluczEtykietatoraCmd); });
            }
        }

        /// <summary>
        /// The pre-verification summary goes to KluczEtykietatoraWiadomoscWew, and only the
        /// EtykietatorCmd kind is accepted. The rejection wording here differs from the Etykietator
        /// and Kompletacja variants.
        /// </summary>
        public void WeryfikujLicencjeEtykietatorCmdExecute()
        {
            var licencja = new Licencja(KluczEtykietatoraCmd, _aplikacja);

            KluczEtykietatoraWiadomoscWew = licencja.GetPodsumowanie();
            licencja.WeryfikujLicencje();


            if (licencja.RodzajLicencji == RodzajeLicencji.EtykietatorCmd)
            {
                KluczEtykietatoraCmdWiadomosc = licencja.GetPodsumowanie();
            }
            else
            {
                KluczEtykietatoraCmdWiadomosc = "Podany klucz nie pasuje do funkcjonalności";
            }
        }

        public ICommand WeryfikujLicencjeEtykietatorCmdAuto
        {
            get
            {
                return new RelayCommand(
                    delegate { WeryfikujLicencjeEtykietatorCmdAutoExecute(); },
                    delegate { return !string.IsNullOrWhiteSpace(KluczEtykietatoraCmdAuto); });
            }
        }

        /// <summary>
        /// Follows the Kompletacja pattern: the first summary lands in this key's own message and
        /// is then replaced. Only EtykietatorCmdAuto is accepted.
        /// </summary>
        public void WeryfikujLicencjeEtykietatorCmdAutoExecute()
        {
            var licencja = new Licencja(KluczEtykietatoraCmdAuto, _aplikacja);

            KluczEtykietatoraCmdAutoWiadomosc = licencja.GetPodsumowanie();
            licencja.WeryfikujLicencje();

            if (licencja.RodzajLicencji == RodzajeLicencji.EtykietatorCmdAuto)
            {
                KluczEtykietatoraCmdAutoWiadomosc = licencja.GetPodsumowanie();
            }
            else
            {
                KluczEtykietatoraCmdAutoWiadomosc = "Podany klucz nie pasuje do funkcjonalności";
            }
        }

        public ICommand WeryfikujLicencjeEtykietatorCmdView
        {
            get
            {
                return new RelayCommand(
                    delegate { WeryfikujLicencjeEtykietatorCmdViewExecute(); },
                    delegate { return !string.IsNullOrWhiteSpace(KluczEtykietatoraCmdView); });
            }
        }

        /// <summary>
        /// Follows the Cmd pattern: the first summary goes to KluczEtykietatoraWiadomoscWew. Only
        /// EtykietatorCmdView is accepted.
        /// </summary>
        public void WeryfikujLicencjeEtykietatorCmdViewExecute()
        {
            var licencja = new Licencja(KluczEtykietatoraCmdView, _aplikacja);

            KluczEtykietatoraWiadomoscWew = licencja.GetPodsumowanie();
            licencja.WeryfikujLicencje();

            if (licencja.RodzajLicencji == RodzajeLicencji.EtykietatorCmdView)
            {
                KluczEtykietatoraCmdViewWiadomosc = licencja.GetPodsumowanie();
            }
            else
            {
                KluczEtykietatoraCmdViewWiadomosc = "Podany klucz nie pasuje do funkcjonalności";
            }
        }

        public override bool PrzedZapisem()
        {
            // All five keys are copied back whether or not they were verified, and even if the
            // verify command rejected them.
            ParametryEtykietatora.Instance.KluczLicencyjnyEtykietator = KluczEtykietatora;
            ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorKompletacja = KluczEtykietatoraKompletacja;
            ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorCmd = KluczEtykietatoraCmd;
            ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorCmdView = KluczEtykietatoraCmdView;
            ParametryEtykietatora.Instance.KluczLicencyjnyEtykietatorCmdAuto = KluczEtykietatoraCmdAuto;

            // Saves the singleton through its own settings store, after the keys are assigned so
            // the file holds the new values.
            ParametryEtykietatora.Instance.Ustawienia.DoPliku(ParametryEtykietatora.Instance);
            // Licences are reloaded after saving and before features are refreshed, so the feature
            // list is rebuilt from the keys just written. The method always returns true.
            ParametryEtykietatora.Instance.ZaladujLicencje();
            ParametryEtykietatora.Instance.OdswiezDostepneFunkcjonalnosci();

            return true;
        }
    }
}
