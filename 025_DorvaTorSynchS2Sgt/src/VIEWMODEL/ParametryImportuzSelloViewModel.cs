/*
 * View model for import settings: it holds the settings object and the list of categories to
 * choose from. The constructor fills both, then points the saved category at the matching list
 * entry. Both properties raise change notifications only when the value really changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm.Native;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.Synch.S2Sgt.VIEWMODEL
{
    internal class ParametryImportuzSelloViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<KategoriaSubiektGt> _dostepneKategorie;

        private ParametryImportuzSello _ustawienia;

        public ParametryImportuzSelloViewModel(ParametryImportuzSello ustawienia, List<KategoriaSubiektGt> karegorie)
        {
            Ustawienia = ustawienia;
            // Wraps the given list in an ObservableCollection so the bound view can react to later
            // changes.
            DostepneKategorie = karegorie.ToObservableCollection();
            // Replaces the stored category with the list item of the same Id, so the setting
            // refers to an object the list holds; if no item shares that Id, the setting becomes
            // null.
            if (Ustawienia.TylkoDokumentyWKategoriiKategoria != null)
                Ustawienia.TylkoDokumentyWKategoriiKategoria =
                    DostepneKategorie.FirstOrDefault(x => x.Id == Ustawienia.TylkoDokumentyWKategoriiKategoria.Id);
        }

        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie
        {
            get => _dostepneKategorie;
            set
            {
                // object.Equals skips the notification when the same collection is assigned again.
                if (Equals(_dostepneKategorie, value))
                {
                    return;
                }

                _dostepneKategorie = value;
                OnPropertyChanged();
            }
        }

        public ParametryImportuzSello Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Overrides the base hook without any checks; it always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
