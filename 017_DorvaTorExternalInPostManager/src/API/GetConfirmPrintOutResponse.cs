namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// SciezkaDoPliku is the path of the saved PDF; when it is empty the API's error is in
    /// ErrorKey and ErrorDes.
    /// </summary>
    public class GetConfirmPrintOutResponse
    {
        public string SciezkaDoPliku { get; set; }

        public string ErrorKey { get; set; }

        public string ErrorDes { get; set; }
    }
}
