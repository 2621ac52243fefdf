using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    /// <summary>
    /// Operator offered by the service together with the codes of the countries it delivers to.
    /// </summary>
    [Serializable]
    public class OperatorZKrajamiSp : OperatorSp
    {
        private List<string> _obslugiwaneKraje;

        public List<string> ObslugiwaneKraje
        {
            get { return _obslugiwaneKraje; }
            set
            {
                if (Equals(_obslugiwaneKraje, value)) return;
                _obslugiwaneKraje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ObslugiwaneKraje)));
            }
        }
    }
}
