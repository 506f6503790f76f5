using System.ServiceModel;

namespace AuthService
{
    [ServiceContract]
    public interface IAuthService
    {
        /// <summary>
        /// Both operations are part of the published contract, and changing a signature breaks
        /// generated client proxies.
        /// </summary>
        [OperationContract]
        string HeartBeat(int value);

        [OperationContract]
        AuthorizeResponse Authorize(AuthorizeRequest req);
    }
}
