/*
 * Holds the settings for synchronization to final documents: import parameters, a list of action
 * definitions each identified by a GUID string, and per-action settings linked to those
 * definitions by the same GUID. Only the SkopiowanieDanychTransakcji type has per-action settings.
 * For other types, Get, DodajAkcje and AktualizujUstawienie throw NotImplementedException, and so
 * does UsunAkcje when no definition matches. The property setters raise PropertyChanged when the
 * assigned object differs, but adding or removing list items raises nothing.
 */
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL.AKCJE;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL
{
    [Serializable]
    public class UstawieniaSynchronizacjiSgtKoncowy : INotifyPropertyChanged
    {
        private DorvaTor.Synch.S2Sgt.MODEL.ParametryImportuzSello parametryImportu;

        public DorvaTor.Synch.S2Sgt.MODEL.ParametryImportuzSello ParametryImportu
        {
            get => parametryImportu; set
            {
                // For the lists, object.Equals compares references, so assigning a new list with
                // the same contents still raises PropertyChanged.
                if (object.Equals(parametryImportu, value)) return;
                parametryImportu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ParametryImportu)));
            }
        }
        private List<DefinicjaAkcjiSynchronizacji> definicjeAkcji;

        public List<DefinicjaAkcjiSynchronizacji> DefinicjeAkcji { get => definicjeAkcji; set 
            {
                if (object.Equals(definicjeAkcji, value)) return;
                definicjeAkcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DefinicjeAkcji)));
            }
        }
        private List<PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia> danetransakcji;

        public List<PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia> DaneTransakcji
        {
            get => danetransakcji; set
            {
                if (object.Equals(danetransakcji, value)) return;
                danetransakcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneTransakcji)));
            }
        }


        /// <summary>
        /// The constructor goes through the setters, but no handler can be subscribed yet, so
        /// nothing is notified.
        /// </summary>
        public UstawieniaSynchronizacjiSgtKoncowy()
        {
            ParametryImportu = new ParametryImportuzSello();
            DefinicjeAkcji = new List<DefinicjaAkcjiSynchronizacji>();
            DaneTransakcji = new List<PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia>();
        }

        /// <summary>
        /// Returns null when no settings entry carries the definition's GUID.
        /// </summary>
        public DorvaTor.Synch.S2Sgt.INTERFEJSY.IUstawienieSynchronizacji Get(DefinicjaAkcjiSynchronizacji definicja)
        {
            if (definicja.Typ == TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji)
            {
                return DaneTransakcji.FirstOrDefault(x => x.Guid == definicja.Guid);
            }
            throw new NotImplementedException($"Brak obsługi pobierania ustawień dla definicji typu: {definicja.Typ}");
        }

        /// <summary>
        /// If a definition with the GUID exists, only that definition is removed and the matching
        /// settings entry stays. The settings entry is removed only when no definition matches. For
        /// example, with definition and settings both under "abc", a first call removes the
        /// definition and a second call removes the settings.
        /// </summary>
        public void UsunAkcje(DefinicjaAkcjiSynchronizacji akcjaDoUsuniecia)
        {
            var definicja = DefinicjeAkcji.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);

            if(definicja != null)
            {
                DefinicjeAkcji.Remove(definicja);
                return;
            }

            if (akcjaDoUsuniecia.Typ == TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji)
            {
                var akcja = DaneTransakcji.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                DaneTransakcji.Remove(akcja);
            }
            else
            {
                throw new NotImplementedException($"Nie ma możliwości usuwania ustawień dla typu akcji: {akcjaDoUsuniecia.Typ}");
            }
        }

        /// <summary>
        /// The definition is appended before the type check, so it stays in DefinicjeAkcji even
        /// when the exception is thrown.
        /// </summary>
        public DefinicjaAkcjiSynchronizacji DodajAkcje(TypAkcjiSynchronizacji typ)
        {
            var nowa = new DefinicjaAkcjiSynchronizacji();
            nowa.Typ = typ;
            // The "N" format gives 32 hex digits without hyphens. The same string links the
            // definition to its settings entry.
            nowa.Guid = Guid.NewGuid().ToString("N");
            DefinicjeAkcji.Add(nowa);

            if (typ == TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji)
            {
                var ustawienia = new PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia();
                ustawienia.Guid = nowa.Guid;
                DaneTransakcji.Add(ustawienia);
            }
            else
            {
                throw new NotImplementedException($"Nie ma możliwości wytypowania ustawień dla akcji typu: {typ}");
            }

            return nowa;
        }

        /// <summary>
        /// Replaces every entry whose Guid matches. Nothing changes when none matches, and the cast
        /// throws InvalidCastException for any other settings type.
        /// </summary>
        public void AktualizujUstawienie(TypAkcjiSynchronizacji typ, IUstawienieSynchronizacji ustawienia)
        {
            if (typ == TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji)
            {
                for(int i = 0; i < DaneTransakcji.Count; i++)
                {
                    if (DaneTransakcji[i].Guid == ustawienia.Guid)
                    {
                        DaneTransakcji[i] = (PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia)ustawienia;
                    }
                }
            }
            else
            {
                throw new NotImplementedException($"Brak możliwości aktualizacji ustawień dla typu: {typ}");
            }
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not
        /// serialized and the event is null after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local keeps it from turning null between the check and the
            // call if the last subscriber leaves on another thread.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion

    }
}
