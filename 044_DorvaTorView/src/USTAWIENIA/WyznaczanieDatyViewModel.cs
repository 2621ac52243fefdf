    /*
     * Wraps a WyznaczenieDatyUstawienia object as a settings page that the view edits directly.
     * The constructor gives an unset date a usable default, and PrzedZapisem has nothing to write,
     * since all changes already sit in the object passed in.
     */
    using DorvaTor.ModelSTD.USTAWIENIA;
    using DorvaTor.View.COMMON.BASE;
    using System;

    namespace DorvaTor.View.USTAWIENIA
    {
        public class WyznaczanieDatyViewModel : UstawieniaViewModelBase
        {
            public WyznaczanieDatyViewModel(WyznaczenieDatyUstawienia ustawienia)
            {
                Ustawienia = ustawienia;
                // DateTime.MinValue is what an unset DateTime holds, so a never-chosen date starts
                // at today; this changes the object that was passed in.
                if(Ustawienia.WybranaData == DateTime.MinValue)
                {
                    Ustawienia.WybranaData = DateTime.Today;
                }
            }

            private WyznaczenieDatyUstawienia ustawienia;
            public WyznaczenieDatyUstawienia Ustawienia
            {
                get
                {
                    return ustawienia;
                }

                set
                {
                    if (Equals(ustawienia, value))
                    {
                        return;
                    }

                    ustawienia = value;
                    OnPropertyChanged(() => Ustawienia);
                }
            }

            public override bool PrzedZapisem()
            {
                // Returns true without storing anything, because edits are made directly on the
                // settings object held in Ustawienia.
                return true;
            }
        }
    }
