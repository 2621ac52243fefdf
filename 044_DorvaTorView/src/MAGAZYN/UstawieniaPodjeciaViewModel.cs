/*
 * View model for editing UstawieniaPodjecia settings of the current profile under one
 * RodzajUstawienia key. The constructor loads the settings object from IBazaUstawien. PrzedZapisem
 * serializes that object to an XML string and writes it back under the same key.
 */
using System;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.PODJECIE;

namespace DorvaTor.View.MAGAZYN
{
    public class UstawieniaPodjeciaViewModel : UstawieniaViewModelBase
    {
        IBazaUstawien  _bazaUstawien;
        readonly RodzajUstawienia _rodzajUstawienia;
        
        public UstawieniaPodjeciaViewModel(IBazaUstawien bazaUstawien, RodzajUstawienia rodzajUstawienia)
        {
            _bazaUstawien = bazaUstawien;
            _rodzajUstawienia = rodzajUstawienia;
            // The kind passed in is used both to load here and to store in PrzedZapisem, so the
            // settings are always saved to the slot they were read from.
            this.Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPodjecia>(rodzajUstawienia);
        }

        UstawieniaPodjecia _ustawienia;
        public UstawieniaPodjecia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Skips the change notification when the same object is assigned again.
                if (object.Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }


        public override bool PrzedZapisem()
        {
            // The whole object is serialized on each save, so every property is written, even ones
            // that were not edited. The method then returns true.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(_rodzajUstawienia, SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }

    }
}
