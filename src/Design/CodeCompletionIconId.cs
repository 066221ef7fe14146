/*
 * The symbol kinds a completion entry uses to choose its icon.
 */
namespace DevExpress.XtraReports.Design
{
    public enum CodeCompletionIconId
    {
        Class,
        Delegate,
        Enum,
        Event,
        Field,
        Interface,
        Keyword,
        Method,
        Namespace,
        Property,
        Struct
    }
}
