namespace DorvaTor.ModelSTD.COMMON.GLOBALS
{
    /// <summary>
    /// The shared PropertyChangedEventArgs of the model classes (see DorvaTor.Model.jq) under the
    /// name some classes import as an alias.
    /// </summary>
    public class JednostkaPola : DorvaTor.Model.jq
    {
    }
}
