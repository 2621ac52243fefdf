/*
 * Shared error fields (code, details, message, path, userMessage) inherited by Error200, Error400
 * and ParcelError; being abstract, only those subclasses can be instantiated.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    public abstract class ErrorBase
    {
        public string code { get; set; }
        public string details { get; set; }
        public string message { get; set; }
        public string path { get; set; }
        public string userMessage { get; set; }
    }
}
