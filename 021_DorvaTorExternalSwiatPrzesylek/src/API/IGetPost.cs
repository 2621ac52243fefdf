namespace DorvaTor.External.SwiatPrzesylek.API
{
    /// <summary>
    /// Sends the broker's requests; POST returns the reply body also when the server answers
    /// with an error.
    /// </summary>
    public interface IGetPost
    {
        string GET(string url);

        string POST(string url, string jsonContent);
    }
}
