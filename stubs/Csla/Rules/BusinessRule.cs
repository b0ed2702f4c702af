// Stand-in for CSLA .NET's business rule base, rule context and related types of Csla.Rules, written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using Csla.Core;

namespace Csla.Rules
{
    /// <summary>
    /// Why a rule runs: a full check, a property change, or as an affected property of another
    /// rule (cascade).
    /// </summary>
    [Flags]
    public enum RuleContextModes
    {
        CheckRules = 1,
        CheckObjectRules = 2,
        PropertyChanged = 4,
        AsAffectedPoperty = 8
    }

    /// <summary>
    /// Identifies a rule: rule://type/property?query. Rules of one object with the same uri
    /// share their broken-rule entries.
    /// </summary>
    public class RuleUri
    {
        private readonly string _baseUri;
        private readonly SortedDictionary<string, string> _parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);

        public RuleUri(IBusinessRuleBase rule, IPropertyInfo property)
        {
            var typeName = rule.GetType().FullName.Replace('+', '-');
            _baseUri = $"rule://{Uri.EscapeDataString(typeName)}/{(property == null ? "(object)" : Uri.EscapeDataString(property.Name))}";
        }

        public void AddQueryParameter(string key, string value)
        {
            _parameters[key] = value;
        }

        public override string ToString()
        {
            if (_parameters.Count == 0) return _baseUri;
            return _baseUri + "?" + string.Join("&", _parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }
    }

    /// <summary>
    /// Common view of a rule for the rule engine.
    /// </summary>
    public interface IBusinessRuleBase
    {
        IPropertyInfo PrimaryProperty { get; }
        List<IPropertyInfo> AffectedProperties { get; }
        List<IPropertyInfo> InputProperties { get; }
        string RuleName { get; }
    }

    /// <summary>
    /// A business (validation or calculation) rule attached to a primary property, or to the
    /// object when there is none. The primary property is AffectedProperties[0].
    /// </summary>
    public abstract class BusinessRule : IBusinessRuleBase
    {
        private IPropertyInfo _primaryProperty;
        private RuleUri _ruleUri;

        protected BusinessRule()
            : this(null)
        {
        }

        protected BusinessRule(IPropertyInfo primaryProperty)
        {
            AffectedProperties = new List<IPropertyInfo>();
            InputProperties = new List<IPropertyInfo>();
            PrimaryProperty = primaryProperty;
        }

        public IPropertyInfo PrimaryProperty
        {
            get => _primaryProperty;
            set
            {
                if (_primaryProperty != null) AffectedProperties.Remove(_primaryProperty);
                _primaryProperty = value;
                _ruleUri = new RuleUri(this, value);
                if (value != null) AffectedProperties.Insert(0, value);
            }
        }

        public List<IPropertyInfo> AffectedProperties { get; }

        private List<IPropertyInfo> _inputProperties;

        public List<IPropertyInfo> InputProperties
        {
            get => _inputProperties;
            set => _inputProperties = value ?? new List<IPropertyInfo>();
        }

        protected RuleUri RuleUri => _ruleUri;

        public string RuleName => _ruleUri.ToString();

        protected abstract void Execute(IRuleContext context);

        internal void ExecuteRule(IRuleContext context) => Execute(context);

        protected object ReadProperty(object target, IPropertyInfo property)
        {
            return ((ManagedObjectBase)target).ReadPropertyValue(property);
        }

        protected void LoadProperty(object target, IPropertyInfo property, object value)
        {
            ((ManagedObjectBase)target).LoadPropertyFromRule(property, value);
        }
    }

    /// <summary>
    /// How serious a rule result is lives in RuleSeverity; this is one result of a rule run.
    /// </summary>
    internal class RuleResult
    {
        public RuleResult(string ruleName, IPropertyInfo property, string description, RuleSeverity severity)
        {
            RuleName = ruleName;
            PrimaryProperty = property;
            Description = description;
            Severity = severity;
        }

        public string RuleName { get; }
        public IPropertyInfo PrimaryProperty { get; }
        public string Description { get; }
        public RuleSeverity Severity { get; }
    }

    /// <summary>
    /// What a rule sees and reports while it runs.
    /// </summary>
    public interface IRuleContext
    {
        object Target { get; }
        Dictionary<IPropertyInfo, object> InputPropertyValues { get; }
        RuleContextModes ExecuteContext { get; }
        bool IsPropertyChangedContext { get; }
        bool IsCascadeContext { get; }
        void AddOutValue(object value);
        void AddOutValue(IPropertyInfo property, object value);
        void AddErrorResult(string description);
        void AddErrorResult(IPropertyInfo property, string description);
        void AddWarningResult(string description);
        void AddWarningResult(IPropertyInfo property, string description);
        void AddInformationResult(string description);
        void AddInformationResult(IPropertyInfo property, string description);
    }

