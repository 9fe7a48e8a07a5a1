// Stand-in for the interpreter's factory: it hands out the one stand-in Invoker and an empty
// payload stream, since the protected payload is not in this source.

/// <summary>
/// la() and GetInvoker() give the one Invoker; lb(), GetStream() and GetPayload() give the payload.
/// </summary>
internal static class InvokerFactory
{
    private static readonly Invoker invoker = new Invoker();

    public static Invoker la()
    {
        return invoker;
    }

    public static Invoker GetInvoker()
    {
        return invoker;
    }

    public static System.IO.Stream lb()
    {
        return System.IO.Stream.Null;
    }

    public static System.IO.Stream GetStream()
    {
        return System.IO.Stream.Null;
    }

    public static System.IO.Stream GetPayload()
    {
        return System.IO.Stream.Null;
    }
}
