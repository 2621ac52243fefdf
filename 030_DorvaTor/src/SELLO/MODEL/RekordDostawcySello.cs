/*
 * Supplier record that also holds its list of delivery methods. The list is initialised in the
 * constructor. Replacing it raises a property-changed notification.
 */
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.MODEL
{
    [Serializable]
    public class RekordDostawcySello : DostawcaSello
    {
        //==============================================================================
        #region constructors

        public RekordDostawcySello()
        {
            // Starts with an empty list, so a new record never has a null list unless the setter
            // later assigns null.
            SposobyDostawy = new List<RekordSposobuDostawy>();
        }

        #endregion constructors
        //==============================================================================



        //==============================================================================
        #region properties

        public List<RekordSposobuDostawy> SposobyDostawy
        {
            set
            {
                // List does not override Equals, so this is a reference check. Changing the items
                // inside the current list raises no notification.
                if (Equals(_sposobyDostawy, value))
                    return;
                _sposobyDostawy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SposobyDostawy)));
            }
            get { return _sposobyDostawy; }
        }
        private List<RekordSposobuDostawy> _sposobyDostawy;

        #endregion properties
        //==============================================================================
    }

}
