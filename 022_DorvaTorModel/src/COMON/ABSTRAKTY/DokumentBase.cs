/*
 * Abstract base for imported documents. It holds the ID, source database name, import date, ignore
 * flag, shipment history records, completeness check and notification recipients. Each property
 * setter raises PropertyChanged only when the new value differs from the old one. Stan has no
 * field of its own and is worked out from the short shipment record's status symbol, so setting
 * DaneNadania also announces Stan to bound views. The SetNadanie overload that takes a full record
 * stores it and also builds the short record from it. The overload that takes a short record
 * changes only DaneNadania.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.COMON.ABSTRAKTY
{
    using Model.POWIADOMIENIA.ENUMS;
    using StanPobranegoDokumentu = DorvaTor.Model.COMON.ENUMS.StanPobranegoDokumentu;

    [Serializable]
    public abstract class DokumentBase : RekordListyBase
    {
        /// <summary>
        /// Each derived document type says where its data came from.
        /// </summary>
        public abstract DaneZrodla GetDaneZrodla();

        public DokumentBase()
        {
            // The recipient list starts empty rather than null, but the setter still accepts null.
            EmailDoPowiadomien = new List<AdresatEmail>();
        }

        private int _id;
        public int ID
        {
            get { return _id; }
            set
            {
                if ( _id == value )
                    return;

                _id = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( ID ) ) );
            }
        }

        private string _nazwaBazyDanych;
        public string NazwaBazyDanych
        {
            get { return _nazwaBazyDanych; }
            set
            {
                if ( string.Equals( _nazwaBazyDanych, value, StringComparison.Ordinal ) )
                    return;

                _nazwaBazyDanych = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( NazwaBazyDanych ) ) );
            }
        }

        private bool _czyIgnorowany;
        public bool CzyIgnorowany
        {
            get { return _czyIgnorowany; }
            set
            {
                if ( _czyIgnorowany == value )
                    return;

                _czyIgnorowany = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( CzyIgnorowany ) ) );
            }
        }

        private DateTime _dataImportu;
        public DateTime DataImportu
        {
            get { return _dataImportu; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs only in Kind is
                // treated as unchanged and raises nothing.
                if ( DateTime.Equals( _dataImportu, value ) )
                    return;

                _dataImportu = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( DataImportu ) ) );
            }
        }

        /// <summary>
        /// The status is read only when DaneNadania exists, has Id &gt; 0 and has a Status;
        /// otherwise the result is BezLP. The symbol is matched against StatusAplikacji names,
        /// exact case. For example, "PP_RLP" gives ZarejestrowanyLP, an empty symbol gives BezLP,
        /// and any other non-empty symbol gives ZeStatusemLogistycznym.
        /// </summary>
        public StanPobranegoDokumentu Stan
        {
            get
            {
                if ( DaneNadania != null && DaneNadania.Id > 0 && DaneNadania.Status != null )
                {
                    if ( DaneNadania.Status.SymbolStatusu == StatusAplikacji.PP_IMP.ToString() )
                        return StanPobranegoDokumentu.BezLP;
                    if ( DaneNadania.Status.SymbolStatusu == StatusAplikacji.PP_RLP.ToString() )
                        return StanPobranegoDokumentu.ZarejestrowanyLP;
                    if ( DaneNadania.Status.SymbolStatusu == StatusAplikacji.PP_PLP.ToString() )
                        return StanPobranegoDokumentu.WystawionyLP;
                    if ( DaneNadania.Status.SymbolStatusu == StatusAplikacji.PP_PMA.ToString() )
                        return StanPobranegoDokumentu.PrzygotowanyDPP;
                    if ( string.IsNullOrEmpty( DaneNadania.Status.SymbolStatusu ) )
                        return StanPobranegoDokumentu.BezLP;
                    else
                        return StanPobranegoDokumentu.ZeStatusemLogistycznym;
                }

                return StanPobranegoDokumentu.BezLP;
            }
        }

        public void SetNadanie( RekordHistorii nadanie )
        {
            Nadanie = nadanie;
            // Assigning DaneNadania here also raises the Stan notification, so views refresh the
            // derived state.
            DaneNadania = new RekordHistoriiSkrocony( nadanie );
        }
        public void SetNadanie( RekordHistoriiSkrocony nadanie )
        {
            // Nadanie is left as it was, so afterwards it may describe a different record than
            // DaneNadania.
            DaneNadania = nadanie;
        }

        public RekordHistorii GetNadanie()
        {
            return Nadanie;
        }

        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return DaneNadania;
        }

        public void UsunNadania()
        {
            // After both are cleared, Stan falls back to BezLP and the Stan notification is
            // raised.
            DaneNadania = null;
            Nadanie = null;
        }

        private int _liczbaPrzygotowanychLp;
        public int LiczbaPrzygotowanychLP
        {
            get { return _liczbaPrzygotowanychLp; }
            set
            {
                if ( _liczbaPrzygotowanychLp == value )
                    return;

                _liczbaPrzygotowanychLp = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( LiczbaPrzygotowanychLP ) ) );
            }
        }

        private bool _czySaNieprzetworzoneListy;
        public bool CzySaNieprzetworzoneListy
        {
            get { return _czySaNieprzetworzoneListy; }
            set
            {
                if ( _czySaNieprzetworzoneListy == value )
                    return;

                _czySaNieprzetworzoneListy = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( CzySaNieprzetworzoneListy ) ) );
            }
        }

        private RekordHistorii _nadanie;
        public RekordHistorii Nadanie
        {
            get { return _nadanie; }
            set
            {
                // The static Equals uses the record type's own Equals when that type overrides it,
                // and reference equality when it does not.
                if ( Equals( _nadanie, value ) )
                    return;

                _nadanie = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( Nadanie ) ) );
            }
        }

        private RekordHistoriiSkrocony _daneNadania;
        public RekordHistoriiSkrocony DaneNadania
        {
            get { return _daneNadania; }
            set
            {
                if ( Equals( _daneNadania, value ) )
                    return;

                _daneNadania = value;
                // Stan is announced before DaneNadania because Stan is worked out from it and has
                // no setter of its own.
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( Stan ) ) );
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( DaneNadania ) ) );
            }
        }
        private StanyWeryfikacjiKompletnosci _weryfikacjaKompletnosci;
        public StanyWeryfikacjiKompletnosci WeryfikacjaKompletnosci
        {
            get { return _weryfikacjaKompletnosci; }
            set
            {
                if ( Equals( _weryfikacjaKompletnosci, value ) )
                    return;

                _weryfikacjaKompletnosci = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( WeryfikacjaKompletnosci ) ) );
            }
        }

        private StanWyslaniaPowiadomienDokumentu _stanWyslaniaPowiadomien;
        public StanWyslaniaPowiadomienDokumentu StanWyslaniaPowiadomien
        {
            get { return _stanWyslaniaPowiadomien; }
            set
            {
                if ( _stanWyslaniaPowiadomien == value )
                    return;

                _stanWyslaniaPowiadomien = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( StanWyslaniaPowiadomien ) ) );
            }
        }

        private List<AdresatEmail> _emailDoPowiadomien;
        public List<AdresatEmail> EmailDoPowiadomien
        {
            get { return _emailDoPowiadomien; }
            set
            {
                // Lists compare by reference here, so adding or removing items in the same list
                // raises nothing.
                if ( Equals( _emailDoPowiadomien, value ) )
                    return;

                _emailDoPowiadomien = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( EmailDoPowiadomien ) ) );
            }
        }

        public void AktualizujInfoOKompletacji( StanWeryfikacjiKompletnosci stan )
        {
            // The verification object is created on the first call. Later calls update the
            // existing object in place, and this class raises no PropertyChanged for
            // WeryfikacjaKompletnosci then.
            if ( WeryfikacjaKompletnosci == null )
            {
                WeryfikacjaKompletnosci = new StanyWeryfikacjiKompletnosci( stan );
                return;
            }
            else
            {
                WeryfikacjaKompletnosci.Aktualizuj( stan );
            }
        }

        /// <summary>
        /// Method forms of the properties, returning the same values.
        /// </summary>
        public DateTime GetDataImportu()
        {
            return DataImportu;
        }

        public string GetNazwaBazy()
        {
            return NazwaBazyDanych;
        }
    }
}
