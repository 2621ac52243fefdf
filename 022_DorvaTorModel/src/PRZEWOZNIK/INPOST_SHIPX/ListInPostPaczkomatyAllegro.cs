/*
 * A shipment record on ListInPostShipXAllegro that adds PaczkomatDocelowy and PaczkomatNadawczy
 * strings, without the UslugiDodatkowe of ListInPostPaczkomaty. Both setters ignore an ordinally
 * equal value and otherwise raise PropertyChanged with the name from nameof.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class ListInPostPaczkomatyAllegro : ListInPostShipXAllegro
    {

        /// <summary>
        /// Both fields start null, since the constructor sets neither.
        /// </summary>
        private string _paczkomatDocelowy;
        private string _paczkomatNadawczy;
        public ListInPostPaczkomatyAllegro()
        {
        }

        public string PaczkomatDocelowy
        {
            get => _paczkomatDocelowy;
            set
            {
                if (string.Equals(_paczkomatDocelowy, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paczkomatDocelowy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(PaczkomatDocelowy)));
            }
        }

        public string PaczkomatNadawczy
        {
            get => _paczkomatNadawczy;
            set
            {
                // Same ordinal check as for PaczkomatDocelowy, so a change of case alone raises
                // the event.
                if (string.Equals(_paczkomatNadawczy, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paczkomatNadawczy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(PaczkomatNadawczy)));
            }
        }
    }
}