    internal class RuleContext : IRuleContext
    {
        internal RuleContext(object target, IBusinessRuleBase rule, RuleContextModes mode, Dictionary<IPropertyInfo, object> inputs)
        {
            Target = target;
            Rule = rule;
            ExecuteContext = mode;
            InputPropertyValues = inputs;
        }

        public object Target { get; }
        public IBusinessRuleBase Rule { get; }
        public Dictionary<IPropertyInfo, object> InputPropertyValues { get; }
        public RuleContextModes ExecuteContext { get; }
        public bool IsPropertyChangedContext => (ExecuteContext & RuleContextModes.PropertyChanged) != 0;
        public bool IsCascadeContext => (ExecuteContext & RuleContextModes.AsAffectedPoperty) != 0;

        internal List<RuleResult> Results { get; } = new List<RuleResult>();
        internal List<KeyValuePair<IPropertyInfo, object>> OutValues { get; } = new List<KeyValuePair<IPropertyInfo, object>>();

        public void AddOutValue(object value)
        {
            if (Rule.PrimaryProperty == null) throw new InvalidOperationException("The rule has no primary property.");
            AddOutValue(Rule.PrimaryProperty, value);
        }

        public void AddOutValue(IPropertyInfo property, object value)
        {
            OutValues.RemoveAll(p => p.Key.Name == property.Name);
            OutValues.Add(new KeyValuePair<IPropertyInfo, object>(property, value));
        }

        private void Add(IPropertyInfo property, string description, RuleSeverity severity)
        {
            Results.Add(new RuleResult(Rule.RuleName, property ?? Rule.PrimaryProperty, description, severity));
        }

        public void AddErrorResult(string description) => Add(null, description, RuleSeverity.Error);
        /// <summary>
        /// This stub accepts any property here, and a null one falls back to the primary property;
        /// CSLA throws when the property is not among the rule's affected properties.
        /// </summary>
        public void AddErrorResult(IPropertyInfo property, string description) => Add(property, description, RuleSeverity.Error);
        public void AddWarningResult(string description) => Add(null, description, RuleSeverity.Warning);
        public void AddWarningResult(IPropertyInfo property, string description) => Add(property, description, RuleSeverity.Warning);
        public void AddInformationResult(string description) => Add(null, description, RuleSeverity.Information);
        public void AddInformationResult(IPropertyInfo property, string description) => Add(property, description, RuleSeverity.Information);
    }

    /// <summary>
    /// A rule result kept on the object until the rule runs again.
    /// </summary>
    public class BrokenRule
    {
        internal BrokenRule(RuleResult result, string originProperty)
        {
            RuleName = result.RuleName;
            Description = result.Description;
            Property = result.PrimaryProperty?.Name;
            Severity = result.Severity;
            OriginProperty = originProperty;
        }

        public string RuleName { get; }
        public string Description { get; }
        public string Property { get; }
        public RuleSeverity Severity { get; }
        internal string OriginProperty { get; }

        public override string ToString() => Description;
    }

    /// <summary>
    /// The broken rules of one object.
    /// </summary>
    public class BrokenRulesCollection : System.Collections.ObjectModel.ReadOnlyCollection<BrokenRule>
    {
        internal BrokenRulesCollection(IList<BrokenRule> list)
            : base(list)
        {
        }
    }

    /// <summary>
    /// Thrown when an invalid object is saved.
    /// </summary>
    [Serializable]
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The actions authorization rules guard.
    /// </summary>
    public enum AuthorizationActions
    {
        WriteProperty,
        ReadProperty,
        CreateObject,
        GetObject,
        EditObject,
        DeleteObject,
        ExecuteMethod
    }
}

namespace Csla.Rules.CommonRules
{
    /// <summary>
    /// The value must not be null or (as text) empty.
    /// </summary>
    public class Required : BusinessRule
    {
        public Required(IPropertyInfo primaryProperty)
            : base(primaryProperty)
        {
            InputProperties = new List<IPropertyInfo> { primaryProperty };
        }

        protected override void Execute(IRuleContext context)
        {
            var value = context.InputPropertyValues[PrimaryProperty];
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                context.AddErrorResult(string.Format(Csla.Properties.Resources.StringRequiredRule, PrimaryProperty.FriendlyName));
            }
        }
    }

    /// <summary>
    /// The value must not be less than the given minimum.
    /// </summary>
    public class MinValue<T> : BusinessRule
        where T : IComparable
    {
        private readonly T _min;

        public MinValue(IPropertyInfo primaryProperty, T min)
            : base(primaryProperty)
        {
            _min = min;
            InputProperties = new List<IPropertyInfo> { primaryProperty };
        }

        protected override void Execute(IRuleContext context)
        {
            var value = (T)context.InputPropertyValues[PrimaryProperty];
            if (value.CompareTo(_min) < 0)
            {
                context.AddErrorResult(string.Format("{0} can not be less than {1}", PrimaryProperty.FriendlyName, _min));
            }
        }
    }
}
