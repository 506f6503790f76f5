/*
 * WCF contract with a heartbeat probe and an authorize operation.
 */
using System.ServiceModel;
using System.ServiceModel.Web;

namespace AuthService
{
    [ServiceContract]
    public interface IAuthService
    {
        [OperationContract]
        string HeartBeat(int value);

        /// <summary>
        /// Authorize is a JSON POST for web callers; HeartBeat has no WebInvoke attribute.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        AuthorizeResponse Authorize(AuthorizeRequest req);
    }
}
