/*
 * Groups the access accounts into one settings object that is saved to the file named by
 * NAZWA_PLIKU. The accounts are also exposed through the common account interface.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    [Serializable]
    public class KontaGlsDe : KontaDostepoweBase, INotifyPropertyChanged, IKontaDostepowe, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "gls_de_wydruki.xml";

        private List<KontoGlsDe> konta;

        public KontaGlsDe()
        {
            Konta = new List<KontoGlsDe>();
        }

        /// <summary>
        /// object.Equals compares list references, so assigning another list with equal contents
        /// still notifies. Adding to the current list notifies nothing.
        /// </summary>
        public List<KontoGlsDe> Konta
        {
            get { return this.konta; }

            set
            {
                if (object.Equals(this.konta, value))
                {
                    return;
                }

                this.konta = value;
                OnPropertyChanged(jq.Konta);
            }
        }

        public override List<IKontoDostepowe> GetDaneKonta()
        {
            // Returns a new list, so adding or removing there leaves Konta unchanged, though the
            // account objects themselves are shared.
            return new List<IKontoDostepowe>(Konta);
        }

        public KontoGlsDe GetKonto(string id)
        {
            // Compares upper-cased Ids, so "abc" finds "ABC". A null id, or an account with a null
            // Id reached before a match, throws; no match yields null.
            return Konta.FirstOrDefault(x => x.Id.ToUpper() == id.ToUpper());
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
