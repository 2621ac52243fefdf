/*
 * View model for a dialog that lists data rows and needs one selected before saving. The
 * constructor copies the given rows into a new table with the same schema for binding. Each
 * property raises change notification only when its value actually changes. PrzedZapisem reports
 * whether a row has been chosen.
 */
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.View.Etykietator.OKNA
{
    public class WyborRekorduViewModel : UstawieniaViewModelBase
    {
        private DataTable _wyswietloneRekordy;
        private DataRowView _wybranyRekord;
        private string _nazwaLayoutu;
        private string _podpowiedz;
        private bool _czyWymaganaZmianaMetody;

        /// <summary>
        /// The first row's table supplies the schema, so the list must not be empty (index 0
        /// throws) and all rows should share that schema. ImportRow copies each row into the new
        /// table, so edits to the bound table leave the source rows untouched.
        /// </summary>
        public WyborRekorduViewModel(DataRow wybrany, List<DataRow> wszysktie, string nazwaLayoutu, string podpowiedz)
        {
            NazwaLayoutu = nazwaLayoutu;
            Podpowiedz = podpowiedz;

            var tableDoBindingu = wszysktie[0].Table.Clone();

            foreach (var wiersz in wszysktie)
            {
                tableDoBindingu.ImportRow(wiersz);
            }

            WyswietloneRekordy = tableDoBindingu;
        }

        public DataTable WyswietloneRekordy
        {
            get => _wyswietloneRekordy;
            set
            {
                // DataTable does not override Equals, so this compares references, and assigning
                // the same table instance raises no notification.
                if (Equals(_wyswietloneRekordy, value))
                {
                    return;
                }

                _wyswietloneRekordy = value;
                OnPropertyChanged(nameof(WyswietloneRekordy));
            }
        }

        public DataRowView WybranyRekord
        {
            get => _wybranyRekord;
            set
            {
                if (Equals(_wybranyRekord, value))
                {
                    return;
                }

                _wybranyRekord = value;
                OnPropertyChanged(nameof(WybranyRekord));
            }
        }

        public string NazwaLayoutu
        {
            get => _nazwaLayoutu;
            set
            {
                // An ordinal string comparison, so a change that differs only in letter case still
                // raises notification.
                if (string.Equals(_nazwaLayoutu, value))
                {
                    return;
                }

                _nazwaLayoutu = value;
                OnPropertyChanged(nameof(NazwaLayoutu));
            }
        }

        public string Podpowiedz
        {
            get => _podpowiedz;
            set
            {
                if (string.Equals(_podpowiedz, value))
                {
                    return;
                }

                _podpowiedz = value;
                OnPropertyChanged(nameof(Podpowiedz));
            }
        }

        public bool CzyWymaganaZmianaMetody
        {
            get => _czyWymaganaZmianaMetody;
            set
            {
                if (_czyWymaganaZmianaMetody == value)
                {
                    return;
                }

                _czyWymaganaZmianaMetody = value;
                OnPropertyChanged(nameof(CzyWymaganaZmianaMetody));
            }
        }

        /// <summary>
        /// Returns false while WybranyRekord is null and true as soon as any row is selected.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (WybranyRekord == null)
            {
                return false;
            }

            return true;
        }
    }
}
