/*
 * Exception for a failed call to the ZaldaNo API, carrying the HTTP status code and an optional
 * BadResult body. Each of the three constructors stores both, and they differ only in message and
 * inner exception.
 */
using System;
using System.Linq;
using System.Net;
using ZaldaNo.Api.Models;

namespace ZaldaNo.Api
{
    public class BadResponseException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public BadResult Result { get; }
        /// <summary>
        /// Uses a fixed message, and Result stays null when no parsed body is passed.
        /// </summary>
        public BadResponseException(HttpStatusCode statusCode, BadResult result = null)
            : base("Bad response from ZaldaNo API")
        {
            this.StatusCode = statusCode;
            this.Result = result;
        }

        public BadResponseException(string message, HttpStatusCode statusCode, BadResult result = null)
            : base(message)
        {
            this.StatusCode = statusCode;
            this.Result = result;
        }

        public BadResponseException(string message, Exception innerException, HttpStatusCode statusCode, BadResult result = null)
            : base(message, innerException)
        {
            this.StatusCode = statusCode;
            this.Result = result;
        }
    }
}
