/*
 * Provides one byte-stream connection shape for a TCP client, a single-connection TCP server and a
 * serial port, each with connect, send, read and disconnect. Every instance takes the lowest free
 * message ID from 2000 upward out of a shared sorted list and gives it back in its finalizer; that
 * ID tags every listener callback. doConnect opens the link, reports OnConnected, then starts a
 * background thread that polls readData and forwards each chunk to the registered listener until
 * the link closes. Register the listener before doConnect so it receives OnConnected and the first
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace Norrarix.Io
{
    public abstract class IoInterface
    {
        protected IReceiverListener mReceiverListener = null;
        /// <summary>
        /// Set by the read thread while it runs, so a second doConnect does not start another
        /// reader.
        /// </summary>
        protected bool m_bIsRunThread = false;
        /// <summary>
        /// Candidate ID; the constructor raises it past IDs that are already taken.
        /// </summary>
        private int mMsgId = 2000;       
        /// <summary>
        /// Ascending list of the IDs held by live instances, shared across all subclasses and
        /// guarded by msgIdlocker.
        /// </summary>
        private static List<int> g_msgIdList = new List<int>();
        private static object msgIdlocker = new object();

        public abstract eIoType getIoType();
        public abstract bool isConnect();
        /**
          发送数据包.
          @param nLength[in] 数据包字节数.
          @param data[in] 数据包起始指针.
          @return			true--成功,false--失败(通信口已断开等原因) .
        */
        public abstract bool sendData(int nLength, byte[] data);
        /// <summary>
        /// Fills data from the start and returns the byte count; 0 means nothing was read or the
        /// read failed.
        /// </summary>
        protected abstract int readData(byte[] data, int nMaxLength);
        public abstract bool doConnect();
        public abstract void disConnect();

        public IoInterface()
        {
            // Walks the sorted list while entries equal the candidate, raising the candidate each
            // time, and stops at the first gap. With 2000, 2001 and 2003 taken, it passes 2000 and
            // 2001, stops at 2003 with candidate 2002, and inserts 2002 there, so the list stays
            // sorted.
            int i = 0;
            lock (msgIdlocker)
            {
                for (i = 0; i < g_msgIdList.Count; i++)
                {
                    if (g_msgIdList[i] < mMsgId || g_msgIdList[i] != mMsgId)
                    {
                        break;
                    }
                    mMsgId++;
                }
                // Inserting at the stop position keeps the list ordered; when every entry was
                // consecutive, the new ID goes at the end.
                if (i < g_msgIdList.Count)
                {
                    g_msgIdList.Insert(i, mMsgId);
                }
                else
                {
                    g_msgIdList.Add(mMsgId);
                }
            }
        }

        public void regIoListener(IReceiverListener listener)
        {
            mReceiverListener = listener;
        }
        public void unRegIoListener()
        {
            mReceiverListener = null;
        }

        public int getMsgId()
        {
            return mMsgId;
        }

        /// <summary>
        /// Read loop shared by all subclasses, run on its own thread with the instance as its
        /// argument.
        /// </summary>
        protected static void threadFuncRead(Object pIo)
        {
            IoInterface pReceiverIo = (IoInterface)pIo;
            if (pReceiverIo == null)
            {
                return;
            }
            // A running reader already serves this instance, so this thread leaves at once.
            if (pReceiverIo.m_bIsRunThread)
            {
                return;
            }
            pReceiverIo.m_bIsRunThread = true;

            // One buffer is reused for every read, so a listener must copy any bytes it wants to
            // keep before returning; the next pass overwrites them.
            byte[] newBuf = new byte[4096];

            while (pReceiverIo.isConnect())
            {
                // Chunks are forwarded as read, including zero-length results; the loop ends only
                // when isConnect turns false, which IoSocket causes by disconnecting on a failed
                // read.
                int nLength = pReceiverIo.readData(newBuf, 4096);
                if (pReceiverIo.mReceiverListener != null)
                {
                    pReceiverIo.mReceiverListener.OnReceiverCallBack(pReceiverIo.getMsgId(), nLength, newBuf);
                }
                // The 100 ms pause between reads limits the poll rate; data that arrives meanwhile
                // waits in the socket or port buffer.
                Thread.Sleep(100);
            }

            // Cleared on exit so a later doConnect can start a fresh reader.
            pReceiverIo.m_bIsRunThread = false;
        }

        /// <summary>
        /// Returns this instance's ID to the shared list so a new instance can reuse it.
        /// </summary>
        ~IoInterface()
        {
            lock (msgIdlocker)
            {
                for (int i = 0; i < g_msgIdList.Count; i++)
                {
                    if (g_msgIdList[i] == getMsgId())
                    {
                        g_msgIdList.RemoveAt(i);
                        return;
                    }
                }
            }
        }
    }

    public class IoSocket : IoInterface
    {
        protected Socket mnClientSocket = null;
        /// <summary>
        /// Static, so sends from all socket instances are serialised behind one lock.
        /// </summary>
        private static object sendLocker = new object();

        public IoSocket()
        {
            mnClientSocket = null;
        }
        /// <summary>
        /// Wraps a socket that is already connected, such as one accepted elsewhere; doConnect then
        /// starts reading from it.
        /// </summary>
        public IoSocket(Socket socket)
        {
            mnClientSocket = socket;
        }

        public override eIoType getIoType() { return eIoType.TYPE_IO_NULL; }

        /// <summary>
        /// Returns an empty string when there is no socket or its remote end point can't be read.
        /// </summary>
        public String getRemoteIp()
        {
            if (mnClientSocket != null)
            {
                try
                {
                    return ((IPEndPoint)mnClientSocket.RemoteEndPoint).Address.ToString();
                }
                catch (Exception)
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns 0 when there is no socket or its remote end point can't be read.
        /// </summary>
        public int getRemotePort()
        {
            if (mnClientSocket != null)
            {
                try
                {
                    return ((IPEndPoint)mnClientSocket.RemoteEndPoint).Port;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        public IPEndPoint getLocalIPEndPoint()
        {
            if (mnClientSocket != null)
            {
                return (IPEndPoint)mnClientSocket.LocalEndPoint;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Connected here means only that a socket is held; disConnect nulls it, which is how the
        /// read loop learns the link is gone.
        /// </summary>
        public override bool isConnect()
        {
            if (mnClientSocket == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public override bool sendData(int nLength, byte[] data)
        {
            if (mnClientSocket == null)
            {
                return false;
            }
            lock (sendLocker)
            {
                try
                {
                    // Any send error closes the whole connection and reports OnDisConnected before
                    // returning false.
                    mnClientSocket.Send(data, nLength, SocketFlags.None);
                }
                catch (Exception)
                {
                    disConnect();
                    return false;
                }
            }
            
            return true;
        }

        protected override int readData(byte[] data, int nMaxLength)
        {
            if (mnClientSocket == null)
            {
                return 0;
            }

            int nLength = 0;
            try
            {
                // Receive blocks until data arrives and fills the buffer from the start;
                // nMaxLength is not passed, so the buffer's own length is the limit.
                nLength = mnClientSocket.Receive(data);
            }
            catch (Exception)
            {
                nLength = 0;
            }

            // Zero bytes means the peer closed the connection, and an exception is treated the
            // same way, so both disconnect and end the read loop.
            if (nLength <= 0)
            {
                disConnect();
            }

            return nLength;
        }

        public override bool doConnect()
        {
            if (mnClientSocket == null)
            {
                return false;
            }

            // OnConnected is raised before the reader starts, so the listener sees it before any
            // data.
            if (mReceiverListener != null)
            {
                mReceiverListener.OnConnected(getMsgId());
            }

            // A running reader already serves this socket, so no new one is started and true is
            // returned.
            if (m_bIsRunThread)
            {
                return true;
            }

            try
            {
                Thread threadFunc = new Thread(new ParameterizedThreadStart(IoInterface.threadFuncRead));
                threadFunc.Start(this);
            }
            catch (Exception)
            {
                disConnect();
                return false;
            }

            return true;
        }

        public override void disConnect()
        {
            if (mnClientSocket != null)
            {
                try
                {
                    // Shutdown before Close lets the peer see an orderly close; the field is
                    // cleared whether or not either call throws.
                    mnClientSocket.Shutdown(SocketShutdown.Both);
                    mnClientSocket.Close();
                }
                catch (Exception)
                {
                    mnClientSocket = null;
                }
                mnClientSocket = null;
                // The 500 ms pause comes before OnDisConnected and runs on whichever thread called
                // disConnect, including the read thread.
                Thread.Sleep(500);
                if (mReceiverListener != null)
                {
                    mReceiverListener.OnDisConnected(getMsgId());
                }
            }
        }
    }

    /*!
 * 网络IO访问(Tcp客户端).
*/
    public class IoSocketClient : IoSocket
    {
        /// <summary>
        /// Default target, used until setIp or the two-argument constructor changes it.
        /// </summary>
        protected String mstrAddressIP = "127.0.0.1";
        protected int mnPort = 6000;

        public IoSocketClient()
        {

        }
        public IoSocketClient(String strIp, int nPort)
        {
            mstrAddressIP = strIp;
            mnPort = nPort;
        }

        public override eIoType getIoType() { return eIoType.TYPE_IO_TCP_CLIENT; }

        //设置连接参数
        public void setIp(String strIp) { mstrAddressIP = strIp; }
        public string getIp()
        {
            return mstrAddressIP;
        }

        public void setPort(int nPort) { mnPort = nPort; }
        public int getPort()
        {
            return mnPort;
        }

        public override bool doConnect()
        {
            // An existing connection makes this fail rather than reconnect; call disConnect first
            // to switch target.
            if (isConnect())
            {
                return false;
            }

            Socket clientSocket = null;
            try
            {
                // Parse accepts only a literal address, not a host name, and the socket is IPv4,
                // so an IPv6 address fails at Connect and the method returns false.
                IPAddress ip = IPAddress.Parse(mstrAddressIP);
                clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Connect blocks until the peer accepts or the attempt fails; the field is
                // assigned only on success, so isConnect stays false after a failure.
                clientSocket.Connect(new IPEndPoint(ip, mnPort));
            }
            catch (Exception)
            {
                return false;
            }
            mnClientSocket = clientSocket;
            return base.doConnect();
        }
    }

    /*!
     * 网络IO访问(Tcp服务器).
    */
    public class IoSocketServer : IoSocket
    {
        /// <summary>
        /// Listening socket, non-null only between a successful bind and the end of Accept.
        /// </summary>
        protected Socket mServerSocket = null;
        protected int mnPort = 6000;

        public IoSocketServer()
        {

        }
        public IoSocketServer(int nPort)
        {
            mnPort = nPort;
        }

        public override eIoType getIoType() { return eIoType.TYPE_IO_TCP_SERVER; }
        //设置连接参数
        public void setPort(int nPort) { mnPort = nPort; }
        public int getPort()
        {
            return mnPort;
        }

        /// <summary>
        /// Returns true as soon as the listen thread starts, before binding; a later bind failure
        /// is silent and leaves isConnect false.
        /// </summary>
        public override bool doConnect()
        {
            if (isConnect())
            {
                return false;
            }
            try
            {
                Thread transTreadFunc = new Thread(new ParameterizedThreadStart(threadListenFun));
                transTreadFunc.Start(this);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closing the listening socket makes a pending Accept throw, which ends the listen thread;
        /// base.disConnect then closes any accepted client. Each step that had a socket raises its
        /// own OnDisConnected.
        /// </summary>
        public override void disConnect()
        {
            if (mServerSocket != null)
            {
                try
                {
                    mServerSocket.Close();
                }
                catch (Exception)
                {

                }

                mServerSocket = null;
                if (mReceiverListener != null)
                {
                    mReceiverListener.OnDisConnected(getMsgId());
                }
            }

            base.disConnect();
        }

        public override bool isConnect()
        {
            // True while waiting for a client as well as while connected to one.
            return (mnClientSocket != null) || (mServerSocket != null);
        }

        private static void threadListenFun(Object server)
        {
            IoSocketServer Server = (IoSocketServer)server;
            if (Server == null)
            {
                return;
            }

            Server.startListenClient();
        }

        // 开始监听客户端
        protected void startListenClient()
        {
            if (mServerSocket != null)
            {
                return;
            }
            try
            {
                mServerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                mServerSocket.Bind(new IPEndPoint(IPAddress.Any, mnPort));
                // Binds all local IPv4 addresses on mnPort; a port already in use lands in the
                // catch, and the thread simply ends.
                mServerSocket.Listen(100);
            }
            catch (Exception)
            {
                mServerSocket = null;
                return;
            }
            Socket client = null;
            try
            {
                // Accept blocks this thread until one client connects or the listening socket is
                // closed.
                client = mServerSocket.Accept();
            }
            catch (Exception)
            {
                client = null;
            }
            if (client != null)
            {
                // The accepted client becomes the connection, and the inherited doConnect raises
                // OnConnected and starts the read thread.
                mnClientSocket = client;
                base.doConnect();
            }
            // The listening socket is closed after the first client, so only one client is served
            // per doConnect; a new doConnect is needed after that client drops.
            if (mServerSocket != null)
            {
                try
                {
                    mServerSocket.Close();
                }
                catch (Exception)
                {

                }
                mServerSocket = null;
            }
        }
    }

    /*!
     * Com端口IO访问.
    */
    public class IoCom : IoInterface
    {
        private SerialPort mSerialPort = null;
        /// <summary>
        /// Port number, formatted into the port name, so 3 opens COM3.
        /// </summary>
        protected int mnCom;
        protected int mnBaud = 9600;

        public IoCom() { }
        public IoCom(int nCom, int nBaud)
        {
            mnCom = nCom;
            mnBaud = nBaud;
        }

        public override eIoType getIoType() { return eIoType.TYPE_IO_COM; }
        //设置连接参数
        public void setCom(int nCom) { mnCom = nCom; }
        public int getCom()
        {
            return mnCom;
        }
        public void setBaud(int nBaud) { mnBaud = nBaud; }
        public int getBaud()
        {
            return mnBaud;
        }

        public override bool sendData(int nLength, byte[] data)
        {
            if (mSerialPort == null)
            {
                return false;
            }
            try
            {
                mSerialPort.Write(data, 0, nLength);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        protected override int readData(byte[] data, int nMaxLength)
        {
            if (mSerialPort == null)
            {
                return 0;
            }

            int nLength = 0;
            try
            {
                // SerialPort.Read waits for at least one byte up to its read timeout, left at its
                // default here, and returns up to nMaxLength bytes.
                nLength = mSerialPort.Read(data, 0, nMaxLength);
            }
            catch (Exception)
            {
                nLength = 0;
            }

            // A failed read returns 0 without closing the port, so the read loop keeps polling
            // while the port stays open.
            return nLength;
        }

        public override bool doConnect()
        {
            if (isConnect())
            {
                return false;
            }

            // A reader still running from an earlier open makes this return true without opening a
            // port.
            if (m_bIsRunThread)
            {
                return true;
            }

            SerialPort serialPort = new SerialPort();
            // Fixed framing of 8 data bits, no parity, one stop bit and no flow control; only the
            // port number and baud rate can be set.
            serialPort.PortName = String.Format("COM{0}", mnCom);
            serialPort.BaudRate = mnBaud;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.DataBits = 8;
            serialPort.Handshake = Handshake.None;

            try
            {
                serialPort.Open();
            }
            catch (Exception)
            {
                return false;
            }

            // Stored only after Open succeeds, so a failed open leaves isConnect false.
            mSerialPort = serialPort;

            if (mReceiverListener != null)
            {
                mReceiverListener.OnConnected(getMsgId());
            }

            try
            {
                Thread threadFunc = new Thread(new ParameterizedThreadStart(IoInterface.threadFuncRead));
                threadFunc.Start(this);
            }
            catch (Exception)
            {
                disConnect();
                return false;
            }

            return true;
        }

        public override void disConnect()
        {
            // Does nothing, and raises no OnDisConnected, unless the port is open.
            if (isConnect())
            {
                try
                {
                    mSerialPort.Close();
                }
                catch (Exception)
                {

                }
                mSerialPort = null;

                if (mReceiverListener != null)
                {
                    mReceiverListener.OnDisConnected(getMsgId());
                }
            }
        }

        public override bool isConnect()
        {
            if (mSerialPort != null && mSerialPort.IsOpen)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

}
