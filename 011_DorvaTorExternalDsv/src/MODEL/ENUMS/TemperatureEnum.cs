namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Unit of temperature
    /// </summary>
    public enum TemperatureEnum
    {
        /// <summary>
        /// Temperature in celcius
        /// </summary>
        C=0
        ,
        /// <summary>
        /// Temperature in fahrenheit
        /// </summary>
        F=1
    }
}
