using System.Collections.Generic;

/// <summary>
/// Every member except GetEntries forwards to the interpreter. Each names its target with a fixed
/// string, so editing a string sends the call to a different target.
/// </summary>
internal static class EntryCatalog
{
    private static List<EntryRecord> entries;

    /// <summary>
    /// The interpreter performs the static setup, once, before the first use of this class.
    /// </summary>
    static EntryCatalog()
    {
        Invoker invoker = InvokerFactory.GetInvoker();
        System.IO.Stream payload = InvokerFactory.GetPayload();
        invoker.Initialize(payload, "/a&(RNK'![", null);
    }

    internal static List<EntryRecord> GetEntries()
    {
        // Returns the shared list itself, not a copy. Changes made by a caller are seen by every
        // later caller.
        return entries;
    }

    private static EntryRecord CreateEntry01(string first, string second, string third)
    {
        // The three strings are passed in their parameter order, and the target relies on that
        // order.
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "A*/`2NK'![", new object[] { first, second, third });
    }

    private static EntryRecord Entry01()
    {
        // A null argument array means the target takes no parameters.
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), ">k3i7NK'![", null);
    }

    private static EntryRecord Entry02()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "Xpp>NNK'![", null);
    }

    private static EntryRecord Entry03()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "p^N1CNK'![", null);
    }

    private static EntryRecord Entry04()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "8e$`?NK'![", null);
    }

    private static EntryRecord Entry05()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "PRNM3NK'![", null);
    }

    private static EntryRecord CreateEntry02(string first, string second, string third)
    {
        // Like CreateEntry01, this packs its three strings in order. It differs only in the target
        // string.
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "lJRV^NK'![", new object[] { first, second, third });
    }

    private static EntryRecord Entry06()
    {
        // The reference cast passes null through but throws InvalidCastException for any other
        // result type.
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "C(H8aNK'![", null);
    }

    private static EntryRecord Entry07()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "Zjr%UNK'![", null);
    }

    private static EntryRecord Entry08()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "\"qHTQNK'![", null);
    }

    private static EntryRecord Entry09()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "AdOEWNK'![", null);
    }

    private static EntryRecord CreateEntry03(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "1ZF@SNK'![", new object[] { first, second, third });
    }

    private static EntryRecord CreateEntry04(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "o)+H-NK'![", new object[] { first, second, third });
    }

    private static EntryRecord Entry10()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "ndCD;NK'![", null);
    }

    private static EntryRecord Entry11()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "=UU1LNK'![", null);
    }

    private static EntryRecord Entry12()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "U^E'ANK'![", null);
    }

    private static EntryRecord CreateEntry05(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "^&EtONK'![", new object[] { first, second, third });
    }

    private static EntryRecord CreateEntry06(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "_\"`kLNK'![", new object[] { first, second, third });
    }

    private static EntryRecord Entry13()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "o*UG;NK'![", null);
    }

    private static EntryRecord Entry14()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "?4)XPNK'![", null);
    }

    private static EntryRecord Entry15()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "k66g*NK'![", null);
    }

    private static EntryRecord CreateEntry07(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "WVVR7NK'![", new object[] { first, second, third });
    }

    private static EntryRecord CreateEntry08(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "B_@=FNK'![", new object[] { first, second, third });
    }

    private static EntryRecord Entry16()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "[KhbPNK'![", null);
    }

    private static EntryRecord Entry17()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "*=%OaNK'![", null);
    }

    private static EntryRecord Entry18()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "BEsKWNK'![", null);
    }

    private static EntryRecord Entry19()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "[g%ePNK'![", null);
    }

    private static EntryRecord Entry20()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "!X=UENK'![", null);
    }

    private static EntryRecord CreateEntry09(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), ",km7YNK'![", new object[] { first, second, third });
    }

    private static EntryRecord Entry21()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "Ba0NWNK'![", null);
    }

    private static EntryRecord Entry22()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "-NT0eNK'![", null);
    }

    private static EntryRecord CreateEntry10(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "h!p>aNK'![", new object[] { first, second, third });
    }

    private static EntryRecord CreateEntry11(string first, string second, string third)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "SF_]#NK'![", new object[] { first, second, third });
    }

    private static EntryRecord Entry23()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "63E1-NK'![", null);
    }

    private static EntryRecord Entry24()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "W</$>NK'![", null);
    }

    private static EntryRecord Entry25()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "oE'u4NK'![", null);
    }

    private static EntryRecord Entry26()
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "6NW4-NK'![", null);
    }

    public static string[] GetNames()
    {
        // The array comes straight from the interpreter and may be shared with it or be null.
        return (string[])InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "XrWI^NK'![", null);
    }

    public static string GetTitle()
    {
        // A null result passes through the cast unchanged.
        return (string)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "\\K?ckNK'![", null);
    }

    public static bool IsAvailable(string name)
    {
        // Unboxing throws NullReferenceException if the interpreter returns null instead of a
        // bool.
        return (bool)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "e/jR0NK'![", new object[] { name });
    }

    public static EntryRecord FindEntry(string name)
    {
        // The argument is passed as given, including null, and the target decides how a missing
        // name is handled.
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "Z5JU^NK'![", new object[] { name });
    }

    public static EntryRecord FindEntryByName(string name)
    {
        return (EntryRecord)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "kST8>NK'![", new object[] { name });
    }
}
