/*
 * Keeps the exact LIST column spellings as constants, so every query or row read that uses them
 * changes together.
 */
namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Nazwy kolumn tabeli LIST
    /// </summary>
    public static class LabelsLIST
    {
        public const string Id = "ID";
        public const string Pms = "PMS";
        public const string DATA_EKSPORTU = "DATA_EKSPORTU";
        public const string ID_UZYT_MOD = "ID_UZYT_MOD";
    }
}
