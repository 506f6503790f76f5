using AdkNet4Wrapper;

namespace BeltaVex.Adk
{
    /// <summary>
    /// Opens the company with AdkOpen (no login).
    /// </summary>
    public static class AdkConnect1
    {
        public static Api.ADKERROR Open(string commonFiles, string companyPath)
        {
            return Api.AdkOpen(ref commonFiles, ref companyPath);
        }
    }

    /// <summary>
    /// Opens the company with AdkOpen2, logging in as a Visma user (ADK 2017.1 and later).
    /// </summary>
    public static class AdkConnect2
    {
        public static Api.ADKERROR Open(string commonFiles, string companyPath, string user, string password)
        {
            return Api.AdkOpen2(ref commonFiles, ref companyPath, ref user, ref password);
        }
    }
}
