/*
 * Edits settings for joining additional-table records, stored per current profile in the settings
 * base rather than in a file. Two commands open the inherited column picker. Joined columns may
 * come from every available column, and summed columns come only from numeric ones. Each command
 * assigns the picker's result back onto the settings. PrzedZapisem serialises the settings to an
 * XML string and stores them under the current profile without any validation.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Input;
    using COMMON;
    using Model.Etykietator.POBIERANIE;
    using Model.INTERFEJSY;
    using ModelSTD.USTAWIENIA.INTERFEJSY;
    using ModelSTD.UTILS;

    public class UstawieniaLaczeniaTabelDodatkowychViewModel : UstawieniaEtykietatoraViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        private List<DataColumn> _dostepneKolumny;
        private UstawieniaLaczeniaTabelDodatkowych _ustawienia;

        /// <summary>
        /// The available-column list is kept by reference and reused every time a picker opens.
        /// </summary>
        public UstawieniaLaczeniaTabelDodatkowychViewModel(List<DataColumn> dostepneKolumny, IBazaUstawien bazaUstawien, IMessageBoxService messageService, IWindowService windowService) 
            : base(windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            _dostepneKolumny = dostepneKolumny;
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaLaczeniaTabelDodatkowych>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.EtykietatorLaczenieRekordowDodatkowych);
        }

        public UstawieniaLaczeniaTabelDodatkowych Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(nameof(UstawieniaListyLaczonych));
                OnPropertyChanged(nameof(UstawieniaListySumowanych));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ICommand UstawieniaListyLaczonych => new RelayCommand(() => 
            {
                // If the picker is cancelled, this assigns the unchanged list back, so the
                // settings stay the same.
                Ustawienia.KolumnyLaczone = KonfigurjListeKolumn(_dostepneKolumny, Ustawienia.KolumnyLaczone);
            },
            () => true);

        public ICommand UstawieniaListySumowanych => new RelayCommand(UstawieniaListySumowanychExecute,
            () => true);

        public void UstawieniaListySumowanychExecute()
        {
            // Only decimal, double, float, short, int and long columns are offered for summing.
            // For example, string, DateTime and byte columns are all left out.
            var dostepneKolumnySumowania = _dostepneKolumny.Where(x => x.DataType == typeof(decimal) || x.DataType == typeof(double) || x.DataType == typeof(float) || x.DataType == typeof(short) || x.DataType == typeof(int) || x.DataType == typeof(long)).ToList();
            Ustawienia.KolumnySumowane = KonfigurjListeKolumn(dostepneKolumnySumowania, Ustawienia.KolumnySumowane);
        }

        public override bool PrzedZapisem()
        {
            // Always returns true, so saving this settings page never blocks the whole save.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.EtykietatorLaczenieRekordowDodatkowych, SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
