namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The connection string of the program's Firebird database; every call opens its own FbDbContext on it.
        /// </summary>
        public BazaDanychPP(string connString)
        {
            _connString = connString;
        }
    }
}
