/*
 * Edits one simple packaging. The constructor replaces a null input with a new Proste packaging
 * and keeps a serialized clone in WyswietloneOpakowanie, so edits stay off the caller's object.
 * PrzedZapisem then writes that clone through IBazaOpakowania, adding or updating it by its
 * IdRekordu, with the user id captured at construction.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.OPAKOWANIA
{
    public class OpakowanieViewModel : UstawieniaViewModelBase
    {
        private IBazaOpakowania _baza;
        private int _idUzytkownika;

        public OpakowanieViewModel(Opakowanie opakowanie, IBazaOpakowania baza, int idUzytkownika)
        {
            _baza = baza;
            _idUzytkownika = idUzytkownika;

            // A null input becomes a blank packaging preset to Proste, so the editor always has an
            // object to bind.
            if (opakowanie == null)
            {
                opakowanie = new Opakowanie()
                {
                    Rodzaj = RodzajOpakowaniaEnum.Proste
                };
            }

            WyswietloneOpakowanie = opakowanie.KlonujSerializujac();

            // The available kinds list holds only Proste. Collective sets are routed by
            // OpakowaniaViewModel to ZbiorOpakowanViewModel instead.
            DostepneRodzaje = new ObservableCollection<RodzajOpakowaniaEnum>()
            {
                RodzajOpakowaniaEnum.Proste
            };
        }

        private Opakowanie _wyswietloneOpakowanie;
        public Opakowanie WyswietloneOpakowanie
        {
            get { return _wyswietloneOpakowanie; }
            set
            {
                if (Equals(_wyswietloneOpakowanie, value)) return;
                _wyswietloneOpakowanie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => WyswietloneOpakowanie)));
            }
        }

        private ObservableCollection<RodzajOpakowaniaEnum> _dostepneRodzaje;
        public ObservableCollection<RodzajOpakowaniaEnum> DostepneRodzaje
        {
            get { return _dostepneRodzaje; }
            set
            {
                if (Equals(_dostepneRodzaje, value)) return;
                _dostepneRodzaje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => DostepneRodzaje)));
            }
        }

        public override bool PrzedZapisem()
        {
            // An IdRekordu of 0 goes to DodajOpakowanie and any other value to EdytujOpakowanie.
            // True is returned either way, and any exception from the database call propagates.
            if (WyswietloneOpakowanie.IdRekordu == 0)
            {
                _baza.DodajOpakowanie(WyswietloneOpakowanie, _idUzytkownika);
            }
            else
            {
                _baza.EdytujOpakowanie(WyswietloneOpakowanie, _idUzytkownika);
            }

            return true;
        }
    }

}
