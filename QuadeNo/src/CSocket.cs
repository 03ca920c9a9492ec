/*
 * Turns named message objects into length-prefixed byte packets and back, using one shared socket
 * instance that forwards connection events to an INetManager. Send runs Encode, which serializes
 * the object with EmpriseSerializer and lays out one byte of name length, the name, a four-byte
 * big-endian payload length and then the payload. OnRecv runs GetMsgData, which reads that layout
 * back, looks up the payload type by name in TypeRef.TpRef, and hands the name and object to
 * NetHandler.DealPacket. NetHandler must be set before any callback arrives, because OnConnect,
 * OnError and OnClose call straight through it.
 */
using System;

using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class CSocket : ISocket
{
    /////////////////////////////////////////////////////////////////////////////////////
    EmpriseSerializer m_serializer;

    private CSocket()
    {
        m_serializer = new EmpriseSerializer();
    }

    private static CSocket m_socket = null;
    /// <summary>
    /// Created on first read; the private constructor means every caller shares this one object and
    /// its serializer.
    /// </summary>
    static public CSocket Instance
    {
        get
        {
            if (null == m_socket)
            {
                return m_socket = new CSocket();
            }
            return m_socket;
        }
    }

    INetManager m_nethandler;
    public INetManager NetHandler
    {
        set
        {
            m_nethandler = value;
        }
        
        // A missing handler is logged and null is returned, so the callback that asked for it then
        // fails on the null; in OnRecv that failure is caught and logged.
        get
        {
            if (null == m_nethandler)
            {
                UnityEngine.Debug.LogError("CSocket has no NetHandler");
                return null;
            }
            return m_nethandler;
        }
    }



    /////////////////////////////////////////////////////////////////////////////////////


    private System.Type GetTypeByName(string messageName)
    {
        // Returns null both when the name is not registered and when its entry is not a
        // System.Type, and GetMsgData treats either case as an unknown message.
        if (!TypeRef.TpRef.Contains(messageName))
            return null;
        return TypeRef.TpRef[messageName] as System.Type;
    }

    public class SProtoMsg
    {
        public byte byMsgNameLen;
        public string sMsgName;
        public uint dwDataLen;
        public object objData;
    }

    /// <summary>
    /// Copies size bytes from pt at offset start into unmanaged memory and marshals them into a
    /// value of the given type, so the bytes are read in host order.
    /// </summary>
    void DelPod<T>(ref T obj, System.Type type, byte[] pt, int size, int start)
    {
        IntPtr buffer = Marshal.AllocHGlobal(size);
        Marshal.Copy(pt, start, buffer, size);
        obj = (T)Marshal.PtrToStructure(buffer, type);
        Marshal.FreeHGlobal(buffer);
    }

    private SProtoMsg GetMsgData(byte[] Data)
    {
        SProtoMsg msg = new SProtoMsg();

        DelPod(ref msg.byMsgNameLen, msg.byMsgNameLen.GetType(), Data, 1, 0);

        byte[] pByte = new byte[(int)msg.byMsgNameLen];
        Array.Copy(Data, 1, pByte, 0, (int)msg.byMsgNameLen);
        msg.sMsgName = Utility.BytesToString(pByte);

        // The length field starts right after the name: for a five-byte name such as "Login" it is
        // read from offsets 6 to 9.
        DelPod(ref msg.dwDataLen, msg.dwDataLen.GetType(), Data, 4, 1 + msg.byMsgNameLen);

        // The field travels big-endian, so it is converted after the raw host-order read in
        // DelPod.
        msg.dwDataLen = (uint)IPAddress.NetworkToHostOrder((int)msg.dwDataLen);

        // Summing as long keeps a huge declared length such as 0xFFFFFFFF from wrapping below the
        // packet size. Example: a 5-byte name and a 20-byte payload need at least 1+5+4+20 = 30
        // bytes.
        if ((long)1 + msg.byMsgNameLen + 4 + msg.dwDataLen > Data.Length)
        {
            Debug.LogError("msg data length exceeds packet size: " + msg.sMsgName);
            return null;
        }

        byte[] array = new byte[msg.dwDataLen];
        Array.Copy(Data, 1 + msg.byMsgNameLen + 4, array, 0, msg.dwDataLen);
        System.IO.Stream fs = new System.IO.MemoryStream();      
        fs.Write(array, 0, (int)msg.dwDataLen);
        fs.Seek(0, System.IO.SeekOrigin.Begin);

        System.Type objType = GetTypeByName(msg.sMsgName);

        if (objType == null)
        {
            Debug.LogError("get msg has none type: " + msg.sMsgName);
            return null;
        }

        msg.objData = m_serializer.Deserialize(fs, null, objType);

        return msg;
    }

    private byte[] Encode(string msgName, object obj)
    {
        // The name length has to fit in the single leading byte of the packet.
        if (msgName.Length > 255)
        {
            Debug.LogError("Msg name is too long: " + msgName);
            return null;
        }

        SProtoMsg msg = new SProtoMsg();
        msg.byMsgNameLen = (byte)msgName.Length;
        msg.sMsgName = msgName;
        msg.objData = obj;

        System.IO.Stream fs = new System.IO.MemoryStream();
        m_serializer.Serialize(fs, msg.objData);
        fs.Seek(0, System.IO.SeekOrigin.Begin);


        msg.dwDataLen = (uint)fs.Length;

        //计算包长＝1字节包头＋名字长度＋4字节长度＋数据长度
        uint iPackageLen = (uint)(1 + msg.sMsgName.Length + 4) + msg.dwDataLen;
        byte[] bySendBuf = new byte[iPackageLen];
        bySendBuf[0] = msg.byMsgNameLen;
        Array.Copy(Utility.StringToBytes(msgName), 0, bySendBuf, 1, msg.byMsgNameLen);

        // Written big-endian to match the conversion in GetMsgData.
        uint n = (uint)IPAddress.HostToNetworkOrder((int)fs.Length);

        Array.Copy(Utility.StructToBytes(n), 0, bySendBuf, 1 + msg.byMsgNameLen, 4);
        // The stream was rewound after serializing, so this copies the payload from its start into
        // the bytes after the length field.
        fs.Read(bySendBuf, 1 + msg.byMsgNameLen + 4, (int)msg.dwDataLen);

        return bySendBuf;
    }

    public bool Send(string msgname, object data)
    {
        try
        {
            byte[] buffer = Encode(msgname, data);
            // A null from Encode makes buffer.Length throw; the catch logs it and false is
            // returned.
            if (Send(buffer,buffer.Length))
            {
                return true;
            }
            Debug.LogError("send msg failed : " + msgname);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(ex);
        }

        return false;
    }

    public override void OnConnect()
    {
        NetHandler.OnConnect();
    }

    public override void OnRecv(byte[] Data, int Length)
    {
        try
        {
            SProtoMsg msg = GetMsgData(Data);

            if (msg == null)
            {
                UnityEngine.Debug.LogError("Returned msg data is null.");
                return;
            }

            NetHandler.DealPacket(msg.sMsgName, msg.objData);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(ex);
        }
    }

    public override void OnError(int ErrorCode)
    {
        UnityEngine.Debug.LogError("disconnect error code is " + ErrorCode.ToString());
        NetHandler.OnError(ErrorCode);
    }

    public override void OnClose()
    {
        NetHandler.OnDisconnect();
    }
}
