using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Socket callbacks run on pool threads and only queue events under locker. Run, called from the
/// main loop, delivers them, so the abstract handlers always run on the thread that calls Run.
/// </summary>
public abstract class ISocket
{
	private const int BUF_LEN = 262144;
	/// <summary>
	/// Holds received payloads, without headers, until Run pops them. It is twice BUF_LEN, so it
	/// can absorb a backlog of up to two full receive buffers.
	/// </summary>
	private const int RECV_LOOPBUF_LEN = 524288;
	private const int PACK_HEADER_LEN = 8;
    private const UInt16 PKG_MARK = 0xAA55;

	private Socket m_Socket;
    
	private string m_IP;
	private int m_Port;

	private byte[] m_DataBuffer;
	private int m_nNowInPos;
	private LoopBuffer m_RecvLoopBuffer;

	private byte[] m_SendMsgBuffer;
	private byte[] m_RecvMsgBuffer;
	
	private bool hasCalledConnected;

	private object locker = new object();
	private ArrayList m_PushEvents = new ArrayList();
	private ArrayList m_Events = new ArrayList();

	//Methods that child class must override
	public abstract void OnConnect();
	public abstract void OnRecv(byte[] Data, int Length);
	public abstract void OnError(int ErrorCode);
	public abstract void OnClose();
	
	public ISocket()
	{
		m_DataBuffer = new byte[BUF_LEN];
		m_nNowInPos = 0;
		m_RecvLoopBuffer = new LoopBuffer(RECV_LOOPBUF_LEN);
		m_SendMsgBuffer = new byte[BUF_LEN];
		m_RecvMsgBuffer = new byte[BUF_LEN];
	}
	
	private void Reset()
	{
		lock (locker)
		{
			m_nNowInPos = 0;
			m_RecvLoopBuffer.Reset();
		}
	}

	// Connect to the remote host.
	public void Connect(string RemoteIP, int RemotePort)
	{
		//Init:
		m_IP = RemoteIP;
		m_Port = RemotePort;

        Debug.Log("will connect to ip : " + m_IP + " port : " + m_Port);

		Reconnect();
	}

    public void Reconnect()
    {
        // Stops a second BeginConnect while one is pending. ConnectCallBack, or a failed start
        // below, clears it.
        if (hasCalledConnected) return;

        if (IsConnect())
        {
            Debug.Log("socket is connected");
            return;
        }

        hasCalledConnected = true;

        //sockets must be reset
        Reset();
        // Create the socket object
        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            // Only the first resolved address is tried.
            IPAddress[] adds = Dns.GetHostAddresses(m_IP);
            var s = new IPEndPoint(adds[0], m_Port);
            m_Socket.BeginConnect(s, new AsyncCallback(ConnectCallBack), m_Socket);
        }
        catch (SocketException e)
        {
            hasCalledConnected = false;
            PushEvent(ENNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
            Close();
        }
    }


	// Close the Socket connection.
	public void Close(bool isForce = false)
	{
		// Cleared before the close, so callbacks of the closed socket find it is no longer m_Socket.
		Socket socket = m_Socket;
		m_Socket = null;
		if (socket != null && socket.Connected)
		{
			socket.Close();
		}

		//Push close notification...
		if (!isForce)
		{
			// A forced close raises no EVENT_CLOSE, so OnClose is not called.
			PushEvent(ENNetEvent.EVENT_CLOSE, 0);
		}

		Debug.Log("socket closed");
	}

	// judge if we're connected
	public bool IsConnect()
	{
		if (m_Socket == null)
		{
			return false;
		}

		return m_Socket.Connected;
	}

