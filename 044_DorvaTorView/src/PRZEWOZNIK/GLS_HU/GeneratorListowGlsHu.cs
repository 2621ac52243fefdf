namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    /// <summary>
    /// What the GLS list screen can save lists from. HasPP2Export tells whether lists of the program (PP2) are on the
    /// screen, so whether its save buttons offer saving a selected one again beside the list entered by hand.
    /// </summary>
    public class GeneratorListowGlsHu
    {
        public GeneratorListowGlsHu(bool hasPP2Export)
        {
            HasPP2Export = hasPP2Export;
        }

        public bool HasPP2Export { get; }
    }
}
