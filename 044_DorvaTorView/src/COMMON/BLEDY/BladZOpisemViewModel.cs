/*
 * View model for an error dialog built from a KomunikatZOpisemException. The constructor copies
 * the friendly message, help link, additional information, inner-exception details and help steps
 * into bindable properties. It also sets an availability flag for each part that is present.
 * Setters raise PropertyChanged only when the value really changes. The text-bearing setters also
 * raise it for ZapiszDoSchowka, so bindings fetch that command again. ZapiszDoSchowka merges every
 * part into one text for the clipboard, and ZamknijOkno closes the windows bound to this instance.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.COMMON.BLEDY
{
    public class BladZOpisemViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Only the step collection is created here; all flags stay false and all texts stay null.
        /// </summary>
        public BladZOpisemViewModel()
        {
            KrokiDoWykonania = new ObservableCollection<string>();
        }

        /// <summary>
        /// komunikat and its KrokiPomocy must be non-null, because Any() throws on a null sequence.
        /// </summary>
        public BladZOpisemViewModel(KomunikatZOpisemException komunikat)
        {
            var odczytywaniewyjatkuservice = new OdczytywanieWyjatkuService();
            LinkDoPomocy = komunikat.HelpLink;

            // The flag needs a non-blank link. A whitespace-only link is still stored and appears
            // in the clipboard text.
            if (!string.IsNullOrWhiteSpace(LinkDoPomocy))
            {
                CzyDostepnyLinkPomocy = true;
            }

            PrzyjaznyKomunikat = komunikat.Message;

            // Blank additional information is not stored, so DodatkoweInformacje stays null and
            // its section stays hidden.
            if (!string.IsNullOrWhiteSpace(komunikat.InformacjeDodatkowe))
            {
                CzyDostepneDodatkoweInformacje = true;
                DodatkoweInformacje = komunikat.InformacjeDodatkowe;
            }

            // Full details come only from the inner exception. Without one, PelnyKomunikat stays
            // null and the details flag stays false.
            if (komunikat.InnerException != null)
            {
                PelnyKomunikat = odczytywaniewyjatkuservice.GetInformacje(komunikat.InnerException);
                CzyDostepneSzczegoly = true;
            }

            // The collection is created empty first, so it is never null even when there are no
            // help steps.
            KrokiDoWykonania = new ObservableCollection<string>();
            if (komunikat.KrokiPomocy.Any())
            {
                CzyProponowaneRozwiazanieDostepne = true;
                KrokiDoWykonania = komunikat.KrokiPomocy.ToObservableCollection();
                // The same steps are also joined into one string by Laczenie.ZlaczStringi, with
                // Environment.NewLine as the separator.
                ProponowaneRozwiazenie = Laczenie.ZlaczStringi(KrokiDoWykonania.ToList(), Environment.NewLine);
            }
        }

        private bool czyProponowaneRozwiazanieDostepne;

        /// <summary>
        /// Every setter below returns early on an equal value, so no notification fires for
        /// repeated assignments.
        /// </summary>
        public bool CzyProponowaneRozwiazanieDostepne
        {
            get => czyProponowaneRozwiazanieDostepne;
            set
            {
                if (czyProponowaneRozwiazanieDostepne == value)
                {
                    return;
                }

                czyProponowaneRozwiazanieDostepne = value;
                RaisePropertyChanged(nameof(CzyProponowaneRozwiazanieDostepne));
            }
        }

        private ObservableCollection<string> krokiDoWykonania;

        public ObservableCollection<string> KrokiDoWykonania
        {
            get => krokiDoWykonania;
            set
            {
                // ObservableCollection keeps object reference equality here. Assigning a different
                // collection with the same items still counts as a change.
                if (Equals(krokiDoWykonania, value))
                {
                    return;
                }

                krokiDoWykonania = value;
                // ZapiszDoSchowka is notified too, so bindings read a fresh command that reflects
                // the new content.
                RaisePropertyChanged(nameof(ZapiszDoSchowka));
                RaisePropertyChanged(nameof(KrokiDoWykonania));
            }
        }


        private string proponowaneRozwiazenie;

        public string ProponowaneRozwiazenie
        {
            get => proponowaneRozwiazenie;
            set
            {
                // string.Equals compares ordinally and treats two nulls as equal.
                if (string.Equals(proponowaneRozwiazenie, value))
                {
                    return;
                }

                proponowaneRozwiazenie = value;
                RaisePropertyChanged(nameof(ProponowaneRozwiazenie));
            }
        }

        private bool czyDostepnyLinkPomocy;

        public bool CzyDostepnyLinkPomocy
        {
            get => czyDostepnyLinkPomocy;
            set
            {
                if (czyDostepnyLinkPomocy == value)
                {
                    return;
                }

                czyDostepnyLinkPomocy = value;
                RaisePropertyChanged(nameof(CzyDostepnyLinkPomocy));
            }
        }


        private string linkDoPomocy;

        public string LinkDoPomocy
        {
            get => linkDoPomocy;
            set
            {
                if (string.Equals(linkDoPomocy, value))
                {
                    return;
                }

                linkDoPomocy = value;
                RaisePropertyChanged(nameof(ZapiszDoSchowka));
                RaisePropertyChanged(nameof(LinkDoPomocy));
            }
        }

        private string przyjaznyKomunikat;

        public string PrzyjaznyKomunikat
        {
            get => przyjaznyKomunikat;
            set
            {
                if (string.Equals(przyjaznyKomunikat, value))
                {
                    return;
                }

                przyjaznyKomunikat = value;
                RaisePropertyChanged(nameof(ZapiszDoSchowka));
                RaisePropertyChanged(nameof(PrzyjaznyKomunikat));
            }
        }

        private bool czyDostepneSzczegoly;

        public bool CzyDostepneSzczegoly
        {
            get => czyDostepneSzczegoly;
            set
            {
                if (czyDostepneSzczegoly == value)
                {
                    return;
                }

                czyDostepneSzczegoly = value;
                RaisePropertyChanged(nameof(CzyDostepneSzczegoly));
            }
        }

        private string dodatkoweInformacje;

        public string DodatkoweInformacje
        {
            get => dodatkoweInformacje;
            set
            {
                if (string.Equals(dodatkoweInformacje, value))
                {
                    return;
                }

                dodatkoweInformacje = value;
                RaisePropertyChanged(nameof(ZapiszDoSchowka));
                RaisePropertyChanged(nameof(DodatkoweInformacje));
            }
        }


        private bool czyDostepneDodatkoweInformacje;

        public bool CzyDostepneDodatkoweInformacje
        {
            get => czyDostepneDodatkoweInformacje;
            set
            {
                if (czyDostepneDodatkoweInformacje == value) return;
                czyDostepneDodatkoweInformacje = value;
                RaisePropertyChanged(nameof(CzyDostepneDodatkoweInformacje));
            }
        }


        private string pelnyKomunikat;

        public string PelnyKomunikat
        {
            get => pelnyKomunikat;
            set
            {
                if (string.Equals(pelnyKomunikat, value))
                {
                    return;
                }

                pelnyKomunikat = value;
                RaisePropertyChanged(nameof(ZapiszDoSchowka));
                RaisePropertyChanged(nameof(PelnyKomunikat));
            }
        }

        /// <summary>
        /// A new command is built on each read, and it can always execute.
        /// </summary>
        public ICommand ZapiszDoSchowka => new RelayCommand(ZapiszDoSchowkaExecute, CanZapiszDoSchowkaExecute);

        private bool CanZapiszDoSchowkaExecute() => true;

        /// <summary>
        /// Order of the text: message, help link line, steps header, joined steps,
        /// additional-information header, additional information, separator, full details. A null
        /// part still yields its line: AppendLine(null) adds only a newline, and a null link leaves
        /// just the label.
        /// </summary>
        private void ZapiszDoSchowkaExecute()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(PrzyjaznyKomunikat);
            stringBuilder.AppendLine("Link do pomocy: " + LinkDoPomocy);
            stringBuilder.AppendLine("Następne kroki:");
            stringBuilder.AppendLine(Laczenie.ZlaczStringi(KrokiDoWykonania.ToList(), Environment.NewLine));
            stringBuilder.AppendLine("Informacje dodatkowe:");
            stringBuilder.AppendLine(DodatkoweInformacje);
            stringBuilder.AppendLine("---------------------------");
            stringBuilder.AppendLine(PelnyKomunikat);
            Schowek.Zapisz(stringBuilder.ToString());
        }

        public ICommand ZamknijOkno => new RelayCommand(ZamknijOknoExecute, CanZamknijOknoExecute);

        private bool CanZamknijOknoExecute() => true;

        /// <summary>
        /// Every application window whose DataContext is this instance is closed, so more than one
        /// window can close.
        /// </summary>
        private void ZamknijOknoExecute()
        {
            var oknozalogowania = Application.Current.Windows;
            foreach (var ok in oknozalogowania)
            {
                if (((Window) ok).DataContext == this)
                {
                    ((Window) ok).Close();
                }
            }
        }


        #region INotifyPropertyChanged impl

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers with a prebuilt event-args object use this; the private overload below wraps a
        /// property name.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        private void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
