using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.TRACKING.Model
{
    /// <summary>
    /// Package
    /// </summary>
    [DataContract]
    public class Package
    {
    }
}
