/*
 * Stores a flat set of option switches (bool), text fields (string) and two amounts (decimal) with
 * change notification, for binding and serialization. Every property follows the same pattern. The
 * setter compares the incoming value with its backing field and returns early when they match.
 * Otherwise it stores the value and then raises PropertyChanged with a ready-made argument object
 * from ArgumentyZmian. A raised event therefore always means a real change, and handlers already
 * read the new value. No setter touches any field but its own, so a switch and the string that
 * sits beside it are stored and changed independently.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;

// ReSharper disable InconsistentNaming
namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    /// <summary>
    /// [Serializable] lets the runtime's field-based serializers write out the whole option set;
    /// every backing field below takes part in that, while the event's delegate is excluded further
    /// down.
    /// </summary>
    [Serializable]
    public class UslugiGeis : INotifyPropertyChanged
    {
        /// <summary>
        /// There is no constructor, so backing fields start at their defaults: false for every
        /// switch, 0 for both decimals and null for every string. A fresh instance therefore has
        /// every option off and every text field unset.
        /// </summary>
        private bool _skanPod;

        public bool SkanPod
        {
            get { return _skanPod; }
            set
            {
                // The early return keeps re-assignment silent. Setting SkanPod to true twice
                // raises PropertyChanged once, and a handler that writes the same value back into
                // the property ends the chain instead of recursing through the setter again.
                if (_skanPod == value) return;
                _skanPod = value;
                // The field is assigned before the event fires, so a handler that reads SkanPod
                // inside PropertyChanged sees the new value; raising first would hand handlers the
                // old one.
                OnPropertyChanged(ArgumentyZmian.SkanPod);
            }
        }

        private string _skanPodEmail;

        public string SkanPodEmail
        {
            get { return _skanPodEmail; }
            set
            {
                // The static string.Equals compares ordinally and accepts nulls. Null to null is
                // no change. Null to an empty string is a change and raises the event, and "ABC"
                // versus "abc" also counts as different because the comparison is case-sensitive.
                if (string.Equals(_skanPodEmail, value)) return;
                _skanPodEmail = value;
                OnPropertyChanged(ArgumentyZmian.SkanPodEmail);
            }
        }


        private bool _potwierdzenieDostawy;

        /// <summary>
        /// PotwierdzenieDostawy and PotwierdzenieDostawyTelEmail do not constrain each other.
        /// Clearing the switch leaves the string as it was, so code that reads the string has to
        /// check the switch itself.
        /// </summary>
        public bool PotwierdzenieDostawy
        {
            get { return _potwierdzenieDostawy; }
            set
            {
                if (_potwierdzenieDostawy == value) return;
                _potwierdzenieDostawy = value;
                OnPropertyChanged(ArgumentyZmian.PotwierdzenieDostawy);
            }
        }

        private string _potwierdzenieDostawyTelEmail;

        /// <summary>
        /// No trimming or format check is applied: " 123" and "123" are different values, and each
        /// is stored exactly as given.
        /// </summary>
        public string PotwierdzenieDostawyTelEmail
        {
            get { return _potwierdzenieDostawyTelEmail; }
            set
            {
                if (string.Equals(_potwierdzenieDostawyTelEmail, value)) return;
                _potwierdzenieDostawyTelEmail = value;
                OnPropertyChanged(ArgumentyZmian.PotwierdzenieDostawyTelEmail);
            }
        }


        private bool _awizacjaUszkodzenia;

        public bool AwizacjaUszkodzenia
        {
            get { return _awizacjaUszkodzenia; }
            set
            {
                if (_awizacjaUszkodzenia == value) return;
                _awizacjaUszkodzenia = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaUszkodzenia);
            }
        }

        private string _awizacjaUszkodzeniaTelEmail;

        /// <summary>
        /// Like every string here, this one may stay null while AwizacjaUszkodzenia is true;
        /// nothing in this class requires one to be set when the other is.
        /// </summary>
        public string AwizacjaUszkodzeniaTelEmail
        {
            get { return _awizacjaUszkodzeniaTelEmail; }
            set
            {
                if (string.Equals(_awizacjaUszkodzeniaTelEmail, value)) return;
                _awizacjaUszkodzeniaTelEmail = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaUszkodzeniaTelEmail);
            }
        }


        private bool _awizacjaOpoznienia;

        public bool AwizacjaOpoznienia
        {
            get { return _awizacjaOpoznienia; }
            set
            {
                if (_awizacjaOpoznienia == value) return;
                _awizacjaOpoznienia = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaOpoznienia);
            }
        }

        private string _awizacjaOpoznieniaTelEmail;

        public string AwizacjaOpoznieniaTelEmail
        {
            get { return _awizacjaOpoznieniaTelEmail; }
            set
            {
                if (string.Equals(_awizacjaOpoznieniaTelEmail, value)) return;
                _awizacjaOpoznieniaTelEmail = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaOpoznieniaTelEmail);
            }
        }


        private bool _adresPrywatnyB2C;

        /// <summary>
        /// AdresPrywatnyB2CTel is stored the same way as the TelEmail strings, with no check of its
        /// contents and no link to this switch.
        /// </summary>
        public bool AdresPrywatnyB2C
        {
            get { return _adresPrywatnyB2C; }
            set
            {
                if (_adresPrywatnyB2C == value) return;
                _adresPrywatnyB2C = value;
                OnPropertyChanged(ArgumentyZmian.AdresPrywatnyB2C);
            }
        }

        private string _adresPrywatnyB2CTel;

        public string AdresPrywatnyB2CTel
        {
            get { return _adresPrywatnyB2CTel; }
            set
            {
                if (string.Equals(_adresPrywatnyB2CTel, value)) return;
                _adresPrywatnyB2CTel = value;
                OnPropertyChanged(ArgumentyZmian.AdresPrywatnyB2CTel);
            }
        }


        private decimal _kwotaPobrania;

        public decimal KwotaPobrania
        {
            get { return _kwotaPobrania; }
            set
            {
                // Decimal == compares numeric value, not scale. Assigning 10.00m when the field
                // holds 10.0m is treated as no change: the early return keeps 10.0m in the field
                // and raises nothing. Zero and negative amounts are accepted as given.
                if (_kwotaPobrania == value) return;
                _kwotaPobrania = value;
                OnPropertyChanged(ArgumentyZmian.KwotaPobrania);
            }
        }

        private string _walutaPobrania;

        /// <summary>
        /// WalutaPobrania is a separate string, not tied to KwotaPobrania. Setting the amount
        /// neither resets nor checks it, and a casing difference such as "eur" versus "EUR" counts
        /// as a change under the ordinal comparison.
        /// </summary>
        public string WalutaPobrania
        {
            get { return _walutaPobrania; }
            set
            {
                if (string.Equals(_walutaPobrania, value)) return;
                _walutaPobrania = value;
                OnPropertyChanged(ArgumentyZmian.WalutaPobrania);
            }
        }

        private string _kodIdentyfikacyjnyPlatnosci;

        /// <summary>
        /// KodIdentyfikacyjnyPlatnosci, NumerRachunkuBankowego and NumerBic are kept as raw
        /// strings. No length, checksum or whitespace handling happens here, so any such rule has
        /// to be applied where these values are entered or read.
        /// </summary>
        public string KodIdentyfikacyjnyPlatnosci
        {
            get { return _kodIdentyfikacyjnyPlatnosci; }
            set
            {
                if (string.Equals(_kodIdentyfikacyjnyPlatnosci, value)) return;
                _kodIdentyfikacyjnyPlatnosci = value;
                OnPropertyChanged(ArgumentyZmian.KodIdentyfikacyjnyPlatnosci);
            }
        }

        private string _numerRachunkuBankowego;

        public string NumerRachunkuBankowego
        {
            get { return _numerRachunkuBankowego; }
            set
            {
                if (string.Equals(_numerRachunkuBankowego, value)) return;
                _numerRachunkuBankowego = value;
                OnPropertyChanged(ArgumentyZmian.NumerRachunkuBankowego);
            }
        }

        private string _numerBic;

        public string NumerBic
        {
            get { return _numerBic; }
            set
            {
                if (string.Equals(_numerBic, value)) return;
                _numerBic = value;
                OnPropertyChanged(ArgumentyZmian.NumerBic);
            }
        }


        private bool _pobranieExpres;

        public bool PobranieExpres
        {
            get { return _pobranieExpres; }
            set
            {
                if (_pobranieExpres == value) return;
                _pobranieExpres = value;
                OnPropertyChanged(ArgumentyZmian.PobranieExpres);
            }
        }


        private decimal _kwotaUbezpieczenia;

        public decimal KwotaUbezpieczenia
        {
            get { return _kwotaUbezpieczenia; }
            set
            {
                // KwotaUbezpieczenia follows the same decimal rule as KwotaPobrania. With 250m
                // stored, assigning 250.00m compares equal, so the assignment is ignored and no
                // event fires.
                if (_kwotaUbezpieczenia == value) return;
                _kwotaUbezpieczenia = value;
                OnPropertyChanged(ArgumentyZmian.KwotaUbezpieczenia);
            }
        }

        private string _walutaUbezpieczenia;

        public string WalutaUbezpieczenia
        {
            get { return _walutaUbezpieczenia; }
            set
            {
                if (string.Equals(_walutaUbezpieczenia, value)) return;
                _walutaUbezpieczenia = value;
                OnPropertyChanged(ArgumentyZmian.WalutaUbezpieczenia);
            }
        }


        private bool _awizacjaTelefonicznaDostawy;

        /// <summary>
        /// AwizacjaTelefonicznaDostawy and AwizacjaSmsDostawy each keep their own number string.
        /// Setting one pair copies nothing into the other, and both switches can be true at once.
        /// </summary>
        public bool AwizacjaTelefonicznaDostawy
        {
            get { return _awizacjaTelefonicznaDostawy; }
            set
            {
                if (_awizacjaTelefonicznaDostawy == value) return;
                _awizacjaTelefonicznaDostawy = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaTelefonicznaDostawy);
            }
        }

        private string _awizacjaTelefonicznaDostawyTel;

        public string AwizacjaTelefonicznaDostawyTel
        {
            get { return _awizacjaTelefonicznaDostawyTel; }
            set
            {
                if (string.Equals(_awizacjaTelefonicznaDostawyTel, value)) return;
                _awizacjaTelefonicznaDostawyTel = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaTelefonicznaDostawyTel);
            }
        }

        private bool _awizacjaSmsDostawy;

        public bool AwizacjaSmsDostawy
        {
            get { return _awizacjaSmsDostawy; }
            set
            {
                if (_awizacjaSmsDostawy == value) return;
                _awizacjaSmsDostawy = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaSmsDostawy);
            }
        }

        private string _awizacjaSmsDostawyTel;

        public string AwizacjaSmsDostawyTel
        {
            get { return _awizacjaSmsDostawyTel; }
            set
            {
                if (string.Equals(_awizacjaSmsDostawyTel, value)) return;
                _awizacjaSmsDostawyTel = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaSmsDostawyTel);
            }
        }

        private string _kodPunktuOdbioru;

        /// <summary>
        /// KodPunktuOdbioru has no switch of its own. Whether it holds text or null is the only
        /// state it carries, and a change from null to "" still raises the event.
        /// </summary>
        public string KodPunktuOdbioru
        {
            get { return _kodPunktuOdbioru; }
            set
            {
                if (string.Equals(_kodPunktuOdbioru, value)) return;
                _kodPunktuOdbioru = value;
                OnPropertyChanged(ArgumentyZmian.KodPunktuOdbioru);
            }
        }

        private bool _gwarantowanaDostawa;

        public bool GwarantowanaDostawa
        {
            get { return _gwarantowanaDostawa; }
            set
            {
                if (_gwarantowanaDostawa == value) return;
                _gwarantowanaDostawa = value;
                OnPropertyChanged(ArgumentyZmian.GwarantowanaDostawa);
            }
        }

        private string _gwarantowanaDostawaTelEmail;

        public string GwarantowanaDostawaTelEmail
        {
            get { return _gwarantowanaDostawaTelEmail; }
            set
            {
                if (string.Equals(_gwarantowanaDostawaTelEmail, value)) return;
                _gwarantowanaDostawaTelEmail = value;
                OnPropertyChanged(ArgumentyZmian.GwarantowanaDostawaTelEmail);
            }
        }

        private bool _dostawaDo12;

        /// <summary>
        /// DostawaDo12 and the plain switches that follow each raise only their own ArgumentyZmian
        /// entry. They share no field, so turning several on together is accepted here.
        /// </summary>
        public bool DostawaDo12
        {
            get { return _dostawaDo12; }
            set
            {
                if (_dostawaDo12 == value) return;
                _dostawaDo12 = value;
                OnPropertyChanged(ArgumentyZmian.DostawaDo12);
            }
        }

        private bool _niestandard;

        public bool Niestandard
        {
            get { return _niestandard; }
            set
            {
                if (_niestandard == value) return;
                _niestandard = value;
                OnPropertyChanged(ArgumentyZmian.Niestandard);
            }
        }

        private bool _vdl;

        public bool Vdl
        {
            get { return _vdl; }
            set
            {
                if (_vdl == value) return;
                _vdl = value;
                OnPropertyChanged(ArgumentyZmian.Vdl);
            }
        }

        private bool _wniesienieB2CB2P;

        /// <summary>
        /// Handlers learn which property changed only from the argument object taken from
        /// ArgumentyZmian, not from this property's own name. Renaming the property or its backing
        /// field therefore does not change what handlers receive.
        /// </summary>
        public bool WniesienieB2CB2p
        {
            get { return _wniesienieB2CB2P; }
            set
            {
                if (_wniesienieB2CB2P == value) return;
                _wniesienieB2CB2P = value;
                OnPropertyChanged(ArgumentyZmian.WniesienieB2CB2p);
            }
        }

        private bool _usuwanieUrzadzenB2CB2S;

        public bool UsuwanieUrzadzenB2CB2S
        {
            get { return _usuwanieUrzadzenB2CB2S; }
            set
            {
                if (_usuwanieUrzadzenB2CB2S == value) return;
                _usuwanieUrzadzenB2CB2S = value;
                OnPropertyChanged(ArgumentyZmian.UsuwanieUrzadzenB2CB2S);
            }
        }

        private bool _gwarantowaneDostawyDGR;

        public bool GwarantowaneDostawyDGR
        {
            get { return _gwarantowaneDostawyDGR; }
            set
            {
                if (_gwarantowaneDostawyDGR == value) return;
                _gwarantowaneDostawyDGR = value;
                OnPropertyChanged(ArgumentyZmian.GwarantowaneDostawyDGR);
            }
        }

        private bool _telefonPrzyProblemieDPC;

        public bool TelefonPrzyProblemieDPC
        {
            get { return _telefonPrzyProblemieDPC; }
            set
            {
                if (_telefonPrzyProblemieDPC == value) return;
                _telefonPrzyProblemieDPC = value;
                OnPropertyChanged(ArgumentyZmian.TelefonPrzyProblemieDPC);
            }
        }

        private bool _terminDostawyDTR;

        public bool TerminDostawyDTR
        {
            get { return _terminDostawyDTR; }
            set
            {
                if (_terminDostawyDTR == value) return;
                _terminDostawyDTR = value;
                OnPropertyChanged(ArgumentyZmian.TerminDostawyDTR);
            }
        }

        private bool _dokumentyElektroniczneEDL;

        public bool DokumentyElektroniczneEDL
        {
            get { return _dokumentyElektroniczneEDL; }
            set
            {
                if (_dokumentyElektroniczneEDL == value) return;
                _dokumentyElektroniczneEDL = value;
                OnPropertyChanged(ArgumentyZmian.DokumentyElektroniczneEDL);
            }
        }

        private bool _emailOdbiorcyEMA;

        public bool EmailOdbiorcyEMA
        {
            get { return _emailOdbiorcyEMA; }
            set
            {
                if (_emailOdbiorcyEMA == value) return;
                _emailOdbiorcyEMA = value;
                OnPropertyChanged(ArgumentyZmian.EmailOdbiorcyEMA);
            }
        }

        private bool _placiOdbiorcaEXW;

        public bool PlaciOdbiorcaEXW
        {
            get { return _placiOdbiorcaEXW; }
            set
            {
                if (_placiOdbiorcaEXW == value) return;
                _placiOdbiorcaEXW = value;
                OnPropertyChanged(ArgumentyZmian.PlaciOdbiorcaEXW);
            }
        }

        private bool _ustalonyTerminFIX;

        public bool UstalonyTerminFIX
        {
            get { return _ustalonyTerminFIX; }
            set
            {
                if (_ustalonyTerminFIX == value) return;
                _ustalonyTerminFIX = value;
                OnPropertyChanged(ArgumentyZmian.UstalonyTerminFIX);
            }
        }

        private bool _instalacjaINS;

        public bool InstalacjaINS
        {
            get { return _instalacjaINS; }
            set
            {
                if (_instalacjaINS == value) return;
                _instalacjaINS = value;
                OnPropertyChanged(ArgumentyZmian.InstalacjaINS);
            }
        }

        private bool _osobnyOdbiorOSO;

        public bool OsobnyOdbiorOSO
        {
            get { return _osobnyOdbiorOSO; }
            set
            {
                if (_osobnyOdbiorOSO == value) return;
                _osobnyOdbiorOSO = value;
                OnPropertyChanged(ArgumentyZmian.OsobnyOdbiorOSO);
            }
        }

        private bool _awizacjaTelefonicznaPHO;

        public bool AwizacjaTelefonicznaPHO
        {
            get { return _awizacjaTelefonicznaPHO; }
            set
            {
                if (_awizacjaTelefonicznaPHO == value) return;
                _awizacjaTelefonicznaPHO = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaTelefonicznaPHO);
            }
        }

        private string _awizacjaTelefonicznaPHOTelefon;

        /// <summary>
        /// AwizacjaTelefonicznaPHOTelefon is linked to AwizacjaTelefonicznaPHO only by name. It
        /// keeps its text when that switch is cleared.
        /// </summary>
        public string AwizacjaTelefonicznaPHOTelefon
        {
            get { return _awizacjaTelefonicznaPHOTelefon; }
            set
            {
                if (string.Equals(_awizacjaTelefonicznaPHOTelefon, value)) return;
                _awizacjaTelefonicznaPHOTelefon = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaTelefonicznaPHOTelefon);
            }
        }

        private bool _rezerwacjaOknaCzasowegoRCO;

        public bool RezerwacjaOknaCzasowegoRCO
        {
            get { return _rezerwacjaOknaCzasowegoRCO; }
            set
            {
                if (_rezerwacjaOknaCzasowegoRCO == value) return;
                _rezerwacjaOknaCzasowegoRCO = value;
                OnPropertyChanged(ArgumentyZmian.RezerwacjaOknaCzasowegoRCO);
            }
        }

        private bool _ponownaDostawaRDL;

        public bool PonownaDostawaRDL
        {
            get { return _ponownaDostawaRDL; }
            set
            {
                if (_ponownaDostawaRDL == value) return;
                _ponownaDostawaRDL = value;
                OnPropertyChanged(ArgumentyZmian.PonownaDostawaRDL);
            }
        }

        private bool _dostawaVip;

        public bool DostawaVIP
        {
            get { return _dostawaVip; }
            set
            {
                if (_dostawaVip == value) return;
                _dostawaVip = value;
                OnPropertyChanged(ArgumentyZmian.DostawaVIP);
            }
        }

        private bool _umowaZPowrotemVsm;

        public bool UmowaZPowrotemVSM
        {
            get { return _umowaZPowrotemVsm; }
            set
            {
                if (_umowaZPowrotemVsm == value) return;
                _umowaZPowrotemVsm = value;
                OnPropertyChanged(ArgumentyZmian.UmowaZPowrotemVSM);
            }
        }

        private bool _homeDeliveryStandardHds;

        /// <summary>
        /// HomeDeliveryStandardHDS and HomeDeliveryPremiumHDP are separate switches with separate
        /// phone strings. Both may be true at the same time, and each string keeps its value if its
        /// switch is turned off.
        /// </summary>
        public bool HomeDeliveryStandardHDS
        {
            get { return _homeDeliveryStandardHds; }
            set
            {
                if (_homeDeliveryStandardHds == value) return;
                _homeDeliveryStandardHds = value;
                OnPropertyChanged(ArgumentyZmian.HomeDeliveryStandardHDS);
            }
        }

        private string _homeDeliveryStandardHdsTel;

        public string HomeDeliveryStandardHDSTel
        {
            get { return _homeDeliveryStandardHdsTel; }
            set
            {
                if (string.Equals(_homeDeliveryStandardHdsTel, value)) return;
                _homeDeliveryStandardHdsTel = value;
                OnPropertyChanged(ArgumentyZmian.HomeDeliveryStandardHDSTel);
            }
        }

        private bool _homeDeliveryPremiumHdp;

        public bool HomeDeliveryPremiumHDP
        {
            get { return _homeDeliveryPremiumHdp; }
            set
            {
                if (_homeDeliveryPremiumHdp == value) return;
                _homeDeliveryPremiumHdp = value;
                OnPropertyChanged(ArgumentyZmian.HomeDeliveryPremiumHDP);
            }
        }

        private string _homeDeliveryPremiumHdpTel;

        public string HomeDeliveryPremiumHDPTel
        {
            get { return _homeDeliveryPremiumHdpTel; }
            set
            {
                if (string.Equals(_homeDeliveryPremiumHdpTel, value)) return;
                _homeDeliveryPremiumHdpTel = value;
                OnPropertyChanged(ArgumentyZmian.HomeDeliveryPremiumHDPTel);
            }
        }

        /// <summary>
        /// Telephone notice of the delivery given to the recipient only (USL_AVIS_DOST_RECIPIENT_ONLY).
        /// </summary>
        private bool _awizacjaTelefonicznaODostawieTylkoDlaOdbiorcy;

        /// <summary>
        /// Setting this switch changes only its own field. AwizacjaTelefonicznaDostawy and
        /// AwizacjaTelefonicznaPHO stay as they are.
        /// </summary>
        public bool AwizacjaTelefonicznaODostawieTylkoDlaOdbiorcy
        {
            get { return _awizacjaTelefonicznaODostawieTylkoDlaOdbiorcy; }
            set
            {
                if (_awizacjaTelefonicznaODostawieTylkoDlaOdbiorcy == value) return;
                _awizacjaTelefonicznaODostawieTylkoDlaOdbiorcy = value;
                OnPropertyChanged(ArgumentyZmian.AwizacjaTelefonicznaODostawieTylkoDlaOdbiorcy);
            }
        }


        /// <summary>
        /// The field: target puts NonSerialized on the hidden delegate field behind the event.
        /// Subscribers are therefore neither written out nor required to be serializable, and after
        /// deserialization PropertyChanged starts as null until listeners subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so that subclasses can raise the event for their own properties. The
        /// null-conditional call is a no-op when nothing is subscribed. Handlers run synchronously
        /// on the setter's thread, so a throwing handler makes the property assignment throw after
        /// the field has already been changed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            => PropertyChanged?.Invoke(this, eventArgs);
    }
}
