/*
 * Keeps a serializable list of KontoPWR accounts, finds one by Id and hands the list out as
 * IKontoDostepowe entries. Replacing the whole list raises PropertyChanged, while adding to or
 * removing from it does not.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.INTERFEJSY;

    [Serializable]
    public class KontaPWR : KontaDostepoweBase, IKontaDostepowe, INotifyPropertyChanged
    {
        /// <summary>
        /// Nazwa pliku konfiguracyjnego
        /// </summary>
        public const string NAZWA_PLIKU = "paczkawruch_konta.xml";

        private List<KontoPWR> konta;

        public KontaPWR()
        {
            Konta = new List<KontoPWR>( );
        }

        /// <summary>
        /// Lista kont
        /// </summary>
        public List<KontoPWR> Konta
        {
            get => konta;
            set
            {
                // List<T> does not override Equals, so this is a reference check, and assigning
                // the same list instance raises nothing.
                if (Equals(konta, value)) 
                    return;

                konta = value;
                NotifyPropertyChanged( jq.Konta );
            }
        }

        /// <summary>
        /// Pozyskaj konto na podstawie jego Id
        /// </summary>
        /// <param name="id">Parametr id</param>
        /// <returns>Obiekt konta</returns>
        public KontoPWR GetKonto(string id)
        {
            // Returns the first account whose Id equals id ordinally, or null when none does; with
            // duplicate Ids, only the first is found.
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }

        public override List<IKontoDostepowe> GetDaneKonta(  )
        {
            // Copies the references into a new list, so changing the returned list leaves Konta
            // alone, while edits to the accounts themselves are shared.
            return new List<IKontoDostepowe>( Konta );
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs )
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
