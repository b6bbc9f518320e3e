namespace BamLog
{
    /// <summary>
    /// Constants used by the BamLog web service calls.
    /// </summary>
    internal class BAMConstants
    {
        /// <summary>
        /// Yahoo Maps geocoding V1 address, up to and including the application id parameter.
        /// </summary>
        public const string YahooURL = "http://local.yahooapis.com/MapsService/V1/geocode?appid=";

        /// <summary>
        /// Application id sent to the Yahoo geocoder.
        /// </summary>
        public const string YahooAppID = "BamLog";
    }
}
