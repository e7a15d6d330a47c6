namespace BriroTra.Http
{
    /// <summary>
    /// Log ids of the web server; the number sets the severity in Program.Log.
    /// </summary>
    public enum elog
    {
        Information_3200 = 3200,
        Information_3210 = 3210,
        Information_3220 = 3220,
        Information_3240 = 3240,
        Error_7240 = 7240,
    }
}
