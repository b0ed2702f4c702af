// Stand-in for FluentIcons.Common.Symbol (the Fluent UI System Icons names), written for this project:
// only the members the code names.
namespace FluentIcons.Common
{
    /// <summary>
    /// Names of Fluent UI System Icons.
    /// </summary>
    public enum Symbol
    {
        CheckmarkCircle,
        ErrorBadge,
        Info,
        ShieldAlert
    }
}
