namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK.PARAMETRY
{
    /// <summary>
    /// A party (sender, recipient or payer) of the JSON note. Property names are the wire field
    /// names, the same fields the service's XML insert names with the party's prefix.
    /// </summary>
    [System.Serializable]
    public class AdresApi
    {
        public string id { get; set; }

        public string kod_obcy { get; set; }

        public string nazwa { get; set; }

        public string skrot_nazwy { get; set; }

        public string telefon { get; set; }

        public string nip { get; set; }

        public string kraj { get; set; }

        public string kod_pocztowy { get; set; }

        public string miejscowosc { get; set; }

        public string ulica { get; set; }
    }
}
