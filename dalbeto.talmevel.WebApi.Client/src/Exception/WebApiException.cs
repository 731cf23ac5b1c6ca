namespace dalbeto.talmevel.WebApi.Client.Exception
{
    /// <summary>
    /// Thrown by the file requests of ApiClient when the server answers with another status than 200.
    /// </summary>
    public class WebApiException : System.Exception
    {
        public WebApiException(string message) : base(message)
        {
        }
    }
}
