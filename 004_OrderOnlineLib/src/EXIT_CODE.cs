namespace OrderOnlineLib
{
    /// <summary>
    /// The State a controller sets on its response: 0 is success, as everywhere in the service.
    /// </summary>
    public enum EXIT_CODE
    {
        OK = 0,
        ERROR = -1,
        FAILED = -2
    }
}
