using DorvaTor.ModelSTD.OPAKOWANIA;
using System.Collections.ObjectModel;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    /// <summary>
    /// Wiersz ekranu mapowania aukcji na opakowania: id aukcji i przypisane do niej opakowania.
    /// </summary>
    public class AukcjaDoOpakowania
    {
        public AukcjaDoOpakowania()
        {
            Opakowania = new ObservableCollection<Opakowanie>();
        }

        public string IdAukcji { get; set; }

        public ObservableCollection<Opakowanie> Opakowania { get; set; }
    }
}
