using System;

internal static class GenericTypeChecker
{
    public static readonly Type EnumerableType;
    public static readonly Type ListGenericType = typeof(System.Collections.Generic.List<>);
    public static readonly Type DictionaryType;
    public static readonly Type SetType;

    /// <summary>
    /// A null type throws NullReferenceException. Non-generic types return before
    /// GetGenericTypeDefinition, which throws for them.
    /// </summary>
    public static bool IsGenericOfListType(Type type)
    {
        if (!type.IsGenericType)
        {
            return false;
        }
        return type.GetGenericTypeDefinition() == ListGenericType;
    }
}
