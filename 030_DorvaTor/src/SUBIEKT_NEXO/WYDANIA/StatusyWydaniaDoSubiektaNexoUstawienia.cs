/*
 * Groups per-state settings under one source identifier and one RodzajDokumentu, holding them as a
 * list of StatusWydaniaDoSubiektaNexoUstawienia items. Each setter compares the new value with the
 * current one, returns early when they match, and otherwise stores it and raises PropertyChanged
 * with the property name so bound views can refresh. The class is Serializable, but its event
 * field is excluded, so subscribers are never written out with the data.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    // Statusy wydania określającego zapisywane cechy w Subiekcie Nexo
    [Serializable]
    public class StatusyWydaniaDoSubiektaNexoUstawienia : INotifyPropertyChanged
    {

        string _zrodlo;
        public string IdZrodla
        {
            get
            {
                return _zrodlo;
            }
            set
            {
                // Ordinal comparison treats null and null as equal, but null and an empty string
                // as different, so switching between them still raises the event.
                if (string.Equals(_zrodlo, value, StringComparison.Ordinal))
                {
                    return;
                }
                _zrodlo = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdZrodla)));
            }
        }

        RodzajDokumentu _rodzajDokumentu;
        public RodzajDokumentu RodzajDokumentu
        {
            get
            {
                return _rodzajDokumentu;
            }
            set
            {
                if (_rodzajDokumentu == value)
                {
                    return;
                }
                _rodzajDokumentu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RodzajDokumentu)));
            }
        }

        List<StatusWydaniaDoSubiektaNexoUstawienia> _statusy;
        public List<StatusWydaniaDoSubiektaNexoUstawienia> Statusy
        {
            get
            {
                return _statusy;
            }
            set
            {
                // For a List this is reference equality: assigning a new list with identical
                // contents still raises PropertyChanged, while adding or removing items in the
                // existing list raises nothing.
                if (object.Equals(_statusy, value))
                {
                    return;
                }
                _statusy = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Statusy)));
            }
        }
        
        public override string ToString()
        {

            // Throws if Statusy has been set to null; the constructor starts it as an empty list.
            // The text is the document kind, a space, then each entry's DlaStanu text joined by
            // Laczenie.ZlaczStringi with ", ".
            List<string> lista = Statusy.Select(x => x.DlaStanu.ToString()).ToList();
            return RodzajDokumentu.ToString() + " " + Laczenie.ZlaczStringi(lista, ", "); 
        }


        public StatusyWydaniaDoSubiektaNexoUstawienia()
        {
            this.Statusy = new List<StatusWydaniaDoSubiektaNexoUstawienia>();
            // New instances default to an issue (Wydanie) with an empty status list, so ToString
            // works before anything is loaded.
            this.RodzajDokumentu = RodzajDokumentu.Wydanie;
        }

        /// <summary>
        /// Without this the serializer would try to write every attached handler along with the
        /// data; after deserialization the event has no subscribers until listeners attach again.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot leave a null to invoke.
            var handlers = PropertyChanged;
            if (handlers != null)
            {
                handlers(this, eventArgs);
            }
        }
    }

   
}
