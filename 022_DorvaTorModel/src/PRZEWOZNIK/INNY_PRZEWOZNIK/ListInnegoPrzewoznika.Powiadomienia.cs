namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    using System.ComponentModel;

    public partial class ListInnegoPrzewoznika
    {
        /// <summary>
        /// Raises PropertyChanged of the record base with a shared notice.
        /// </summary>
        private void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.OnPropertyChanged(eventArgs);
        }
    }
}
