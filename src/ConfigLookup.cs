internal sealed class ConfigLookup
{
    public static string[][] LookupTable;

    /// <summary>
    /// Static setup is handed to the interpreter and runs once, before the first member of this
    /// class is used.
    /// </summary>
    static ConfigLookup()
    {
        Invoker invoker = InvokerFactory.GetInvoker();
        System.IO.Stream payload = InvokerFactory.GetPayload();
        invoker.Initialize(payload, "c+&gqNK'![", null);
    }

    public static bool IsEnabled()
    {
        // Unboxing the result throws NullReferenceException on null and InvalidCastException on a
        // non-bool.
        return (bool)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), ",IEMmNK'![", null);
    }

    private static int[] Lookup(string key)
    {
        // This cast lets null through but throws InvalidCastException if the result is not an int
        // array.
        return (int[])InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), "RBVa5NK'![", new object[] { key });
    }

    private static string Resolve(string key)
    {
        return (string)InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetPayload(), ":9oqANK'![", new object[] { key });
    }
}
