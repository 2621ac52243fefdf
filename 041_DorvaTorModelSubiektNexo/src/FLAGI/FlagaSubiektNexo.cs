/*
 * Serializable flag record holding Id, Nazwa and IdDomeny that exposes PropertyChanged for
 * listeners.
 */
using PropertyChanged;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.FLAGI
{
    [Serializable]
    public class FlagaSubiektNexo : INotifyPropertyChanged
    {
        public FlagaSubiektNexo()
        {

        }

        public int Id { get; set; }
        public string Nazwa { get; set; }
        public int IdDomeny { get; set; }

        /// <summary>
        /// The field target keeps handler subscribers out of binary serialization, which would
        /// otherwise try to serialize their targets too.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
