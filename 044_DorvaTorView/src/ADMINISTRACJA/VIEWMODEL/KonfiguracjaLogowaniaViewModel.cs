/*
 * Edits the logging configuration kept in a settings file. The constructor loads
 * KonfiguracjaLogowania from the file-backed store under KonfiguracjaLogowania.NAZWA_PLIKU. It
 * also lists every TypLogu value for selection. PrzedZapisem writes the current Ustawienia back
 * through the same store.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.LOGER.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ADMINISTRACJA.VIEWMODEL
{
    public class KonfiguracjaLogowaniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The same store serves both the load in the constructor and the write in PrzedZapisem, so
        /// both use the same file.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        private KonfiguracjaLogowania _ustawienia;
        private ObservableCollection<TypLogu> _dostepneTypy;

        public KonfiguracjaLogowaniaViewModel(IBazaUstawienPlikowych bazaUstawien)
        {
            _bazaUstawienPlikowych = bazaUstawien;
            // The file is read when the view model is built, so later changes on disk are not seen
            // by an open instance.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<KonfiguracjaLogowania>(KonfiguracjaLogowania.NAZWA_PLIKU);

            var typyLogow = Enum.GetValues(typeof (TypLogu)).Cast<TypLogu>();
            DostepneTypy = new ObservableCollection<TypLogu>(typyLogow);
        }

        public KonfiguracjaLogowania Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        public ObservableCollection<TypLogu> DostepneTypy
        {
            get { return _dostepneTypy; }
            set
            {
                if (Equals(_dostepneTypy, value))
                {
                    return;
                }

                _dostepneTypy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneTypy)));
            }
        }

        /// <summary>
        /// The write happens here, before saving goes on, and the result is always true. A failed
        /// write can only surface as an exception from DoPliku.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
