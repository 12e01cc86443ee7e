/*
 * Pairs a socket with its own fixed 2048-byte buffer.
 */
using System.Net.Sockets;

namespace PickMasterPP.DataLayer
{
    public class StateObject
    {
        public Socket workSocket;
        public const int BUFFER_SIZE = 2048;
        public byte[] buffer = new byte[BUFFER_SIZE];
    }
}
