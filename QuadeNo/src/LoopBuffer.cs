using System;

/// <summary>
/// Ring buffer of bytes between ISocket's receive thread and Run. Push appends at the tail,
/// Pop takes from the head in the order pushed. It does no locking: ISocket calls it under locker.
/// </summary>
public class LoopBuffer
{
    private byte[] m_Buffer;
    private int m_nHead;
    private int m_nDataLen;

    public LoopBuffer(int size)
    {
        m_Buffer = new byte[size];
        Reset();
    }

    public void Reset()
    {
        m_nHead = 0;
        m_nDataLen = 0;
    }

    // Appends Length bytes of Data from Offset; false, and nothing stored, when they do not fit.
    public bool Push(byte[] Data, int Offset, int Length)
    {
        if (Length < 0 || Length > m_Buffer.Length - m_nDataLen)
        {
            return false;
        }

        int nTail = (m_nHead + m_nDataLen) % m_Buffer.Length;
        int nFirst = Math.Min(Length, m_Buffer.Length - nTail);
        Array.Copy(Data, Offset, m_Buffer, nTail, nFirst);
        Array.Copy(Data, Offset + nFirst, m_Buffer, 0, Length - nFirst);
        m_nDataLen += Length;
        return true;
    }

    // Moves the oldest Length bytes to the start of Data; false, and nothing taken, when fewer
    // are stored or Data is too small.
    public bool Pop(ref byte[] Data, int Length)
    {
        if (Length < 0 || Length > m_nDataLen || Data == null || Length > Data.Length)
        {
            return false;
        }

        int nFirst = Math.Min(Length, m_Buffer.Length - m_nHead);
        Array.Copy(m_Buffer, m_nHead, Data, 0, nFirst);
        Array.Copy(m_Buffer, 0, Data, nFirst, Length - nFirst);
        m_nHead = (m_nHead + Length) % m_Buffer.Length;
        m_nDataLen -= Length;
        return true;
    }
}
