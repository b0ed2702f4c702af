// Stand-in for CSLA .NET's Csla.Rules.RuleSeverity, written for this project.
namespace Csla.Rules
{
    /// <summary>
    /// How serious a broken business rule is.
    /// </summary>
    public enum RuleSeverity
    {
        Error,
        Warning,
        Information,
        Success
    }
}
