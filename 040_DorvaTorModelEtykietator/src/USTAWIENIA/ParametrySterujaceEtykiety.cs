/*
 * Holds three label-handling settings: ZapisEtykietyWBazie, ZapisKomunikatuWBazie and
 * IdWzorcaEtykietyZastepczejWApi. Each carries DisplayName and Description attributes that
 * components reading System.ComponentModel metadata can show. Each setter returns early on an
 * unchanged value; otherwise it stores the value and raises PropertyChanged with an argument
 * object from ArgumentyZmian. It does not implement IUstawienieZapisywalneDoPliku, so it reports
 * no file name of its own.
 */
using DorvaTor.Model.USTAWIENIA;
using System;
using DorvaTor.Model.Etykietator.KONSTRUKCJA;

namespace DorvaTor.Model.Etykietator.USTAWIENIA
{
    [Serializable]
    public class ParametrySterujaceEtykiety : System.ComponentModel.INotifyPropertyChanged
    {
        bool _ZapisEtykietyWBazie;
        bool _ZapisKomunikatuWBazie;
        string _IdWzorcaEtykietyZastepczejWApi;

        /// <summary>
        /// Kept out of binary serialization, so a deserialized copy of this object starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Wysłanie powiadomienia o zmianie wartości właściwości
        /// </summary>
        /// <param name="eventArgs">Argumenty zdarzenia</param>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        =>
            PropertyChanged?.Invoke(this, eventArgs);

        /// <summary>
        /// Leaves both flags false and the template id null until they are set.
        /// </summary>
        public ParametrySterujaceEtykiety()
        {
        }

        

        [System.ComponentModel.DisplayName("Zapis etykiety w bazie")]
        [System.ComponentModel.Description("Pobrana od kuriera etykieta zostanie zapisana w bazie programu")]
        public bool ZapisEtykietyWBazie
        {
            get { return _ZapisEtykietyWBazie; }
            set
            {
                if (_ZapisEtykietyWBazie == value)
                    return;

                _ZapisEtykietyWBazie = value;
                NotifyPropertyChanged(ArgumentyZmian.ZapisEtykietyWBazie);
            }
        }

        [System.ComponentModel.DisplayName("Zapisz komunikat w bazie")]
        [System.ComponentModel.Description("Komunikaty wymieniane z API kuriera będą zapisywane w bazie programu")]
        public bool ZapisKomunikatuWBazie
        {
            get { return _ZapisKomunikatuWBazie; }
            set
            {
                if (_ZapisKomunikatuWBazie == value)
                    return;

                _ZapisKomunikatuWBazie = value;
                NotifyPropertyChanged(ArgumentyZmian.ZapisKomunikatuWBazie);
            }
        }

        [System.ComponentModel.DisplayName("API - id wzorca wydruku dla etykiety zastępczej")]
        [System.ComponentModel.Description("Podany wzorzec będzie używany do przygotowania etykiety zastępczej poprzez API")]
        public string IdWzorcaEtykietyZastepczejWApi
        {
            get { return _IdWzorcaEtykietyZastepczejWApi; }
            set
            {
                // Ordinal comparison treats values differing only in case as a change; null equals
                // null, but null and an empty string differ, so setting "" over null notifies.
                if (string.Equals(_IdWzorcaEtykietyZastepczejWApi, value, System.StringComparison.Ordinal))
                    return;

                _IdWzorcaEtykietyZastepczejWApi = value;
                NotifyPropertyChanged(ArgumentyZmian.IdWzorcaEtykietyZastepczejWApi);
            }
        }
    }

}
