/*
 * Bundles an HTTP response message with a typed result and an error text, so a caller receives the
 * raw response, the parsed value and any failure message together.
 */
using System.Net.Http;

namespace Common.Mobile.Models.Communication
{
    public class ModelApiResponse<T>
    {
        public HttpResponseMessage ResponseMessage { get; set; }
        public string ErrorMessage { get; }
        public T Result { get; set; }

        /// <summary>
        /// For success cases: the error message becomes the empty string, not null.
        /// </summary>
        public ModelApiResponse(HttpResponseMessage responseMessage, T result)
            : this(responseMessage, string.Empty, result)
        {
        }

        public ModelApiResponse(HttpResponseMessage responseMessage, string errorMessage, T result)
        {
            ResponseMessage = responseMessage;
            ErrorMessage = errorMessage;
            Result = result;
        }
    }
}
