/*
 * Serves as the base for connection managers. It maps message name strings to PacketDealer
 * delegates in AllDealers and sends requests through CSocket. DealPacket passes each received
 * packet through the subclass PreDealPacket gate before calling its handler, then feeds the name
 * to the help system. Subclasses fill AllDealers and implement PreDealPacket and the connect,
 * disconnect and error callbacks. A send can also be saved to PlayerPrefs and replayed while a
 * help step waits for a reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using Hashlist = System.Collections.ArrayList;

abstract public class INetManager : MonoBehaviour
{
    //断线重连session
    //==============================================
    public static string m_ReConnectSessionId = string.Empty;
    //==============================================

    protected delegate void PacketDealer(object GotObj);
    /// <summary>
    /// Each key is a message name string and each value is the PacketDealer for that message.
    /// </summary>
    protected Hashtable AllDealers;
    protected INetManager()
    {
        AllDealers = new Hashtable();
    }

    public abstract bool PreDealPacket(string sMsgName, object Data);

    public void DealPacket(string sMsgName, object GotObj)
    {
        // The block manager hears about every received name, including unknown ones, before any
        // other check.
        BlockManager.Instance().OnNetDataRecv(sMsgName);
       
        // Unknown names are logged and dropped here, so they reach neither the gate nor the help
        // trigger.
        if (!AllDealers.Contains(sMsgName))
        {
            Debug.LogError("MessageId not found: " + sMsgName);
            return;
        }
        // When PreDealPacket returns false the handler is skipped, but the help trigger below
        // still runs.
        if (PreDealPacket(sMsgName, GotObj))
        {
            PacketDealer Dealer = (PacketDealer)AllDealers[sMsgName];
            Dealer(GotObj);
        }
        if (HelpManager.Instance() != null)
        {
            if (HelpManager.Instance().IsInHelp())
            {
                HelpStepTriggerCondition nextCond = new HelpStepTriggerCondition();
                nextCond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
                nextCond.condValue = sMsgName;
                HelpManager.Instance().OnStepTrigger(nextCond);
            }
        }
    }

    #region net
    public bool SendData(string sMsgName, object Data, bool save = false)
    {
        // Saving replaces the previous "HelpSendData" entry, so only the latest saved send is
        // kept.
        if (save)
        {
            var sendData = new Dictionary<string, object>();
            sendData[sMsgName] = Data;
            string jsonStr = MiniJSON.jsonEncode(sendData);
            PlayerPrefs.SetString("HelpSendData", jsonStr);
        }

        // Blocking happens only while connected, but Send is attempted and its result returned in
        // either case.
        if (CSocket.Instance.IsConnect())
        {
            BlockManager.Instance().BlockNetData(sMsgName);
        }
        return CSocket.Instance.Send(sMsgName, Data);
    }

    public void ReSendDataInHelp()
    {
        if (!HelpManager.Instance().IsInHelp()
            || HelpManager.Instance().GetNowHelpStep() == null)
        {
            return;
        }

        // Replay happens only when the current help step advances on a received protocol.
        if (HelpManager.Instance().GetNowHelpStep().nextStepCond.condType == HelpStepTriggerConditionType.Cond_ProtoRecv)
        {
            string nowSendDataStr = PlayerPrefs.GetString("HelpSendData");
            if (string.IsNullOrEmpty(nowSendDataStr))
                return;
            try
            {
                var nowSendData = (Dictionary<string, object>)MiniJSON.jsonDecode(nowSendDataStr);
                foreach (var key in nowSendData.Keys)
                {
                    // The entry is resent with save set to true so it stays stored for any later
                    // replay.
                    SendData(key, nowSendData[key], true);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Json decode error. String: " + nowSendDataStr + ". Exception: " + e);
            }
        }
    }
    #endregion

    public abstract void OnConnect();

    public abstract void OnDisconnect();

    public abstract void OnError(int errorCode);
}
