/// <summary>
/// Asserts that report a failure through HLOutput and let the caller carry on.
/// </summary>
public static class HLAssert
{
    public static void True(bool condition, string message, string channel = "Assert")
    {
        if (!condition) Fail(message, channel);
    }

    public static void Fail(string message, string channel = "Assert")
    {
        HLOutput.LogError(message, channel);
    }
}
