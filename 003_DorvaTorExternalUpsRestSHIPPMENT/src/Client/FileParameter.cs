namespace DorvaTor.External.UpsRest.SHIPPMENT.Client
{
    /// <summary>
    /// Represents a file passed to the API as a parameter.
    /// </summary>
    public class FileParameter
    {
    }
}
