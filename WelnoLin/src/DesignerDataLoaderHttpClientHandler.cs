using System.Net.Http;

namespace WelnoLin
{
    /// <summary>
    /// The handler shared by DesignerDataLoader's clients.
    /// </summary>
    class DesignerDataLoaderHttpClientHandler : HttpClientHandler
    {
    }
}
