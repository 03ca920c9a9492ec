/*
 * Holds one received message notice with its id, list position, sender info, and display, read and
 * reaction flags.
 */
using System;

[Serializable]
public class MessageData
{
    public protocol.GCRecvMessageNtf msg;
    public uint id;
    public bool isGotPlayerInfo = false;
    public bool isNeedScroll;
    public bool isRead = false;
    public bool isReacted = false;
    //记录这个信息在列表中的index
    public int indexInList;
    public PlayerBaseInfo playerBaseInfo;
}
