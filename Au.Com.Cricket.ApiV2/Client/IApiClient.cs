using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Client
{
  /// <summary>
  /// Contract to define the behaviours of an ApiClient
  /// </summary>
  public interface IApiClient
  {
    /// <summary>
    /// Reads the Response incoming stream as a String.
    /// Needed to turn off this functionality
    /// to send Downloads across this interface.
    /// </summary>
    bool ReadResponseAsString { get; set; }

    /// <summary>
    /// Send the Http Request asynchronously to the
    /// specified server using the operation
    /// specified in the method and option
    /// specified using the body as the http content
    /// in the request message.
    /// </summary>
    /// <param name="request">The entire Http Request to be executed</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <typeparam name="T">The type of the expected outcoming message</typeparam>
    /// <returns>Http Response</returns>
    Task<T> SendAsync<T>(HttpRequestMessage request, CancellationToken cancellationToken);
  }
}
