using data;
using Mono.Data.Sqlite;
using ProtoBuf;
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

public class ChatDataManager
{
    public const int MSG_SN_01_NOTHING = 1;
    public const int MSG_SN_02_EMOTION = 2;
    public const int MSG_SN_03_TEMPLATE_ITEM = 3;
    public const int MSG_SN_04_EQUIP = 4;
    public const int MSG_SN_05_WARRIOR = 5;
    public const int MSG_SN_06_MAP = 6;
    public const int MSG_SN_07_SKILL = 7;
    public const int MSG_SN_09_LOOT = 9;
    private static ChatDataManager m_Instance;
    private EmpriseSerializer m_serializer;
    //最后一条消息的时间戳
    private uint m_LastTimeStamp = 0;
    //最后一条消息的序列号
    private uint m_LastSequence = 0;

    private Dictionary<EMessageType, int> notViewedMsgCount = new Dictionary<EMessageType, int>();

    private Dictionary<uint, uint> notViewedPrivateChatCount = new Dictionary<uint, uint>();

    #region Singleton

    private ChatDataManager()
    {
        m_serializer = new EmpriseSerializer();
    }

    public static ChatDataManager Instance
    {
        get
        {
            if (null == m_Instance)
            {
                m_Instance = new ChatDataManager();
            }
            return m_Instance;
        }
    }

    public static void ClearInstance()
    {
        m_Instance = null;
    }

    #endregion

    public uint LastTimeStamp { get { return m_LastTimeStamp; } }
    public uint LastSequence { get { return m_LastSequence; } }

    /// <summary>
    /// 所有未读信息
    /// </summary>
    public int GetNotViewedMsgCount(EMessageType type)
    {
        if (type == EMessageType.MT_Private)
            return GetAllNotViewedPrivateChat();
        if (notViewedMsgCount.ContainsKey(type))
            return notViewedMsgCount[type];
        return 0;
    }

    void IncNotViewedMsgCount(EMessageType type)
    {
        if (type == EMessageType.MT_Private)
            return;
        if (notViewedMsgCount.ContainsKey(type))
            notViewedMsgCount[type]++;
        else
            notViewedMsgCount[type] = 1;
    }

    public void ResetNotViewedMsgCount(EMessageType type)
    {
        if (type == EMessageType.MT_Private)
            return;
        notViewedMsgCount[type] = 0;
    }

