/*
 * Internal struct that pairs a key string with a value string.
 */
using System.Net.Sockets;

namespace Norrarix.Common
{
    internal struct tagConfigItem
    {
        public string strKey;
        public string strValue;
    };
}
