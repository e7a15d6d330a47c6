namespace BriroTra
{
    /// <summary>
    /// Log ids of protocol messages. The id sets the severity in Program.Log; these are all
    /// information.
    /// </summary>
    public static class MessageType
    {
        public const int PRTCL_MICRO_SCAN_END = 2510;
        public const int PRTCL_MICRO_SCAN_STATS = 2520;
        public const int PRTCL_MOVING_STAGE = 2530;
    }
}
