// Stand-in for the interpreter that runs the hidden members. Their bodies live in a protected
// payload that this source does not hold, so this stand-in decodes no key and reads no payload:
// every call runs nothing, leaves its arguments as they are and gives back null.

/// <summary>
/// Offers the names that the hidden members call; each takes the payload stream, the member's key
/// and its packed arguments.
/// </summary>
internal sealed class Invoker
{
    public object bgw(System.IO.Stream payload, string key, object[] args)
    {
        return null;
    }

    public object anu(System.IO.Stream payload, string key, object[] args)
    {
        return null;
    }

    public object Invoke(System.IO.Stream payload, string key, object[] args)
    {
        return null;
    }

    public object InvokeWithResult(System.IO.Stream payload, string key, object[] args)
    {
        return null;
    }

    public object Initialize(System.IO.Stream payload, string key, object[] args)
    {
        return null;
    }
}
