/*
 * Extends ListaMagazynowaZapis with a database Id. PropertyChanged is raised through the base
 * class only when the new value differs.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA
{
    [System.Serializable]
    public class ListaMagazynowa : ListaMagazynowaZapis
    {
        long _Id;

        public ListaMagazynowa() { }

        public long Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Id)));
            }
        }
    }
}
