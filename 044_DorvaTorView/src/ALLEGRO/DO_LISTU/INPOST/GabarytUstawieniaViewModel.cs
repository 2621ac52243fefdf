/*
 * Dialog model for editing a single GabarytUstawienia. It works on a copy made in the constructor
 * and offers the parcel locker package types as choices. PrzedZapisem performs no checks and
 * always returns true, so a save is never blocked here.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using static DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    public class GabarytUstawieniaViewModel : UstawieniaViewModelBase
    {
        GabarytUstawienia _ustawienia;
        public GabarytUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        ObservableCollection <TypPaczkiPaczkomat> _dostepneGabaryty;
        public ObservableCollection<TypPaczkiPaczkomat> DostepneGabaryty
        {
            get { return _dostepneGabaryty; }
            set
            {
                if (Equals(_dostepneGabaryty, value)) return;
                _dostepneGabaryty = value;
                OnPropertyChanged(nameof(DostepneGabaryty));
            }
        }

        public GabarytUstawieniaViewModel(GabarytUstawienia ustawienia)
        {
            // A null argument becomes a new default object, so the dialog always has something to
            // edit.
            if (ustawienia == null)
                ustawienia = new GabarytUstawienia();
            // The object returned by Serializacja.KlonujSerializujac is edited instead of the
            // argument. Callers take Ustawienia back only when CzyZapisany is set.
            Ustawienia = Serializacja.KlonujSerializujac(ustawienia);

            DostepneGabaryty = GetObservableCollection<TypPaczkiPaczkomat>();
        }

        /// <summary>
        /// No validation is done here, so saving always proceeds.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
