// Stand-in for the TalkingData Game Analytics SDK (TalkingDataGA, TDGAAccount, TDGAMission,
// AccountType): nothing is sent anywhere; the account keeps what it is told.
using System;
using System.Collections.Generic;

public enum AccountType
{
    TYPE1,
    TYPE2,
    TYPE3,
    TYPE4,
    TYPE5,
    TYPE6,
    TYPE7,
    ND91,
}

public static class TalkingDataGA
{
    public static void OnStart(string appId, string channelId)
    {
    }

    public static void OnEnd()
    {
    }

    public static void OnEvent(string actionId, Dictionary<string, object> parameters)
    {
    }
}

public class TDGAAccount
{
    private string accountId;
    private string accountName;
    private string gameServer;
    private int level;
    private AccountType type;
    private Enum gender;

    public static TDGAAccount SetAccount(string accountId)
    {
        TDGAAccount account = new TDGAAccount();
        account.accountId = accountId;
        return account;
    }

    public void SetAccountName(string accountName)
    {
        this.accountName = accountName;
    }

    public void SetAccountType(AccountType type)
    {
        this.type = type;
    }

    public void SetGameServer(string gameServer)
    {
        this.gameServer = gameServer;
    }

    // The gender enum is the client's own (Gender), so any enum value is taken.
    public void SetGender(Enum gender)
    {
        this.gender = gender;
    }

    public void SetLevel(int level)
    {
        this.level = level;
    }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId)
    {
    }

    public static void OnCompleted(string missionId)
    {
    }
}