	// Send data to the remote host.
	protected bool Send(byte[] Data, int Length)
	{
		if (m_Socket == null)
		{
			Debug.LogError("Socket not created.");
			return false;
		}

		if (m_Socket.Connected == false)
		{
			Debug.LogError("Socket not connected.");
			return false;
		}

		// Header plus payload must fit m_SendMsgBuffer.
		if (Length > BUF_LEN - PACK_HEADER_LEN)
		{
			PushEvent(ENNetEvent.EVENT_ERROR, -2);
			Close();
			Debug.LogError("Send length too long, over BUF_LEN:" + Length);
			return false;
		}

		// This is the binding limit, 65535 - 8 = 65527 bytes, because BUF_LEN - 8 = 262136 is
		// larger.
		if (Length > UInt16.MaxValue - PACK_HEADER_LEN)
		{
			PushEvent(ENNetEvent.EVENT_ERROR, -2);
			Close();
			Debug.LogError("Send length too long, over UINT16:" + Length);
			return false;
		}

		byte[] header = BuildHeader(Length);

		header.CopyTo(m_SendMsgBuffer, 0);

		//Copy data after header.
		Array.Copy(Data, 0, m_SendMsgBuffer, PACK_HEADER_LEN, Length);

		int nSendTotal = PACK_HEADER_LEN + Length;
		// The caller is blocked for up to about 1000 ms of retries, sleeping 30 ms on each
		// full-buffer error.
		int nTimeOut = 1000;
		// A timeout of 0 means Send itself never times out. The 1000 ms limit is checked only
		// between partial sends.
		m_Socket.SendTimeout = 0;
		int nTime = Environment.TickCount;
		int nSent = 0;
		do
		{
			if (Environment.TickCount > nTime + nTimeOut)
			{
				PushEvent(ENNetEvent.EVENT_ERROR, -2);
				Close();
				return false;
			}

			try
			{
				nSent += m_Socket.Send(m_SendMsgBuffer, nSent, nSendTotal - nSent, SocketFlags.None);
			}
			catch (SocketException e)
			{
				if (e.SocketErrorCode == SocketError.WouldBlock ||
					e.SocketErrorCode == SocketError.IOPending ||
					e.SocketErrorCode == SocketError.NoBufferSpaceAvailable)
				{
					// socket buffer is probably full, wait and try again
					System.Threading.Thread.Sleep(30);
				}
				else
				{
					PushEvent(ENNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
					Close();
					return false;
				}
			}
		}
		while (nSent < nSendTotal);

		return true;
	}

    private void PushEvent(ENNetEvent enEvent, int nParam)
    {
        SNetEvent sNetEvent;
        sNetEvent = new SNetEvent();

        sNetEvent.enEvent = enEvent;
        sNetEvent.nParam = nParam;

        lock (locker)
        {
            m_PushEvents.Add(sNetEvent);
        }
    }

	private void ConnectCallBack(IAsyncResult AR)
	{
		// Cleared first so Reconnect is allowed again whatever the outcome.
		hasCalledConnected=false;

		Socket socket = (Socket)AR.AsyncState;
		try
		{
			// A socket closed or replaced since (Close, Reconnect) reports nothing.
			if (socket != m_Socket)
            {
                return;
            }

			socket.EndConnect(AR);

			PushEvent(ENNetEvent.EVENT_CONNECT, 0);

			socket.BeginReceive(m_DataBuffer, m_nNowInPos, m_DataBuffer.Length, SocketFlags.None,
				new AsyncCallback(ReceiveCallBack), socket);
		}
		catch (SocketException e)
		{
			Debug.LogError("Exception: " + e.ToString());
			PushEvent(ENNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
			Close();
		}
		catch (ObjectDisposedException)
		{
			// Closed meanwhile by Close.
		}
	}

	//处理 EndRcecive 中的Exception
	private void ReceiveCallBack(IAsyncResult AR)
	{
		Socket socket = (Socket)AR.AsyncState;
        try
		{
			// A socket closed or replaced since (Close, Reconnect) reports nothing.
			if (socket != m_Socket)
            {
                return;
            }

            int nRetSize = socket.EndReceive(AR);

			// No bytes: the server has closed the connection.
			if (nRetSize == 0)
			{
				Close();
				return;
			}
            
			m_nNowInPos += nRetSize;

			// Pops every complete packet in the buffer. A partial packet stays at offset 0 for the
			// next receive.
			do
			{
				int nCanPop = CheckHeader();

				if (nCanPop < 0) //bad packet
				{
					PushEvent(ENNetEvent.EVENT_ERROR, -1);
					Close();
					return;
				}
				else if (nCanPop > 0) //a full packet is available
				{
					//OK, Remove header
					//将包的内容长度赋值给消息缓存池
					
					bool bSuccess = false;
					lock (locker)
					{
						// Under the lock because Run pops from the same loop buffer on another
						// thread.
						bSuccess = m_RecvLoopBuffer.Push(m_DataBuffer, PACK_HEADER_LEN, nCanPop);
					}


					if (!bSuccess)
					{
						PushEvent(ENNetEvent.EVENT_ERROR, -3);
						Close();
						return;
					}

					//event me,消息包可以取出有效的 就调用Event方法
					//具体处理方法由子类自己实现 
					PushEvent(ENNetEvent.EVENT_RECV, nCanPop);

					//如果还缓存区内部还存在数据
					m_nNowInPos -= nCanPop + PACK_HEADER_LEN;

					// Shifts leftovers to the front so the next header is always at offset 0. For
					// example, with 100 bytes in and a 40-byte payload, 100 - 48 = 52 bytes move
					// to offset 0.
					if (m_nNowInPos > 0)
					{
						Array.Copy(m_DataBuffer, PACK_HEADER_LEN + nCanPop, m_DataBuffer, 0, m_nNowInPos);
					}
				}
				else//跳出这个循环，等待下一个消息包到来
					break;

			}
			while (m_nNowInPos > 0);

			// Appends after any leftover partial packet.
			socket.BeginReceive(m_DataBuffer, m_nNowInPos, m_DataBuffer.Length - m_nNowInPos, SocketFlags.None,
					new AsyncCallback(ReceiveCallBack), socket);
		}
		catch (SocketException e)
		{
			Debug.LogError("Connected: " + socket.Connected + ". Exception: " + e.ToString());
			PushEvent(ENNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
			Close();
		}
		catch (ObjectDisposedException)
		{
			// Closed meanwhile by Close.
		}
	}

	private void SendCallBack(IAsyncResult AR)
	{
		try
		{
			if (m_Socket == null)
            {
                return;
            }

			m_Socket.EndSend(AR);
		}
		catch (SocketException e)
		{
			Debug.LogError("Exception: " + e.ToString());
			PushEvent(ENNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
			Close();
		}
	}

	//Check how many bytes we could pop.
	//return value:
	//0: can't pop
	//>0: length we can pop
	//-1: bad header, the connection has to be closed
	private int CheckHeader()//检查并解析包头部包是否正确
	{
		if (m_nNowInPos < PACK_HEADER_LEN)
        {
            return 0;
        }

		SPacketHeader sPackHeader;
		sPackHeader = new SPacketHeader();
		sPackHeader = (SPacketHeader)Utility.BytesToStruct(m_DataBuffer, sPackHeader.GetType());

		// All header fields are big-endian on the wire.
		UInt16 usMark = (UInt16)System.Net.IPAddress.NetworkToHostOrder((short)sPackHeader.wMark);
		UInt32 uiPacketLen = (UInt32)System.Net.IPAddress.NetworkToHostOrder((int)sPackHeader.dwDataLen);
		UInt16 usCheckSum = (UInt16)System.Net.IPAddress.NetworkToHostOrder((short)sPackHeader.wCheckSum);

		//Header check failed? Close.
        if (usMark != PKG_MARK)
        {
            Debug.Log("Mark error!" + usMark + ", should be: " + PKG_MARK);
            return -1;
        }

		//CheckSum check failed? Close.
		if (usCheckSum != (((uiPacketLen & 0xFFFF ^ 0xBBCC) & 0x88AA) & 0xFFFF))
		{
			Debug.Log("CheckSum error!");
			return -1;
		}

		//Length can never fit in the receive buffer? Close.
		if (uiPacketLen > BUF_LEN - PACK_HEADER_LEN)
		{
			Debug.Log("Packet length error!" + uiPacketLen);
			return -1;
		}

		//If lenth is ok, does mean we have a full package?
		if (m_nNowInPos >= uiPacketLen + PACK_HEADER_LEN)
			return (int)uiPacketLen;
		else	//not enough data
			return 0;
	}
	//# Mark
	//# uiPacketLen contains length of the data after the header
	//# usCRC: ((uiPacketLen & 0xFFFF) ^ 0xBBCC) & 0x88AA
	private static byte[] BuildHeader(int Length)
	{
		SPacketHeader sPakHeader;
		sPakHeader = new SPacketHeader();

		UInt16 Mark = 0xAA55;

		sPakHeader.wMark = (UInt16)(IPAddress.HostToNetworkOrder((short)Mark));
		sPakHeader.dwDataLen = (UInt32)(IPAddress.HostToNetworkOrder(Length));
		// Same formula as in CheckHeader. The two must stay in step.
		sPakHeader.wCheckSum = (UInt16)(IPAddress.HostToNetworkOrder((short)(((Length & 0xFFFF ^ 0xBBCC) & 0x88AA))));

		return Utility.StructToBytes(sPakHeader);
	}

	//Handle received data
	public void Run()
	{
		// Events of the batch handed on so far, the one whose handler throws included.
		int nHandled = 0;
		try
		{
			// Handlers run while the lock is held, so the receive thread waits for them. If a
			// handler calls Close, the lock is re-entered on the same thread and its event is
			// queued for the next Run.
			lock (locker)
			{
				if (m_PushEvents.Count == 0)
				{
					return;
				}

				foreach (SNetEvent env in m_PushEvents)
				{
					m_Events.Add(env);
				}

				m_PushEvents.Clear();

				foreach (SNetEvent env in m_Events)
				{
					nHandled++;
					switch (env.enEvent)
					{
						case ENNetEvent.EVENT_CONNECT:
							OnConnect();
							break;
						case ENNetEvent.EVENT_RECV:
							// Pops exactly the bytes the receive thread pushed for this event.
							if (!m_RecvLoopBuffer.Pop(ref m_RecvMsgBuffer, env.nParam))
							{
								Debug.Log("Pop packet error!");
								Close();
							}
							else
							{
								OnRecv(m_RecvMsgBuffer, env.nParam);
							}
							break;
						case ENNetEvent.EVENT_CLOSE:
							OnClose();
							break;
						case ENNetEvent.EVENT_ERROR:
							OnError(env.nParam);
							break;
						default:
							Debug.Log("Never happen!");
							break;
					}
				}

				m_Events.Clear();
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Exception in Run: " + ex.ToString());
			// Events left over from the failed batch go back to the front of the queue for the next
			// Run: the loop buffer still holds their payloads.
			lock (locker)
			{
				m_PushEvents.InsertRange(0, m_Events.GetRange(nHandled, m_Events.Count - nHandled));
			}
			m_Events.Clear();
		}
	}
}
