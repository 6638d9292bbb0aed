/*
 * Defines an exception with a settable response text beside its message.
 */
using System;

namespace _zenvoZa.Exceptions
{
    public class HttpClientException : Exception
    {
        public HttpClientException(string exceptionMessage) : base(exceptionMessage) { }

        public string response { get; set; }
    }
}
