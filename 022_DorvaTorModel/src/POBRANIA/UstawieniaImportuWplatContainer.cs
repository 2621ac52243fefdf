/*
 * Holds the import templates in a serializable object that raises PropertyChanged when the whole
 * list is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.POBRANIA
{
    [Serializable]
    public class UstawieniaImportuWplatContainer : INotifyPropertyChanged
    {
        public UstawieniaImportuWplatContainer()
        {
            Szablony = new List<UstawieniaImportuWplat>();
        }

        public List<UstawieniaImportuWplat> Szablony { get => szablony;
            set
            {
                // Equals here compares the list references, so assigning the same list raises no
                // event, and adding items to the list raises none either.
                if (Equals(szablony, value)) return;
                szablony = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szablony)));
            }
        }

        private List<UstawieniaImportuWplat> szablony;

        public bool Any()
        {
            // Returns false when Szablony is null as well as when it is empty.
            return Szablony?.Any() ?? false;
        }

        /// <summary>
        /// The event field is excluded from serialization, so subscribers are not written out with
        /// the container.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
