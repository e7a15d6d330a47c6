namespace BriroTra.Http
{
    /// <summary>
    /// The program's embedded web server.
    /// </summary>
    public class ServerClass
    {
    }
}
