/*
 * Aborts a Web API action by throwing an HttpResponseException whose response carries the given
 * status code and the message as plain text, so the call never returns.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace WebAccessCNC
{
    public static class APIException
    {
        public static void Throw(HttpStatusCode code,string message)
        {
            HttpResponseMessage responseMessage = new HttpResponseMessage(code)
            {
                Content = new StringContent(message)
            };

            throw new HttpResponseException(responseMessage);
        }
    }
}
