/*
 * Wraps RestSharp's typed Execute so that every unsuccessful response is logged as a warning with
 * its method, resource, status, error message and body, then returned unchanged.
 */
using RestSharp;
using Serilog;

namespace Clients.General.Extensions
{
    public static class RestClientExtensions
    {
        public static RestResponse<T> Execute<T>(
            this RestClient client,
            RestRequest request,
            ILogger logger)
        {
            var response = client.Execute<T>(request);

            // IsSuccessful is false for error statuses and also for transport failures, which set
            // ErrorException and leave StatusCode at zero.
            if (!response.IsSuccessful)
            {
                logger.Warning(
                    response.ErrorException,
                    "{Method} {Resource} failed with {StatusCode}: {ErrorMessage} {Content}",
                    request.Method,
                    request.Resource,
                    response.StatusCode,
                    response.ErrorMessage,
                    response.Content);
            }

            return response;
        }
    }
}
