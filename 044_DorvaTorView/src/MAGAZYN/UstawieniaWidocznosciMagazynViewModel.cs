/*
 * View model that edits a visibility settings object supplied by the caller and writes it to file
 * through IBazaUstawienPlikowych when saving. It refuses to be created without settings to edit.
 */
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.View.MAGAZYN
{
    [Serializable]
    public class UstawieniaWidocznosciMagazynViewModel : UstawieniaViewModelBase
    {
        IBazaUstawienPlikowych _bazaUstawien;
        public UstawieniaWidocznosciMagazynViewModel(IBazaUstawienPlikowych bazaUstawien,UstawieniaWidocznosciMagazynBase ustawienia)
        {
            _bazaUstawien = bazaUstawien;
            // A null argument throws InvalidOperationException, so the constructor never leaves
            // Ustawienia null. Only a later assignment through the setter could make it null.
            if (ustawienia != null)
            {
                this.Ustawienia = ustawienia;
                return;
            }

            throw new InvalidOperationException("Brak ustawień widoczności do edycji");
        }

        UstawieniaWidocznosciMagazynBase _ustawienia;
        public UstawieniaWidocznosciMagazynBase Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public override bool PrzedZapisem()
        {
            // The same instance that the view edited is passed to DoPliku, so the edits made
            // through bindings are what gets written.
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }



    }
}
