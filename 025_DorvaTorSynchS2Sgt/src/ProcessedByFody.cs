/// <summary>
/// Holds two internal string constants, one for the Fody version and one for its PropertyChanged
/// add-in.
/// </summary>
internal class ProcessedByFody {
        internal const string FodyVersion = "4.2.1.0";
        internal const string PropertyChanged = "2.6.1.0";
}
