// Stand-in for System.ServiceModel.Web.WebFaultException<T> (.NET's System.ServiceModel.Web),
// which Mono's System.ServiceModel.Web does not have: a fault carrying the HTTP status code that
// the web host answers with. The services (003, 011) throw it; they reference this assembly
// instead of System.ServiceModel.Web.
using System.Net;

namespace System.ServiceModel.Web
{
    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode)
            : base(detail, detail as string ?? statusCode.ToString())
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
