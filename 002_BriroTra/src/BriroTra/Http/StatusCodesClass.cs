/*
 * Looks up the reason phrase written after the status code in the status line and on error pages.
 */
using System.Collections.Generic;

namespace BriroTra.Http
{
    /// <summary>
    /// Reason phrases of the HTTP status codes the server answers with.
    /// </summary>
    public static class StatusCodesClass
    {
        static readonly Dictionary<string, string> m_dictCodes = new Dictionary<string, string>
        {
            { "200", "OK" },
            { "400", "Bad Request" },
            { "403", "Forbidden" },
            { "404", "Not Found" },
            { "500", "Internal Server Error" },
        };

        public static string StringGet_str(string strCode)
        {
            string strText;
            // Any code not in the table gives an empty phrase, so the status line then ends with
            // the code and a space.
            return m_dictCodes.TryGetValue(strCode, out strText) ? strText : string.Empty;
        }
    }
}
