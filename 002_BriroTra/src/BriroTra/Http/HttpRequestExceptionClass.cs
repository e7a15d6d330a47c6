using System;

namespace BriroTra.Http
{
    /// <summary>
    /// Thrown while serving a request; the server answers with this status code.
    /// </summary>
    public class HttpRequestExceptionClass : Exception
    {
        public string strStatusCode { get; private set; }

        public HttpRequestExceptionClass(string strStatusCode) : base(strStatusCode + " " + StatusCodesClass.StringGet_str(strStatusCode))
        {
            this.strStatusCode = strStatusCode;
        }
    }
}
