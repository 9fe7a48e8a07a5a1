/// <summary>
/// Every member forwards its work to the invoker from InvokerFactory.GetInvoker, passing the stream
/// from InvokerFactory.GetStream, a fixed string key that differs per member, and the arguments in
/// an object array, or null when there are none. Results come back as object and are cast to the
/// declared return type. The static constructor makes the first such call before any member is
/// used, so a failure there surfaces as a type initialization error on first access to the class.
/// </summary>
public static class AppText {
    public static string cachedText;

    static AppText() {
        // As a static constructor this runs once, before the first access to any static member.
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "1l73QNK'![", (object[])null);
    }

    public static void Start() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "I>NrENK'![", (object[])null);
    }

    static void LoadDefaults() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "s,2ktNK'![", (object[])null);
    }

    static void LoadOverrides() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "*/]`:NK'![", (object[])null);
    }

    static void Reset() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "q4EY-NK'![", (object[])null);
    }

    public static string GetText(string key) {
        // The cast throws InvalidCastException if the invoker returns something other than a
        // string; a null result passes through as null.
        return (string)InvokerFactory.GetInvoker().InvokeWithResult(InvokerFactory.GetStream(), "G*@oHNK'![", new object[] { key });
    }

    public static bool IsValid(string text) {
        // Unboxing with (bool) throws if the invoker returns null or a non-bool; the same holds
        // for IsAllowed and IsEnabled.
        return (bool)InvokerFactory.GetInvoker().InvokeWithResult(InvokerFactory.GetStream(), "po]U;NK'![", new object[] { text });
    }

    public static bool IsAllowed(string text) {
        return (bool)InvokerFactory.GetInvoker().InvokeWithResult(InvokerFactory.GetStream(), "QDok)NK'![", new object[] { text });
    }

    public static bool IsEnabled(string text) {
        return (bool)InvokerFactory.GetInvoker().InvokeWithResult(InvokerFactory.GetStream(), "dAW%cNK'![", new object[] { text });
    }

    public static void Log(string text) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "<3)\">NK'![", new object[] { text });
    }

    public static byte[] ReadBytes(string source, bool option) {
        // Arguments are boxed in declaration order, source first and then option.
        return (byte[])InvokerFactory.GetInvoker().InvokeWithResult(InvokerFactory.GetStream(), "#c3NANK'![", new object[] { source, option });
    }

    public static string FormatBytes(int count, byte[] bytes, bool option) {
        return (string)InvokerFactory.GetInvoker().InvokeWithResult(InvokerFactory.GetStream(), "32)=mNK'![", new object[] { count, bytes, option });
    }
}
