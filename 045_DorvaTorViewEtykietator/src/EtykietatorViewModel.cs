using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Input;
using DevExpress.XtraReports.UI;
using DorvaTor.Model.Etykietator;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.Etykietator.KOMPLETACJA;

namespace DorvaTor.View.Etykietator
{
    /// <summary>
    /// Main screen of the label tool (EtykietatorView): the source's records of a date range with a
    /// ZAZNACZ column, and the scan fields that start the export of one record (by id and number,
    /// or by reference number) or its packing (by reference number).
    /// </summary>
    public class EtykietatorViewModel : INotifyPropertyChanged
    {
        private readonly KonfiguracjaZrodla _konfiguracjaZrodla;
        private readonly IEtykietatorView _modul;
        private readonly EtykietatorCmdView _eksport;
        private readonly KompletacjaZEtykietatora _kompletacja;
        private readonly IMessageBoxService _messageService;

        private DataTable _rekordy;
        private DateTime _dataOd;
        private DateTime _dataDo;
        private string _identyfikatorObiektu;
        private string _numerObiektu;
        private string _numerReferencyjny;
        private string _numerReferencyjnyKompletacja;
        private bool _czyWidocznyPrzyciskUstawien;

        public EtykietatorViewModel(KonfiguracjaZrodla konfiguracjaZrodla, EtykietatorCmdView eksport,
            KompletacjaZEtykietatora kompletacja, IMessageBoxService messageService)
        {
            _konfiguracjaZrodla = konfiguracjaZrodla ?? throw new ArgumentNullException(nameof(konfiguracjaZrodla));
            _eksport = eksport ?? throw new ArgumentNullException(nameof(eksport));
            _kompletacja = kompletacja ?? throw new ArgumentNullException(nameof(kompletacja));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _modul = new ModulEtykietatora(konfiguracjaZrodla, IZrodloEtykietatoraFactory.GetZrodlo(konfiguracjaZrodla));

            DataOd = DateTime.Today;
            DataDo = DateTime.Today;
        }

        /// <summary>
        /// Name of the tick column added to the fetched records.
        /// </summary>
        public string ZAZNACZ => "ZAZNACZ";

        public DataTable Rekordy { get => _rekordy; private set => this.ZmienWartoscJesliRozna(ref _rekordy, value); }
        public DateTime DataOd { get => _dataOd; set => this.ZmienWartoscJesliRozna(ref _dataOd, value); }
        public DateTime DataDo { get => _dataDo; set => this.ZmienWartoscJesliRozna(ref _dataDo, value); }
        public string IdentyfikatorObiektu { get => _identyfikatorObiektu; set => this.ZmienWartoscJesliRozna(ref _identyfikatorObiektu, value); }
        public string NumerObiektu { get => _numerObiektu; set => this.ZmienWartoscJesliRozna(ref _numerObiektu, value); }
        public string NumerReferencyjny { get => _numerReferencyjny; set => this.ZmienWartoscJesliRozna(ref _numerReferencyjny, value); }
        public string NumerReferencyjnyKompletacja { get => _numerReferencyjnyKompletacja; set => this.ZmienWartoscJesliRozna(ref _numerReferencyjnyKompletacja, value); }
        public bool CzyWidocznyPrzyciskUstawien { get => _czyWidocznyPrzyciskUstawien; private set => this.ZmienWartoscJesliRozna(ref _czyWidocznyPrzyciskUstawien, value); }

        public ICommand PobierzRekordy => new RelayCommand(PobierzRekordyExecute, () => true);

