/*
 * Holds a set of defaults as a serializable object whose properties tell listeners about changes
 * through PropertyChanged, and reports a file name through GetNazwaPliku. The constructor puts an
 * empty list, dictionary value, Wymiary or string into every reference-typed property, while the
 * two enums and the decimal keep their default values. Every setter follows one pattern: compare
 * with the stored value, return without notifying when they match, otherwise store and then notify
 * through OnPropertyChanged. No setter validates its input, so null or any number is stored as
 * given.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.WFMAG.DO_RABEN
{
    /// <summary>
    /// Serializable lets formatters that honor it write the private backing fields; the event's
    /// delegate field is excluded below, so subscribers such as bound views are not pulled into the
    /// serialized graph.
    /// </summary>
    [System.Serializable]
    public class WfMagDoRabenUstawienia : IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Public static and not readonly, so all instances share it and any code may reassign it;
        /// GetNazwaPliku returns whatever it holds at the moment of the call.
        /// </summary>
        public static string NAZWA_PLIKU = "wfmag_raben_ustawienia.xml";

        /// <summary>
        /// Several backing fields differ in name from their properties: _IncotermKod backs
        /// KodIncoterm, _WymiaryJednostki backs Wymiary, _InstrukcjaDlaOdbiorcy backs
        /// InstrukcjaTransportu and _InstrukcjaDlaKierowcyPodjecie backs InstrukcjaPodjecia.
        /// </summary>
        private string _TypOpakowania;

        private DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownikaNazwaOpis _TypTowaru;

        private DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownikaNazwaOpis _IncotermKod;

        private DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS.TypProduktuRaben _typProduktu;

        private DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS.RodzajPrzesylkiRaben _RodzajPrzesylki;

        /// <summary>
        /// List-typed fields hold attribute objects; their setters compare lists by reference, so
        /// only replacing a list, not editing its items, raises PropertyChanged.
        /// </summary>
        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _Waga;

        private DorvaTor.ModelSTD.COMMON.Wymiary _WymiaryJednostki;

        /// <summary>
        /// The constructor leaves this at 0 and the two enum fields at their zero value.
        /// </summary>
        private decimal _IloscMiejscPaletowych;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _OpisTowaru;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _ReferencjaPrzesylki;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _NumerFaktury;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _NumerWz;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _NumerZamowieniaOdbiorcy;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _InstrukcjaDlaOdbiorcy;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _InstrukcjaDlaKierowcyPodjecie;

        private System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _RodzajZabezpieczenia;

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field that backs the event, since
        /// the attribute cannot go on the event itself; after deserialization by such a formatter
        /// that field starts null and listeners have to subscribe again.
        /// </summary>
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Assigns through the setters, so each line reaches OnPropertyChanged, but no handler can
        /// be attached yet and no event is raised. The empty instances let callers add to lists
        /// without null checks; TypTowaru and KodIncoterm get two separate objects.
        /// </summary>
        public WfMagDoRabenUstawienia()
        {
            ReferencjaPrzesylki = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            NumerFaktury = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            NumerWz = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            NumerZamowieniaOdbiorcy = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            InstrukcjaTransportu = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            InstrukcjaPodjecia = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            RodzajZabezpieczenia = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            TypTowaru = new DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika();
            TypOpakowania = string.Empty;
            Waga = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Wymiary = new DorvaTor.ModelSTD.COMMON.Wymiary();
            OpisTowaru = new System.Collections.Generic.List<WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            KodIncoterm = new DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika();
        }

        public string TypOpakowania
        {
            get
            {
                return _TypOpakowania;
            }
            set
            {
                // Ordinal comparison is case-sensitive and tells null from empty: with the
                // constructor's empty string stored, setting "EUR" and then "eur" raises twice,
                // and setting null after that raises once more and stores null.
                if (string.Equals(_TypOpakowania, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _TypOpakowania = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(TypOpakowania)));
            }
        }

        public DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownikaNazwaOpis TypTowaru
        {
            get
            {
                return _TypTowaru;
            }
            set
            {
                // object.Equals is true for the same reference or two nulls, false when exactly
                // one side is null, and otherwise uses the stored value's Equals; so setting null
                // notifies once and setting null again does nothing.
                if (object.Equals(_TypTowaru, value))
                {
                    return;
                }

                _TypTowaru = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(TypTowaru)));
            }
        }

        public DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownikaNazwaOpis KodIncoterm
        {
            get
            {
                return _IncotermKod;
            }
            set
            {
                if (object.Equals(_IncotermKod, value))
                {
                    return;
                }

                _IncotermKod = value;
                // nameof yields KodIncoterm, not the field name _IncotermKod; listeners match on
                // the property name, so the event must carry that name.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(KodIncoterm)));
            }
        }

        public DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS.TypProduktuRaben TypProduktu
        {
            get
            {
                return _typProduktu;
            }
            set
            {
                if (_typProduktu == value)
                {
                    return;
                }

                _typProduktu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(TypProduktu)));
            }
        }

        public DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS.RodzajPrzesylkiRaben RodzajPrzesylki
        {
            get
            {
                return _RodzajPrzesylki;
            }
            set
            {
                if (_RodzajPrzesylki == value)
                {
                    return;
                }

                _RodzajPrzesylki = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RodzajPrzesylki)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Waga
        {
            get
            {
                return _Waga;
            }
            set
            {
                // Reference check: Waga.Add(x) on the stored list raises nothing, while assigning
                // a new list holding the same items raises PropertyChanged, so listeners learn
                // nothing about in-place edits.
                if (object.Equals(_Waga, value))
                {
                    return;
                }

                _Waga = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public DorvaTor.ModelSTD.COMMON.Wymiary Wymiary
        {
            get
            {
                return _WymiaryJednostki;
            }
            set
            {
                // Whether two Wymiary count as equal rests on Wymiary's own Equals; without an
                // override this is a reference check like the lists'.
                if (object.Equals(_WymiaryJednostki, value))
                {
                    return;
                }

                _WymiaryJednostki = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Wymiary)));
            }
        }

        public decimal IloscMiejscaPaletowego
        {
            get
            {
                return _IloscMiejscPaletowych;
            }
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so with 1.0 stored,
                // setting 1.00 returns early and the stored value keeps one decimal place, which
                // formatting shows as 1.0 rather than 1.00.
                if (decimal.Equals(_IloscMiejscPaletowych, value))
                {
                    return;
                }

                _IloscMiejscPaletowych = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IloscMiejscaPaletowego)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> OpisTowaru
        {
            get
            {
                return _OpisTowaru;
            }
            set
            {
                if (object.Equals(_OpisTowaru, value))
                {
                    return;
                }

                _OpisTowaru = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(OpisTowaru)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> ReferencjaPrzesylki
        {
            get
            {
                return _ReferencjaPrzesylki;
            }
            set
            {
                if (object.Equals(_ReferencjaPrzesylki, value))
                {
                    return;
                }

                _ReferencjaPrzesylki = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ReferencjaPrzesylki)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> NumerFaktury
        {
            get
            {
                return _NumerFaktury;
            }
            set
            {
                if (object.Equals(_NumerFaktury, value))
                {
                    return;
                }

                _NumerFaktury = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerFaktury)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> NumerWz
        {
            get
            {
                return _NumerWz;
            }
            set
            {
                if (object.Equals(_NumerWz, value))
                {
                    return;
                }

                _NumerWz = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerWz)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> NumerZamowieniaOdbiorcy
        {
            get
            {
                return _NumerZamowieniaOdbiorcy;
            }
            set
            {
                if (object.Equals(_NumerZamowieniaOdbiorcy, value))
                {
                    return;
                }

                _NumerZamowieniaOdbiorcy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerZamowieniaOdbiorcy)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> InstrukcjaTransportu
        {
            get
            {
                return _InstrukcjaDlaOdbiorcy;
            }
            set
            {
                if (object.Equals(_InstrukcjaDlaOdbiorcy, value))
                {
                    return;
                }

                _InstrukcjaDlaOdbiorcy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(InstrukcjaTransportu)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> InstrukcjaPodjecia
        {
            get
            {
                return _InstrukcjaDlaKierowcyPodjecie;
            }
            set
            {
                if (object.Equals(_InstrukcjaDlaKierowcyPodjecie, value))
                {
                    return;
                }

                _InstrukcjaDlaKierowcyPodjecie = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(InstrukcjaPodjecia)));
            }
        }

        public System.Collections.Generic.List<DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> RodzajZabezpieczenia
        {
            get
            {
                return _RodzajZabezpieczenia;
            }
            set
            {
                // As in the other list setters, only a different list reference gets past this
                // check.
                if (object.Equals(_RodzajZabezpieczenia, value))
                {
                    return;
                }

                _RodzajZabezpieczenia = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RodzajZabezpieczenia)));
            }
        }

        /// <summary>
        /// Returns the shared static name, so every instance reports the same file name, and a
        /// change to NAZWA_PLIKU shows up in all of them.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Protected so derived classes can raise changes for their own properties; each setter
        /// here calls it only after storing, so a handler that reads the property sees the new
        /// value.
        /// </summary>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // Handlers run synchronously on the setter's thread; an exception from one stops
                // the remaining handlers and leaves the setter, after the new value has already
                // been stored.
                handler(this, eventArgs);
            }
        }
    }
}
