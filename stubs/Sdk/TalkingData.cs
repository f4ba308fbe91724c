// Stand-in for the TalkingData Game Analytics SDK (TalkingDataGA, TDGAAccount, TDGAVirtualCurrency):
// plain, no effect; nothing is sent.
using System.Collections.Generic;

/// <summary>
/// SetAccount returns a new account on every call, and that account's setters keep none of the
/// values given to them.
/// </summary>
public enum AccountType
{
    ANONYMOUS = 0,
    REGISTERED = 1,
}

public static class TalkingDataGA
{
    public static void OnStart(string appKey, string channelId) { }

    public static void OnEnd() { }

    public static void OnEvent(string eventId, Dictionary<string, object> parameters) { }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId) { return new TDGAAccount(); }

    public void SetAccountType(AccountType type) { }

    public void SetLevel(int level) { }

    public void SetGameServer(string gameServer) { }
}

public static class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType) { }

    public static void OnChargeSuccess(string orderId) { }
}
