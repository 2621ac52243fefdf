/*
 * Backs a dialog for editing the list of PaczkaTba items, either editable or view-only. The
 * constructor stores a deep copy of the incoming list, made with a DataContractSerializer round
 * trip, as WczytanePaczki. Paczki holds the same item objects the caller passed, so edits to an
 * item's fields reach the caller's objects directly. Saving copies Paczki into ZapisanePaczki and
 * sets CzyZapisano. Cancelling puts the untouched copy into ZapisanePaczki. Both then close every
 * window whose DataContext is this instance, and a caller can read CzyZapisano and ZapisanePaczki
 * afterwards.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL
{
    public class PodpaczkiTbaViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Items bound for editing; they are the caller's objects, not copies.
        /// </summary>
        private ObservableCollection<PaczkaTba> _paczki;        
        private ObservableCollection<string> _rodzajePaczki;        
        /// <summary>
        /// Deep copy of the items as they were on entry, used by Anuluj to restore them.
        /// </summary>
        private List<PaczkaTba> _wczytanePaczki;
        private List<PaczkaTba> _zapisanePaczki;
        
        private bool _czyMozliwaEdycja;
        private bool _czyTylkoPodglad;
        private bool _czyZapisano;

        /// <summary>
        /// CzyMozliwaEdycja and CzyTylkoPodglad are always set as opposites from czyTrybPodgladu,
        /// and their setters are private so they cannot drift apart.
        /// </summary>
        public PodpaczkiTbaViewModel(List<PaczkaTba> paczkiZListu, bool czyTrybPodgladu)
        {
            CzyZapisano = false;
            CzyMozliwaEdycja = !czyTrybPodgladu;
            CzyTylkoPodglad = czyTrybPodgladu;

            // The choices are the names of three RodzajPaczkiTba values, e.g. "Paleta".
            RodzajePaczki = new System.Collections.ObjectModel.ObservableCollection<string>();
            RodzajePaczki.Add(RodzajPaczkiTba.Paleta.ToString());
            RodzajePaczki.Add(RodzajPaczkiTba.Karton.ToString());
            RodzajePaczki.Add(RodzajPaczkiTba.Inne.ToString());

            // Serializing and deserializing creates new PaczkaTba objects, so later edits through
            // Paczki do not reach this snapshot.
            var stream = new MemoryStream();
            var serializer = new DataContractSerializer(typeof(List<PaczkaTba>));
            // Zapis obiektu paczkiZListu do strumienia stream
            serializer.WriteObject(stream, paczkiZListu);
            // cofnięcie strumienia na początek, inaczej odczyt z niego się nie powiedzie
            stream.Position = 0;
            // Odczyt strumienia z powrotem do listy
            WczytanePaczki = (List<PaczkaTba>)serializer.ReadObject(stream);

            // Adding or removing items in Paczki does not change paczkiZListu, but editing an
            // item's fields does.
            Paczki = new ObservableCollection<PaczkaTba>(paczkiZListu);
        }

        

        public ObservableCollection<PaczkaTba> Paczki
        {
            get => _paczki;
            set
            {
                if (Equals(_paczki, value)) return;
                _paczki = value;
                OnPropertyChanged(VMPropName.ZapiszPodpaczki);
                OnPropertyChanged(VMPropName.Paczki);
            }
        }

        public ObservableCollection<string> RodzajePaczki
        {
            get => _rodzajePaczki;
            set
            {
                if (Equals(_rodzajePaczki, value)) return;
                _rodzajePaczki = value;
                OnPropertyChanged(VMPropName.RodzajePaczki);
            }
        }

        public List<PaczkaTba> WczytanePaczki
        {
            get => _wczytanePaczki;
            set
            {
                if (Equals(_wczytanePaczki, value)) return;
                _wczytanePaczki = value;
                OnPropertyChanged(VMPropName.Anuluj);
                OnPropertyChanged(VMPropName.WczytanePaczki);
            }
        }

        public List<PaczkaTba> ZapisanePaczki
        {
            get => _zapisanePaczki;
            set
            {
                if (Equals(_zapisanePaczki, value)) return;
                _zapisanePaczki = value;
                OnPropertyChanged(VMPropName.ZapiszPodpaczki);
                OnPropertyChanged(VMPropName.ZapisanePaczki);
            }
        }

        public bool CzyMozliwaEdycja
        {
            get => _czyMozliwaEdycja;
            private set
            {
                if (_czyMozliwaEdycja == value) return;
                _czyMozliwaEdycja = value;
                OnPropertyChanged(VMPropName.CzyMozliwaEdycja);
            }
        }
        public bool CzyTylkoPodglad
        {
            get => _czyTylkoPodglad;
            private set
            {
                if (_czyTylkoPodglad == value) return;
                _czyTylkoPodglad = value;
                OnPropertyChanged(VMPropName.CzyTylkoPodglad);
            }
        }

        #region Komendy

        #region Operacje na tablicy podpaczek

        public ICommand ZapiszPodpaczki
        {
            get
            {
                return new RelayCommand(
                    ZapiszPodpaczkiExecute,
                    CanZapiszPodpaczkiExecute
                );
            }
        }

        private bool CanZapiszPodpaczkiExecute()
        {
            return true;
        }

        /// <summary>
        /// CzyZapisano is set before the list is filled, and ZapisanePaczki takes the items of
        /// Paczki in their current order.
        /// </summary>
        private void ZapiszPodpaczkiExecute()
        {
            CzyZapisano = true;
            ZapisanePaczki = new List<PaczkaTba>();
            foreach (var paczka in Paczki)
            {
                ZapisanePaczki.Add(paczka);
            }
            // Any open window bound to this instance is closed, so the dialog ends after saving.
            var windowActives = Application.Current.Windows;
            for (var i = 0; i < windowActives.Count; i++)
            {
                if (windowActives[i].DataContext == this)
                {
                    windowActives[i].Close();
                }
            }
        }

        public ICommand Anuluj
        {
            get
            {
                return new RelayCommand(
                    AnulujExecute,
                    CanAnulujExecute
                );
            }
        }

        private bool CanAnulujExecute()
        {
            return true;
        }

        private void AnulujExecute()
        {
            // Hands back the snapshot taken on entry while CzyZapisano stays false. A caller can
            // use it to undo field edits already made to its own objects.
            ZapisanePaczki = WczytanePaczki;
            var windowActives = Application.Current.Windows;
            for (var i = 0; i < windowActives.Count; i++)
            {
                if (windowActives[i].DataContext == this)
                {
                    windowActives[i].Close();
                }
            }
        }

        #endregion

        #endregion
        /// <summary>
        /// Stays false after a cancel or after closing the window without a command, and becomes
        /// true only in ZapiszPodpaczkiExecute.
        /// </summary>
        public bool CzyZapisano
        {
            get => _czyZapisano;
            set
            {
                if (_czyZapisano == value) return;
                _czyZapisano = value;
                OnPropertyChanged(VMPropName.CzyZapisano);
            }
        }
        
        /// <summary>
        /// Keeps subscribed handlers out of serialization of the event's backing field.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // A local copy of the delegate prevents a null call if the last handler is removed
            // between the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;

            handler?.Invoke(this, eventArgs);
        }
    }
}
