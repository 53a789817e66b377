/// <summary>
/// Attribute that takes a type, stores nothing and only tags methods.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
    public MonoPInvokeCallbackAttribute(System.Type type) {
    }
}
