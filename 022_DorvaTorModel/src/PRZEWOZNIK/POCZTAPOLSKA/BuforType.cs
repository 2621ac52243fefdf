/*
 * Plain settable data for one buffer record, with no validation or change notification.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class BuforType
    {
        public int idBufor { get; set; }
        public DateTime dataNadania { get; set; }
        public int urzadNadania { get; set; }
        public string opis { get; set; }
        public bool active { get; set; }
    }
}
