/*
 * Exception types raised when an API response cannot be turned into the expected result.
 */
using System;
using System.Collections.Generic;

namespace Au.Com.Cricket.ApiV2.Client
{
    /// <summary>
    /// Adds a typed Result alongside the status, body and headers kept by the base type.
    /// </summary>
    public class ApiException<TResult> : ApiException
    {
        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result, Exception innerException)
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }

        public TResult Result { get; }
    }

    public class ApiException : Exception
    {
        /// <summary>
        /// The message gets the status and at most the first 512 characters of the body; for
        /// example, a 2000-character body is cut to 512, and null shows as "(null)".
        /// </summary>
        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + (response == null ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }

        public string Response { get; }

        public int StatusCode { get; }

        /// <summary>
        /// Prints the untruncated body before the standard exception text.
        /// </summary>
        public override string ToString()
        {
            return "HTTP Response: \n\n" + Response + "\n\n" + base.ToString();
        }
    }
}
