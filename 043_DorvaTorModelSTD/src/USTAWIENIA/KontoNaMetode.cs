/*
 * Extends the serializable account-to-method reference with the full objects behind it, the access
 * account and the export method, so the keys and the loaded objects travel together. GetReferencja
 * strips an instance back to the keys alone.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    public class KontoNaMetode : ReferencjaKontaNaMetode
    {
        private MetodaEksportu _metodaPelna;
        private IKontoDostepowe _konto;
        
        /// <summary>
        /// Both arguments are dereferenced, so neither may be null. GuidKonta and Metoda are copied
        /// from them once, and later changes to Konto or MetodaPelna do not update those keys.
        /// </summary>
        public KontoNaMetode(MetodaEksportu metoda, IKontoDostepowe konto) : base()
        {
            GuidKonta = konto.Id;
            Konto = konto;
            Metoda = metoda.Metoda;
            MetodaPelna = metoda;
        }
        
        public MetodaEksportu MetodaPelna
        {
            get => _metodaPelna;
            set
            { 
                if (Equals(_metodaPelna, value)) 
                    return; 
                _metodaPelna = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MetodaPelna))); 
            }
        }

        public IKontoDostepowe Konto
        {
            get => _konto;
            set
            { 
                if (Equals(_konto, value)) 
                    return; 
                _konto = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konto))); 
            }
        }

        /// <summary>
        /// Prefers the account name and falls back to the stored key. MetodaPelna.Nazwa is read in
        /// both branches.
        /// </summary>
        public override string ToString()
        {
            if(Konto != null)
                return $"{Konto.Nazwa} dla {MetodaPelna.Nazwa}";
            else
                return $"{GuidKonta} dla {MetodaPelna.Nazwa}";
        }

        /// <summary>
        /// Returns a new base-class instance with only the two keys, dropping Konto, MetodaPelna
        /// and any PropertyChanged subscribers.
        /// </summary>
        public ReferencjaKontaNaMetode GetReferencja()
        {
            return new ReferencjaKontaNaMetode()
            {
                Metoda = this.Metoda,
                GuidKonta = this.GuidKonta
            };
        }
    }
}
