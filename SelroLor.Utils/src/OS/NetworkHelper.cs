/*
 * Reports whether a TCP port can be bound on the loopback address by briefly starting a listener
 * there; Winsock error 10048 (address in use) gives false, other socket errors are rethrown.
 */
using System.Net;
using System.Net.Sockets;

namespace SelroLor.Utils.OS
{
    public class NetworkHelper
    {
        public static bool IsPortFree(int port)
        {
            try
            {
                TcpListener tcpListener = new TcpListener(IPAddress.Loopback, port);
                tcpListener.Start();
                tcpListener.Stop();
                return true;
            }
            catch (SocketException e)
            {
                if (e.ErrorCode == 10048)
                {
                    return false;
                }

                throw;
            }
        }
    }
}
