/*
 * Holds the packagings offered for picking and the one chosen. PrzedZapisem returns false while
 * nothing is chosen, so its result depends only on whether a choice exists.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Mvvm.Native;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.OPAKOWANIA
{
    public class WyborOpakowaniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The items are copied into a new ObservableCollection, so later changes to the caller's
        /// list are not seen. A null list makes this constructor throw ArgumentNullException.
        /// </summary>
        public WyborOpakowaniaViewModel(List<Opakowanie> dostepneOpakowania)
        {
            DostepneOpakowania = new ObservableCollection<Opakowanie>(dostepneOpakowania);
        }

        private ObservableCollection<Opakowanie> _dostepneOpakowania;
        public ObservableCollection<Opakowanie> DostepneOpakowania
        {
            get { return _dostepneOpakowania; }
            set
            {
                if (Equals(_dostepneOpakowania, value)) return;
                _dostepneOpakowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => DostepneOpakowania)));
            }
        }

        private Opakowanie _wybraneOpakowanie;
        public Opakowanie WybraneOpakowanie
        {
            get { return _wybraneOpakowanie; }
            set
            {
                if (Equals(_wybraneOpakowanie, value)) return;
                _wybraneOpakowanie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => WybraneOpakowanie)));
            }
        }


        public override bool PrzedZapisem()
        {
            // The view's ItemsSource handler preselects the first item, so this is null only for
            // an empty list or after the selection is cleared.
            if (WybraneOpakowanie == null)
            {
                return false;
            }

            return true;
        }
    }
}
