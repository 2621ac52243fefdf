/*
 * A shipment record that adds PaczkomatDocelowy and PaczkomatNadawczy strings and a set of extra
 * services to ListInPostShipX. Each setter stores the value and raises PropertyChanged through the
 * inherited OnPropertyChanged only when the value differs.
 */
using System;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class ListInPostPaczkomaty : ListInPostShipX
    {
        private string _paczkomatDocelowy;
        private string _paczkomatNadawczy;
        private UslugiDodatkoweShipX _uslugiDodatkowe;

        public ListInPostPaczkomaty()
        {
            // Created through the setter, so UslugiDodatkowe is never null on a new record, and no
            // one has subscribed yet to hear the event.
            UslugiDodatkowe = new UslugiDodatkoweShipX();
        }

        public string PaczkomatDocelowy
        {
            get => _paczkomatDocelowy;
            set
            {
                // Case-sensitive ordinal comparison: changing "ab1" to "AB1" raises the event,
                // while assigning null over null does not.
                if (string.Equals(_paczkomatDocelowy, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paczkomatDocelowy = value;
                // nameof keeps the reported name equal to the property name if the property is
                // renamed.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(PaczkomatDocelowy)));
            }
        }

        public string PaczkomatNadawczy
        {
            get => _paczkomatNadawczy;
            set
            {
                if (string.Equals(_paczkomatNadawczy, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paczkomatNadawczy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(PaczkomatNadawczy)));
            }
        }

        public UslugiDodatkoweShipX UslugiDodatkowe
        {
            get => _uslugiDodatkowe;
            set
            {
                // object.Equals means replacing the services object can raise the event. Changes
                // made inside the current object are not reported by this property.
                if (object.Equals(_uslugiDodatkowe, value))
                {
                    return;
                }
                _uslugiDodatkowe = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(UslugiDodatkowe)));
            }
        }
    }
}
