using System;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    /// <summary>
    /// One status of a parcel as the carrier reports it.
    /// </summary>
    public class StatusSkyLogistic
    {
        public string Id { get; set; }

        public string Kod { get; set; }

        public string Nazwa { get; set; }

        public string IdPaczki { get; set; }

        public string NumerPaczki { get; set; }

        public DateTime Data { get; set; }
    }
}