        /// <summary>
        /// Reads the records of the date range (and of the id or number when given) with the
        /// source's summary query and adds an unticked ZAZNACZ column.
        /// </summary>
        public void PobierzRekordyExecute()
        {
            try
            {
                var rekordy = _modul.PobierzRekordy(DataOd, DataDo, IdentyfikatorObiektu ?? string.Empty, NumerObiektu ?? string.Empty) ?? new DataTable();
                if (!rekordy.Columns.Contains(ZAZNACZ))
                {
                    rekordy.Columns.Add(ZAZNACZ, typeof(bool)).DefaultValue = false;
                    foreach (DataRow wiersz in rekordy.Rows)
                    {
                        wiersz[ZAZNACZ] = false;
                    }
                }
                Rekordy = rekordy;
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand UruchomDesingeraRaportu => new RelayCommand(UruchomDesingeraRaportuExecute, () => true);

        /// <summary>
        /// Opens the report designer over the records shown.
        /// </summary>
        public void UruchomDesingeraRaportuExecute()
        {
            try
            {
                var raport = new XtraReport { DataSource = Rekordy };
                raport.ShowDesignerDialog();
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand PokazPrzyciskUstawien => new RelayCommand(() => CzyWidocznyPrzyciskUstawien = true, () => true);

        /// <summary>
        /// Exports the record of the scanned id and number; the list form opens only when the
        /// export needs it (errors), so the next scan can follow straight away.
        /// </summary>
        public void UruchomEksprotPoSkanieNumeruExecute()
        {
            Eksportuj(IdentyfikatorObiektu, NumerObiektu);
        }

        public bool CanUruchomEksportPoNumerzeReferencyjnymExecute()
        {
            return !string.IsNullOrWhiteSpace(NumerReferencyjny);
        }

        /// <summary>
        /// Finds the one record of the reference number and exports it.
        /// </summary>
        public void UruchomEksportPoNumerzeReferencyjnymExecute()
        {
            var parametry = ZnajdzPoReferencji(NumerReferencyjny);
            if (parametry != null)
            {
                Eksportuj(parametry.IdObiektu, parametry.NumerObiektu);
            }
        }

        /// <summary>
        /// Packing takes the label tool's packing licence.
        /// </summary>
        public bool CanKompletujPoNumerzeReferencyjnymExecute()
        {
            return !string.IsNullOrWhiteSpace(NumerReferencyjnyKompletacja)
                   && (ParametryEtykietatora.Instance.Licencje?.EtykietatorKompletacja?.CzyAktywna ?? false);
        }

        /// <summary>
        /// Finds the one record of the reference number and opens its packing.
        /// </summary>
        public void KompletujPoNumerzeReferencyjnymExecute()
        {
            var parametry = ZnajdzPoReferencji(NumerReferencyjnyKompletacja);
            if (parametry == null)
            {
                return;
            }
            try
            {
                _kompletacja.Kompletuj(parametry.IdObiektu);
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        private void Eksportuj(string idObiektu, string numerObiektu)
        {
            try
            {
                var parametry = new ParametryWywolania
                {
                    IdObiektu = idObiektu ?? string.Empty,
                    NumerObiektu = numerObiektu ?? string.Empty,
                    DodatkoweObiektyId = new List<string>(),
                    CzyEdycja = false
                };
                var stan = _eksport.Uruchom(parametry, ParametryEtykietatora.Instance.Licencje.Etykietator);
                if (stan != null && stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList && stan.Bledy.Count > 0)
                {
                    _messageService.ShowError(Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine), "Przygotowanie listu");
                }
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        /// <summary>
        /// The source's parameters of the one record of the reference number, or null (with a
        /// message) when there is none or more than one.
        /// </summary>
        private OdczytaneParametrowZeZrodla ZnajdzPoReferencji(string numerReferencyjny)
        {
            try
            {
                var rekordy = _modul.PobierzRekordyPoReferencji(numerReferencyjny);
                if (rekordy == null || rekordy.Rows.Count != 1)
                {
                    _messageService.ShowError($"Nieprawidłowa ilość znalezionych rekordów: {rekordy?.Rows.Count ?? 0} o numerze referencyjnym: {numerReferencyjny}");
                    return null;
                }
                return new OdczytywanieParametrowService().Odczytaj(rekordy.Rows[0], null, null, _konfiguracjaZrodla.GetMapowania()).Parametry;
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
                return null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
