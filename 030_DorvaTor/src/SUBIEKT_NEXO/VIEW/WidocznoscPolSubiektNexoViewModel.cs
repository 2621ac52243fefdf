/*
 * Wraps a WidocznoscPolSubiektNexo settings object for a settings view, raising a change
 * notification whenever a different object is assigned, and never blocks saving.
 */
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model;
using DorvaTor.Model.SubiektNexo;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class WidocznoscPolSubiektNexoViewModel : UstawieniaViewModelBase
    {
        WidocznoscPolSubiektNexo _Ustawienia;
        public WidocznoscPolSubiektNexo Ustawienia
        {
            get => _Ustawienia;
            set
            {
                // Equal values return early, so no redundant notification is raised; a null
                // constructor argument leaves the null field unchanged.
                if (Equals(_Ustawienia, value))
                    return;
                _Ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

       
        public WidocznoscPolSubiektNexoViewModel(WidocznoscPolSubiektNexo ustawienia)
        {
            Ustawienia = ustawienia;
        }

     
        /// <summary>
        /// No validation is performed here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }

    }
}
