/*
 * Edits an Oracle connection configuration whose Haslo is stored through Szyfrowanie. The
 * constructor puts the result of Szyfrowanie.Odszyfruj into OdszyfrowaneHaslo for binding.
 * PrzedZapisem writes it back through Szyfrowanie.Szyfruj, so it must run before the configuration
 * is persisted.
 */
using DorvaTor.Model.BAZY.ORACLE;
using DorvaTor.Utils;
using DorvaTor.Model.UTILS;
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.View.POLACZENIA
{
    public class KonfiguracjaPolaczeniaOracleViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Kept apart from Konfiguracja.Haslo; edits here reach the configuration only in
        /// PrzedZapisem.
        /// </summary>
        private string                     _odszyfrowaneHaslo;
        private KonfiguracjaPolaczeniaOracle _konfiguracja;

        public KonfiguracjaPolaczeniaOracleViewModel()
        {
            Inicjalizacja();  
        }
        public KonfiguracjaPolaczeniaOracleViewModel(KonfiguracjaPolaczeniaOracle konfiguracja)
        {
            Inicjalizacja();

            Konfiguracja = konfiguracja;
            OdszyfrowaneHaslo = Szyfrowanie.Odszyfruj(Konfiguracja.Haslo);
            
        }

        private void Inicjalizacja()
        {
        }

        public string OdszyfrowaneHaslo
        {
            get => _odszyfrowaneHaslo;
            set
            {
                // Ordinal comparison is case-sensitive, so a change that differs only in letter
                // case is still stored and announced.
                if (string.Equals(_odszyfrowaneHaslo, value, StringComparison.Ordinal))
                    return;
                _odszyfrowaneHaslo = value;
                RaisePropertyChanged(nameof(OdszyfrowaneHaslo));
            }
        }

        public KonfiguracjaPolaczeniaOracle Konfiguracja
        {
            get => _konfiguracja;
            set
            {
                if (Equals(_konfiguracja, value))
                    return;
                _konfiguracja = value;
                RaisePropertyChanged(nameof(Konfiguracja));
            }
        }

        public override bool PrzedZapisem()
        {
            // Needs Konfiguracja to be set; it overwrites Haslo with the converted current value
            // every time, even when nothing changed.
            Konfiguracja.Haslo = Szyfrowanie.Szyfruj(OdszyfrowaneHaslo);

            return true;
        }
    }
}
