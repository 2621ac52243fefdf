/*
 * Wraps an existing MySQL connection configuration for the settings view and raises a change when
 * it is replaced. PrzedZapisem accepts every state, and Inicjalizacja does nothing, so the wrapped
 * configuration is edited in place.
 */
using DorvaTor.Model.BAZY.MYSQL;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.POLACZENIA
{
    public class KonfiguracjaPolaczeniaMySqlViewModel : UstawieniaViewModelBase
    {
        private KonfiguracjaPolaczeniaMySql _konfiguracja;

        public KonfiguracjaPolaczeniaMySqlViewModel()
        {
            Inicjalizacja();
        }
        public KonfiguracjaPolaczeniaMySqlViewModel(KonfiguracjaPolaczeniaMySql konfiguracja)
        {
            Inicjalizacja();
            Konfiguracja = konfiguracja;
        }

        private void Inicjalizacja()
        {
        }


        public KonfiguracjaPolaczeniaMySql Konfiguracja { get => _konfiguracja;
            set
            {
                if (Equals(_konfiguracja, value))
                    return;
                _konfiguracja = value;
                RaisePropertyChanged(nameof(Konfiguracja));
            }
        }

        /// <summary>
        /// Always allows saving; the edited configuration needs no conversion first.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