    public bool HasNotViewedMsg()
    {
        if (GetAllNotViewedPrivateChat() != 0)
            return true;
        foreach (int count in notViewedMsgCount.Values)
        {
            if (count > 0)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 所有未读私聊
    /// </summary>
    public int GetAllNotViewedPrivateChat()
    {
        int curSum = 0;
        foreach (uint v in notViewedPrivateChatCount.Values)
        {
            uint roleid = v;
            curSum += (int)roleid;
        }
        return curSum;
    }

    public uint GetNotViewedPrivateChat(uint roleId)
    {
        if (notViewedPrivateChatCount.ContainsKey(roleId))
        {
            return notViewedPrivateChatCount[roleId];
        }
        return 0;
    }

    void IncNotViewedPrivateChat(uint roleId)
    {
        if (notViewedPrivateChatCount.ContainsKey(roleId))
        {
            notViewedPrivateChatCount[roleId]++;
        }
        else
        {
            notViewedPrivateChatCount[roleId] = 1;
        }
    }

    public void ResetNotViewedPrivateChat(uint roleId)
    {
        notViewedPrivateChatCount[roleId] = 0;
    }

    /// <summary>
    /// 处理收到的消息
    /// </summary>
    public void ProccessRecvMessage(GCRecvMessageNtf data, bool isLocal)
    {
        //使用Protobuf进行数据的编码
        Stream ms = new MemoryStream();
        m_serializer.Serialize(ms, data.message);
        ms.Seek(0, SeekOrigin.Begin);
        byte[] bytes = new byte[ms.Length];

        ms.Read(bytes, 0, (int)ms.Length);
        Stream m2 = new MemoryStream();
        m2.Write(bytes, 0, bytes.Length);
        m2.Seek(0, SeekOrigin.Begin);

        uint roleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        bool self = (data.sender == roleId);

        if (data.timestamp > m_LastTimeStamp)
            m_LastTimeStamp = data.timestamp;

        if (data.seq > m_LastSequence)
            m_LastSequence = data.seq;

        SqliteDataReader sqlReader = null;
        switch (data.type)
        {
            case (uint)EMessageType.MT_System:
                {
                    if (data.sub_type != (uint)ESystemMessageType.SMT_Marquee)
                    {
                        if (MessagePanel.Instance == null || !MessagePanel.Instance.IsSubPanelShowing(EMessageType.MT_System))
                        {
                            IncNotViewedMsgCount(EMessageType.MT_System);
                        }
                    }

                    if (data.sub_type == (uint)ESystemMessageType.SMT_Marquee)
                    {
                        NoticeShowManager.Instance.ShowNotice(ProccessMessageData(data.message));
                    }
                    else
                    {
                        sqlReader = PlayerData.Instance.DB.InsertIntoSpecific(PlayerData.SYS_MSG_TABLE, new string[] { "time", "sender", "target", "sequence", "content", "msgtype" },
                                                                            new object[] { data.timestamp, data.sender, data.target, data.seq, "'" + Utility.Base64Encode(bytes) + "'", data.sub_type });
                        if (data.sub_type == (uint)ESystemMessageType.SMT_Notice)
                        {
                            NoticeShowManager.Instance.ShowNotice(ProccessMessageData(data.message));
                        }
                        if (MessageSubSystem.Instance != null)
                        {
                            MessageData md = new MessageData();
                            md.msg = data;
                            MessageSubSystem.Instance.OnRecvMessage(md);
                        }
                    }
                }
                break;
            case (uint)EMessageType.MT_World:
                {
                    // 放上面
                    if (!isLocal)
                    {
                        LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.sender, new GetPlayerBaseInfoDelegate(GetPlayerBaseInfo), data);
                        string voiceFile = string.Empty;
                        uint readStatus = 0;
                        if (isLocal)
                        {
                            readStatus = 1;
                        }
                        if (!string.IsNullOrEmpty(data.message.add_info))
                        {
                            IDictionary dict = (IDictionary)MiniJSON.jsonDecode(data.message.add_info);
                            if (dict == null)
                            {
                                Debug.LogWarning("Authen failed. Json data returns null. Maybe format error.");
                                return;
                            }
                            voiceFile = dict["voiceFile"].ToString();
                        }
                        sqlReader = PlayerData.Instance.DB.InsertIntoSpecific(PlayerData.WORLD_CHAT_TABLE, new string[] { "time", "sender", "target", "sequence", "nick", "vip", "content", "voiceFile", "readStatus" },
                                                                                    new object[] { data.timestamp, data.sender, data.target, data.seq, ("'" + Utility.Base64Encode(data.nick) + "'"), data.vip, ("'" + Utility.Base64Encode(bytes) + "'"), "'" + voiceFile.Replace("'", "''") + "'", readStatus });
                        if (!self)
                        {
                            if (MessagePanel.Instance == null || !MessagePanel.Instance.IsSubPanelShowing(EMessageType.MT_World))
                            {
                                IncNotViewedMsgCount(EMessageType.MT_World);
                            }
                        }
                    }

                    // 放下面
                    // 这一步要放到数据库后插, 否则累计未读时, 会计数2次
                    if (MessageSubWorld.Instance != null)
                    {
                        MessageData md = new MessageData();
                        md.msg = data;
                        MessageSubWorld.Instance.OnRecvMessage(md, isLocal);
                    }
                }
                break;
            case (uint)EMessageType.MT_Private:
                {
                    uint roleid;
                    if (self)
                        roleid = data.target;
                    else
                        roleid = data.sender;
                    string voiceFile = string.Empty;
                    uint readStatus = 0;
                    if (isLocal)
                    {
                        readStatus = 1;
                    }
                    if (!string.IsNullOrEmpty(data.message.add_info))
                    {
                        IDictionary dict = (IDictionary)MiniJSON.jsonDecode(data.message.add_info);
                        if (dict == null)
                        {
                            Debug.LogWarning("Authen failed. Json data returns null. Maybe format error.");
                            return;
                        }
                        voiceFile = dict["voiceFile"].ToString();
                        Debug.Log("the voiceFile is " + voiceFile);
                    }
                    sqlReader = PlayerData.Instance.DB.InsertIntoSpecific(PlayerData.PRIVATE_CHAT_TABLE, new string[] { "time", "sender", "target", "sequence", "content", "interrelated", "voiceFile", "readStatus" },
                                                                                new object[] { data.timestamp, data.sender, data.target, data.seq, ("'" + Utility.Base64Encode(bytes) + "'"), roleid, "'" + voiceFile.Replace("'", "''") + "'", readStatus });

                    if (SingleChatPanel.Instance != null && roleid == SingleChatPanel.Instance.RoleId)
                    {
                        MessageData md = new MessageData();
                        md.msg = data;
                        SingleChatPanel.Instance.OnRecvMessage(md, isLocal);
                    }
                    else if (!self)
                    {
                        IncNotViewedPrivateChat(roleid);
                    }


                    if (MessageSubPrivate.Instance != null)
                    {
                        MessageData md = new MessageData();
                        md.msg = data;
                        MessageSubPrivate.Instance.OnRecvMessage(md, isLocal);
                    }
                }
                break;
            case (uint)EMessageType.MT_Guild:
                {
                    if (!isLocal)
                    {
                        sqlReader = PlayerData.Instance.DB.InsertIntoSpecific(PlayerData.GUILD_CHAT_TABLE, new string[] { "time", "sender", "target", "sequence", "content" },
                                                                                new object[] { data.timestamp, data.sender, data.target, data.seq, ("'" + Utility.Base64Encode(bytes) + "'") });
                        if (!self)
                        {
                            if (MessagePanel.Instance == null || !MessagePanel.Instance.IsSubPanelShowing(EMessageType.MT_Guild))
                            {
                                IncNotViewedMsgCount(EMessageType.MT_Guild);
                            }
                        }
                    }
                }
                break;
        }

        if (MessagePanel.Instance != null)
            MessagePanel.Instance.RefreshSpec();

        if (sqlReader != null)
            sqlReader.Close();
    }

    public void SetSysMsgReacted(uint id)
    {
        SqliteDataReader sqlReader = PlayerData.Instance.DB.Command(string.Format("update {0} set reacted = 1 where ID = {1}", PlayerData.SYS_MSG_TABLE, id));

        if (sqlReader != null)
            sqlReader.Close();
    }

    public void UpdatePrivateVoiceReadStatus(uint id)
    {
        SqliteDataReader sqlReader = PlayerData.Instance.DB.Command(string.Format("update {0} set readStatus = 1 where ID = {1}", PlayerData.PRIVATE_CHAT_TABLE, id));
        if (sqlReader != null)
        {
            sqlReader.Close();
        }
    }

    public void UpdateWorldChatVoiceReadStatus(uint id)
    {
        SqliteDataReader sqlReader = PlayerData.Instance.DB.Command(string.Format("update {0} set readStatus = 1 where ID = {1}", PlayerData.WORLD_CHAT_TABLE, id));

        if (sqlReader != null)
            sqlReader.Close();
    }

    /// 加载离线数据
    /// <summary>
    /// 重新搜索最后一条记录的序列号和时间
    /// </summary>
    public void ReselectLastMsg()
    {
        uint roleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);

        //世界频道
        SqliteDataReader sqlReader = PlayerData.Instance.DB.Command("select `time`, `sequence` from {0} order by `ID` desc limit 0,1", PlayerData.WORLD_CHAT_TABLE);
        try
        {
            while (sqlReader.Read())
            {
                uint time = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("time"));
                if (time > m_LastTimeStamp)
                    m_LastTimeStamp = time;

                uint sequence = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("sequence"));
                if (sequence > m_LastSequence)
                    m_LastSequence = sequence;
            }
            if (sqlReader != null)
                sqlReader.Close();
        }
        catch (Exception e)
        {
            Debug.LogError(e);
            m_LastTimeStamp = 0;
            m_LastSequence = 0;
        }

        //私聊频道
        sqlReader = PlayerData.Instance.DB.Command("select `time`, `sequence` from {0} where `sender` != {1} order by `ID` desc limit 0,1", PlayerData.PRIVATE_CHAT_TABLE, roleId);
        try
        {
            while (sqlReader.Read())
            {
                uint time = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("time"));
                if (time > m_LastTimeStamp)
                    m_LastTimeStamp = time;

                uint sequence = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("sequence"));
                if (sequence > m_LastSequence)
                    m_LastSequence = sequence;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }

        //公会频道
        sqlReader = PlayerData.Instance.DB.Command("select `time`, `sequence` from {0} where `sender` != {1} order by `ID` desc limit 0,1", PlayerData.GUILD_CHAT_TABLE, roleId);
        try
        {
            while (sqlReader.Read())
            {
                uint time = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("time"));
                if (time > m_LastTimeStamp)
                    m_LastTimeStamp = time;

                uint sequence = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("sequence"));
                if (sequence > m_LastSequence)
                    m_LastSequence = sequence;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }

        //系统频道
        sqlReader = PlayerData.Instance.DB.Command("select `time`, `sequence` from {0} where `sender` != {1} order by `ID` desc limit 0,1", PlayerData.SYS_MSG_TABLE, roleId);
        try
        {
            while (sqlReader.Read())
            {
                uint time = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("time"));
                if (time > m_LastTimeStamp)
                    m_LastTimeStamp = time;

                uint sequence = (uint)sqlReader.GetInt64(sqlReader.GetOrdinal("sequence"));
                if (sequence > m_LastSequence)
                    m_LastSequence = sequence;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }

        Debug.Log("last time is : " + m_LastTimeStamp + " and last sequence is : " + m_LastSequence);
    }

    public List<MessageData> SelectSystemMessageRange(ESystemMessageType smt, int page, int count)
    {
        if (count == 0)
        {
            Debug.Log("Select system message param error!");
            return null;
        }

        SqliteDataReader sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} where msgtype = {1} order by ID limit {2},{3}", PlayerData.SYS_MSG_TABLE, (uint)smt, page, count));

        if (sqlReader == null)
        {
            return null;
        }

        List<MessageData> temp = new List<MessageData>();
        GetSysMsgFromSqlReader(sqlReader, ref temp);
        return temp;
    }

    public List<MessageData> SelectSystemMessageDesc(ESystemMessageType smt = ESystemMessageType.SMT_None, int count = 1)
    {
        if (count == 0)
        {
            Debug.Log("can't select message");
            return null;
        }

        SqliteDataReader sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} where msgtype = {1} order by ID desc limit 0,{2}", PlayerData.SYS_MSG_TABLE, (uint)smt, count));
        List<MessageData> temp = new List<MessageData>();
        GetSysMsgFromSqlReader(sqlReader, ref temp);
        return temp;
    }

    public int GetSystemMessageCount(ESystemMessageType smt)
    {
        SqliteDataReader sqlReader = null;

        sqlReader = PlayerData.Instance.DB.Command(string.Format("select count(*) as num from {0} where msgtype = {1}", PlayerData.SYS_MSG_TABLE, (uint)smt));

        if (sqlReader == null)
        {
            return 0;
        }
        sqlReader.Read();
        int count = sqlReader.GetInt32(0);
        sqlReader.Close();
        return count;
    }

    public List<MessageData> SelectMessageRange(EMessageType mt, int page, int count, uint targetId = 0)
    {
        if (count == 0)
        {
            Debug.Log("can't select message");
            return null;
        }

        if (mt == EMessageType.MT_None)
        {
            Debug.Log("Message type error!");
            return null;
        }

        string s = string.Empty;
        SqliteDataReader sqlReader = null;
        List<MessageData> temp = new List<MessageData>();
        switch (mt)
        {
            case EMessageType.MT_System:
                {
                    s = PlayerData.SYS_MSG_TABLE;
                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} order by ID limit {1},{2} ", s, page, count));

                    GetSysMsgFromSqlReader(sqlReader, ref temp);
                }
                break;

            case EMessageType.MT_World:
                {
                    s = PlayerData.WORLD_CHAT_TABLE;

                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} order by ID limit {1},{2}", s, page, count));

                    GetWorldMsgFromSqlReader(sqlReader, ref temp);
                }
                break;

            case EMessageType.MT_Private:
                {
                    s = PlayerData.PRIVATE_CHAT_TABLE;
                    if (targetId == 0)
                    {
                        sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} group by interrelated order by ID limit {1},{2}", s, page, count));
                    }
                    else
                    {
                        sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} where interrelated = {1} order by ID limit {2},{3}", s, targetId, page, count));
                    }
                    GetPrivateMsgFromSqlReader(sqlReader, ref temp);
                }
                break;
            case EMessageType.MT_Guild:
                {
                    s = PlayerData.GUILD_CHAT_TABLE;
                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} order by ID limit {1},{2}", s, page, count));

                    GetGuildMsgFromSqlReader(sqlReader, ref temp);
                }
                break;
        }
        return temp;
    }

    public List<MessageData> SelectMessageDesc(EMessageType mt, int count = 1, uint targetId = 0)
    {
        if (count == 0)
        {
            Debug.Log("can't select message");
            return null;
        }

        if (mt == EMessageType.MT_None)
        {
            return null;
        }

        string s = string.Empty;
        SqliteDataReader sqlReader = null;
        List<MessageData> temp = new List<MessageData>();
        switch (mt)
        {
            case EMessageType.MT_System:
                {
                    s = PlayerData.SYS_MSG_TABLE;
                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} order by ID desc limit 0,{1} ", s, count));

                    GetSysMsgFromSqlReader(sqlReader, ref temp);
                }
                break;

            case EMessageType.MT_World:
                {
                    s = PlayerData.WORLD_CHAT_TABLE;

                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} order by ID desc limit 0,{1}", s, count));

                    GetWorldMsgFromSqlReader(sqlReader, ref temp);
                }
                break;

            case EMessageType.MT_Private:
                {
                    s = PlayerData.PRIVATE_CHAT_TABLE;
                    if (targetId == 0)
                    {
                        sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} group by interrelated order by ID desc limit 0,{1}", s, count));
                    }
                    else
                    {
                        sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} where interrelated = {1} order by ID desc limit 0,{2}", s, targetId, count));
                    }
                    GetPrivateMsgFromSqlReader(sqlReader, ref temp);
                }
                break;
            case EMessageType.MT_Guild:
                {
                    s = PlayerData.GUILD_CHAT_TABLE;
                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select * from {0} order by ID desc limit 0,{1}", s, count));

                    GetGuildMsgFromSqlReader(sqlReader, ref temp);
                }
                break;
        }
        return temp;
    }

    public int GetMessageCount(EMessageType mt, uint targetid = 0)
    {
        if (mt == EMessageType.MT_None)
        {
            return 0;
        }

        string s = string.Empty;
        SqliteDataReader sqlReader = null;
        switch (mt)
        {
            case EMessageType.MT_System:
                {
                    s = PlayerData.SYS_MSG_TABLE;
                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select count(*) as num from {0}", s));
                }
                break;

            case EMessageType.MT_World:
                {
                    s = PlayerData.WORLD_CHAT_TABLE;
                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select count(*) as sum from {0}", s));
                }
                break;

            case EMessageType.MT_Private:
                {
                    s = PlayerData.PRIVATE_CHAT_TABLE;
                    if (targetid == 0)
                    {
                        sqlReader = PlayerData.Instance.DB.Command(string.Format("select count(distinct interrelated) as num from {0}", s));
                    }
                    else
                    {
                        sqlReader = PlayerData.Instance.DB.Command(string.Format("select count(*) as num from {0} where interrelated = {1}", s, targetid));
                    }
                }
                break;
            case EMessageType.MT_Guild:
                {
                    s = PlayerData.GUILD_CHAT_TABLE;
                    sqlReader = PlayerData.Instance.DB.Command(string.Format("select count(*) as num from {0}", s));
                }
                break;
        }
        if (sqlReader == null)
        {
            return 0;
        }

        sqlReader.Read();
        int count = sqlReader.GetInt32(0);
        sqlReader.Close();
        return count;
    }

    public void RemoveAllMsgFromDB()
    {
        SqliteDataReader sqlReader = null;
        sqlReader = PlayerData.Instance.DB.DeleteContents(PlayerData.SYS_MSG_TABLE);
        sqlReader.Close();

        sqlReader = PlayerData.Instance.DB.DeleteContents(PlayerData.WORLD_CHAT_TABLE);
        sqlReader.Close();

        sqlReader = PlayerData.Instance.DB.DeleteContents(PlayerData.PRIVATE_CHAT_TABLE);
        sqlReader.Close();

        sqlReader = PlayerData.Instance.DB.DeleteContents(PlayerData.GUILD_CHAT_TABLE);
        sqlReader.Close();
    }

    public void RemoveSinglePrivateChat(uint roleId)
    {
        SqliteDataReader sqlReader = null;
        sqlReader = PlayerData.Instance.DB.Command("select `voiceFile` from {0} where `interrelated` = {1}", PlayerData.PRIVATE_CHAT_TABLE, roleId);
        try
        {
            while (sqlReader.Read())
            {
                string s = sqlReader.GetString(sqlReader.GetOrdinal("voiceFile"));
                Debug.Log("the voiceFile is " + s);
                string m_strURL = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/" + "AV/" + Path.GetFileName(s);
                if (File.Exists(m_strURL))
                {
                    Debug.Log("the amrFile is Exists " + m_strURL);
                    File.Delete(m_strURL);
                }
                else
                {
                    Debug.Log("the amrFile is not Exists " + m_strURL);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        sqlReader.Close();
        sqlReader = PlayerData.Instance.DB.Command("delete from " + PlayerData.PRIVATE_CHAT_TABLE + " where interrelated = " + roleId);
        if (sqlReader != null)
            sqlReader.Close();

        ResetNotViewedPrivateChat(roleId);
    }

    private void GetSysMsgFromSqlReader(SqliteDataReader reader, ref List<MessageData> lmd)
    {
        if (reader == null)
            return;

        while (reader.Read())
        {
            protocol.GCRecvMessageNtf rc = new protocol.GCRecvMessageNtf();
            uint id = uint.Parse(reader.GetInt64(reader.GetOrdinal("ID")).ToString());
            rc.sender = uint.Parse(reader.GetInt64(reader.GetOrdinal("sender")).ToString());
            rc.target = uint.Parse(reader.GetInt64(reader.GetOrdinal("target")).ToString());
            rc.seq = uint.Parse(reader.GetValue(reader.GetOrdinal("sequence")).ToString());
            rc.timestamp = uint.Parse(reader.GetValue(reader.GetOrdinal("time")).ToString());
            rc.sub_type = uint.Parse(reader.GetValue(reader.GetOrdinal("msgtype")).ToString());
            rc.type = 2;
            string str = (string)reader.GetString(reader.GetOrdinal("content"));
            byte[] bytes = Utility.Base64Decode(str);

            Stream ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Seek(0, SeekOrigin.Begin);
            rc.message = m_serializer.Deserialize(ms, null, typeof(data.PBMessageDB)) as PBMessageDB;
            MessageData md = new MessageData();
            md.msg = rc;
            md.isReacted = uint.Parse(reader.GetValue(reader.GetOrdinal("reacted")).ToString()) == 0 ? false : true;
            md.id = id;
            lmd.Add(md);
        }
        reader.Close();
    }

    private void GetWorldMsgFromSqlReader(SqliteDataReader reader, ref List<MessageData> lmd)
    {
        if (reader == null)
            return;

        while (reader.Read())
        {
            protocol.GCRecvMessageNtf rc = new protocol.GCRecvMessageNtf();
            uint id = uint.Parse(reader.GetInt64(reader.GetOrdinal("ID")).ToString());
            rc.sender = uint.Parse(reader.GetInt64(reader.GetOrdinal("sender")).ToString());
            rc.target = uint.Parse(reader.GetInt64(reader.GetOrdinal("target")).ToString());
            rc.seq = uint.Parse(reader.GetValue(reader.GetOrdinal("sequence")).ToString());
            rc.timestamp = uint.Parse(reader.GetValue(reader.GetOrdinal("time")).ToString());
            rc.type = 2;

            string str = (string)reader.GetString(reader.GetOrdinal("content"));
            byte[] bytes = Utility.Base64Decode(str);

            Stream ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Seek(0, SeekOrigin.Begin);
            rc.message = m_serializer.Deserialize(ms, null, typeof(data.PBMessageDB)) as PBMessageDB;
            MessageData md = new MessageData();
            md.msg = rc;
            md.id = id;
            md.isRead = uint.Parse(reader.GetValue(reader.GetOrdinal("readStatus")).ToString()) == 0 ? false : true;
            lmd.Add(md);
        }
        reader.Close();
    }

    private void GetPrivateMsgFromSqlReader(SqliteDataReader reader, ref List<MessageData> lmd)
    {
        if (reader == null)
            return;

        while (reader.Read())
        {
            protocol.GCRecvMessageNtf rc = new protocol.GCRecvMessageNtf();
            uint id = uint.Parse(reader.GetInt64(reader.GetOrdinal("ID")).ToString());
            rc.sender = uint.Parse(reader.GetInt64(reader.GetOrdinal("sender")).ToString());
            rc.target = uint.Parse(reader.GetInt64(reader.GetOrdinal("target")).ToString());
            rc.seq = uint.Parse(reader.GetValue(reader.GetOrdinal("sequence")).ToString());
            rc.timestamp = uint.Parse(reader.GetValue(reader.GetOrdinal("time")).ToString());
            rc.type = 1;

            string str = (string)reader.GetString(reader.GetOrdinal("content"));
            byte[] bytes = Utility.Base64Decode(str);


            Stream ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Seek(0, SeekOrigin.Begin);
            rc.message = m_serializer.Deserialize(ms, null, typeof(data.PBMessageDB)) as PBMessageDB;
            MessageData md = new MessageData();
            md.msg = rc;
            md.id = id;
            md.isRead = uint.Parse(reader.GetValue(reader.GetOrdinal("readStatus")).ToString()) == 0 ? false : true;
            lmd.Add(md);
        }
        reader.Close();
    }

    private void GetGuildMsgFromSqlReader(SqliteDataReader reader, ref List<MessageData> lmd)
    {
        if (reader == null)
            return;

        while (reader.Read())
        {
            protocol.GCRecvMessageNtf rc = new protocol.GCRecvMessageNtf();
            uint id = uint.Parse(reader.GetInt64(reader.GetOrdinal("ID")).ToString());
            rc.sender = uint.Parse(reader.GetInt64(reader.GetOrdinal("sender")).ToString());
            rc.target = uint.Parse(reader.GetInt64(reader.GetOrdinal("target")).ToString());
            rc.seq = uint.Parse(reader.GetValue(reader.GetOrdinal("sequence")).ToString());
            rc.timestamp = uint.Parse(reader.GetValue(reader.GetOrdinal("time")).ToString());
            rc.type = 3;

            string str = (string)reader.GetString(reader.GetOrdinal("content"));
            byte[] bytes = Utility.Base64Decode(str);
            Stream ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Seek(0, SeekOrigin.Begin);
            rc.message = m_serializer.Deserialize(ms, null, typeof(data.PBMessageDB)) as PBMessageDB;
            MessageData md = new MessageData();
            md.msg = rc;
            md.id = id;
            lmd.Add(md);
        }
        reader.Close();
    }

    public void SendMsg(System.Object obj)
    {
        Hashtable ht = (Hashtable)(obj);
        EMessageType msgType = (EMessageType)((int)ht["msgtype"]);
        uint target = uint.Parse(ht["target"].ToString());
        string msgSource = ht["msg"].ToString();
        List<data.PBUniqueId> equip_ids = (List<data.PBUniqueId>)(ht["equip"]);
        List<data.PBUniqueId> warrior_card_ids = (List<data.PBUniqueId>)(ht["warrior"]);
        List<uint> tmpItem_ids = (List<uint>)(ht["tem"]);

        SendMsg(msgType, target, msgSource, equip_ids, warrior_card_ids, tmpItem_ids);
    }

    public void SendMsg(EMessageType emt, uint target, string msg, List<PBUniqueId> equip_id = null, List<PBUniqueId> warrior_card_id = null, List<uint> tem_id = null, string addInfo = "")
    {
        CGSendMessageReq req = new CGSendMessageReq();

        req.message = msg;
        req.target = target;
        req.type = (uint)emt;
        Debug.Log("the addInfo is " + addInfo);
        req.add_info = addInfo;

        if (equip_id != null)
        {
            foreach (data.PBUniqueId p in equip_id)
            {
                req.equip_ids.Add(p);
            }
        }
        if (warrior_card_id != null)
        {
            foreach (data.PBUniqueId p in warrior_card_id)
            {
                req.warrior_card_ids.Add(p);
            }
        }
        if (tem_id != null)
        {
            foreach (uint p in tem_id)
            {
                req.template_item_ids.Add(p);
            }
        }

        GSNetManager.Instance.SendData("protocol.CGSendMessageReq", req);

        if (emt == EMessageType.MT_Private || emt == EMessageType.MT_World || emt == EMessageType.MT_Guild)
        {
            GCRecvMessageNtf m_msgec = new GCRecvMessageNtf();
            var m_message = new PBMessageDB();
            m_message.add_info = addInfo;
            m_message.message = msg;
            m_msgec.message = m_message;
            m_msgec.sender = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
            m_msgec.seq = 0;
            m_msgec.target = target;
            m_msgec.timestamp = LocalServerTimeManager.Instance.GetNowTime();
            m_msgec.type = (uint)emt;
            ProccessRecvMessage(m_msgec, true);
        }
    }

    public void InsertReward(PBLootReward lr)
    {
        if (lr == null)
            return;

        string s = LanguageManager.Instance.GetTextById("system.message.lootreward");

        bool hasReward = false;

        for (int i = 0; i < lr.template_awards.Count; i++)
        {
            s += string.Format("[#{0} {1}]X{2} ", MSG_SN_03_TEMPLATE_ITEM, i, lr.template_awards[i].num);
            hasReward = true;
        }
        for (int i = 0; i < lr.equips.Count; i++)
        {
            s += string.Format("[#{0} {1}] ", MSG_SN_04_EQUIP, i);
            hasReward = true;
        }
        for (int i = 0; i < lr.warrior_cards.Count; i++)
        {
            s += string.Format("[#{0} {1}] ", MSG_SN_05_WARRIOR, i);
            hasReward = true;
        }

        if (!hasReward)
            return;

        GCRecvMessageNtf obj = new GCRecvMessageNtf();
        PBMessageDB md = new PBMessageDB();
        md.message = s;

        //增加物品详情
        for (int i = 0; i < lr.equips.Count; i++)
        {
            md.equips.Add(lr.equips[i]);
        }
        for (int i = 0; i < lr.warrior_cards.Count; i++)
        {
            md.warrior_cards.Add(lr.warrior_cards[i]);
        }
        for (int i = 0; i < lr.template_awards.Count; i++)
        {
            md.template_items.Add(lr.template_awards[i].template_id);
        }

        obj.message = md;

        obj.sender = 0;
        obj.target = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
        obj.sub_type = 0;
        obj.seq = 0;
        obj.timestamp = LocalServerTimeManager.Instance.GetNowTime();
        obj.type = (uint)EMessageType.MT_System;

        ProccessRecvMessage(obj, true);
    }

    public static string ProccessMessageData(PBMessageDB md)
    {
        PBMessageDB m_md = md;
        m_md.message = Utility.GetStringFromUnicode(md.message);
        Regex regex = new Regex(@"\[#\d \d+\]");
        List<string> allFitMessage = new List<string>();
        List<int> indexOfFitMessage = new List<int>();
        MatchCollection mc = regex.Matches(m_md.message);

        if (mc.Count == 0)
            return md.message;

        for (int i = 0; i < mc.Count; i++)
        {
            allFitMessage.Add(mc[i].Value);
            indexOfFitMessage.Add(mc[i].Index);
        }

        string returnValue = string.Empty;

        for (int i = 0; i < allFitMessage.Count; i++)
        {
            Regex regexType = new Regex(@"\d");
            Match matchType = regexType.Match(allFitMessage[i]);
            uint type = uint.MaxValue;
            if (matchType.Success)
            {
                type = uint.Parse(matchType.Value);
            }
            Regex regexValue = new Regex(@" \d+");
            Match matchValue = regexValue.Match(allFitMessage[i]);
            uint value = uint.MaxValue;
            if (matchValue.Success)
            {
                value = uint.Parse(matchValue.Value);
            }

            if (i == 0)
                returnValue += md.message.Substring(0, indexOfFitMessage[i]);
            else
            {
                try
                {
                    int index = indexOfFitMessage[i - 1] + allFitMessage[i - 1].Length;
                    returnValue += md.message.Substring(index, indexOfFitMessage[i] - index);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }


            switch (type)
            {
                case MSG_SN_01_NOTHING:
                    break;
                case MSG_SN_02_EMOTION:
                    //是表情
                    break;
                case MSG_SN_03_TEMPLATE_ITEM:
                    int index3 = (int)value % 1000;
                    uint tempId3 = 0;
                    try
                    {
                        tempId3 = md.template_items[index3];
                        ItemBase mc3 = ConfigInstance.Instance().GetItem(tempId3);
                        if (mc3 != null)
                        {
                            returnValue += mc3.m_ItemName;
                        }
                        else
                        {
                            returnValue += "[ff0000]error[-]";
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                    break;
                case MSG_SN_04_EQUIP:
                    int index4 = (int)value % 1000;
                    PBEquip pbE4 = null;
                    try
                    {
                        pbE4 = md.equips[index4];
                        ItemBase mc4 = ConfigInstance.Instance().GetItem(pbE4.template_id);
                        if (mc4 != null)
                        {
                            returnValue += mc4.m_ItemName;
                        }
                        else
                        {
                            returnValue += "[ff0000]error[-]";
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                    break;
                case MSG_SN_05_WARRIOR:
                    int index5 = (int)value % 1000;
                    PBCardWarrior pbC5 = null;
                    try
                    {
                        pbC5 = md.warrior_cards[index5];
                        ItemBase mc5 = ConfigInstance.Instance().GetItem(pbC5.base_warrior.template_id);
                        if (mc5 != null)
                        {
                            returnValue += mc5.m_ItemName;
                        }
                        else
                        {
                            returnValue += "[ff0000]error[ffffff]";
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                    break;
                case MSG_SN_06_MAP:
                    ItemBase mc6 = ConfigInstance.Instance().GetItem(value);
                    if (mc6 != null)
                    {
                        returnValue += mc6.m_ItemName;
                    }
                    else
                    {
                        returnValue += "[ff0000]error[ffffff]";
                    }
                    break;
                case MSG_SN_07_SKILL:
                    break;
                case MSG_SN_09_LOOT:
                    int index9 = (int)value;
                    PBLootReward pbL9 = null;
                    try
                    {
                        pbL9 = md.loot_reward[index9];
                        if (pbL9 != null)
                        {
                            foreach (PBParamLootAward paramAward in pbL9.param_awards)
                            {
                                returnValue += LanguageManager.Instance.GetTextById(((EParamAwardType)(int)paramAward.param_award_type).ToString());
                                returnValue += ":" + paramAward.value;
                            }
                            foreach (PBTemplateItemLootAward itemAward in pbL9.template_awards)
                            {
                                ItemBase item = ConfigInstance.Instance().GetItem(itemAward.template_id);
                                returnValue += item.m_ItemName;
                                returnValue += ":" + itemAward.num;
                            }
                        }
                        else
                        {
                            returnValue += "[ff0000]error[ffffff]";
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                    break;
                default:
                    //除了type以外的整数
                    break;
            }
        }
        try
        {
            returnValue += md.message.Substring(allFitMessage[allFitMessage.Count - 1].Length + indexOfFitMessage[indexOfFitMessage.Count - 1]);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }

        return returnValue;
    }

    public void GetPlayerBaseInfo(PlayerBaseInfo info, System.Object obj)
    {
        string s = string.Empty;

        if (info.baseInfo.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            s = "[ff6400]" + Utility.GetStringFromUnicode(info.baseInfo.nick) + "[-]";
        }
        else
        {
            s = "[64ff00]" + Utility.GetStringFromUnicode(info.baseInfo.nick) + "[-]";
        }
        data.PBMessageDB message = ((GCRecvMessageNtf)obj).message;
        if (string.IsNullOrEmpty(message.add_info))
        {
            MainMenu.Instance.DisplayLastWorldChat(s + ":" + ProccessMessageData(message));
        }
        else
        {
            MainMenu.Instance.DisplayLastWorldChat(s + ":" + LanguageManager.Instance.GetTextById("static.voice.worldchat"));
        }
    }
}
