/*
 * Three delegate signatures for network helper events, each passing a sender and its own argument
 * type.
 */
namespace Logistik2Client
{
	public delegate void OnNetWorkHelperEvent(object sender, NetWorkHelperEvent e);
	
	public delegate void OnNetWorkHelperErrorEvent(object sender, NetWorkHelperErrorEvent e);

	public delegate void OnNetWorkHelperFinishEvent(object sender, NetWorkHelperFinishEvent e);
}
