namespace DorvaTor.External.Dsv.MODEL
{
    /// <summary>
    /// Customs instructions, held as free text.
    /// </summary>
    public class CustomsClearance
    {
        // instrukcja odprawy celnej
        public string customsClearance { get; set; }

        // instrukcja deklaracji eksportowej
        public string customsExportDeclaration { get; set; }
    }
}
