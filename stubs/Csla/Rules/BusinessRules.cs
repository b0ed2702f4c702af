// Stand-in for CSLA .NET's rule engine (Csla.Rules.BusinessRules), written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Csla.Core;

namespace Csla.Rules
{
    /// <summary>
    /// Rules of a business type (registered once per type in AddBusinessRules) and the broken
    /// rules of one instance. Out values are loaded into the object right after each rule, so
    /// later rules see them; a property change re-runs the rules of the properties the rules
    /// affect and of the rules that read the property, once, in cascade mode.
    /// </summary>
    public class BusinessRules
    {
        private static readonly Dictionary<Type, List<IBusinessRuleBase>> TypeRules = new Dictionary<Type, List<IBusinessRuleBase>>();
        private static readonly object TypeRulesLock = new object();

        private readonly Core.BusinessBase _target;
        private List<IBusinessRuleBase> _rules;
        private List<BrokenRule> _brokenRules = new List<BrokenRule>();

        internal BusinessRules(Core.BusinessBase target)
        {
            _target = target;
        }

        /// <summary>
        /// Builds the type's rule list on the first instance of the type.
        /// </summary>
        internal void Initialize(Action addBusinessRules)
        {
            var type = _target.GetType();
            lock (TypeRulesLock)
            {
                if (!TypeRules.TryGetValue(type, out _rules))
                {
                    _rules = new List<IBusinessRuleBase>();
                    addBusinessRules();
                    TypeRules[type] = _rules;
                }
            }
        }

        public void AddRule(IBusinessRuleBase rule)
        {
            _rules.Add(rule);
        }

        /// <summary>
        /// No authorization rules are registered in this program: every action is allowed.
        /// </summary>
        public static bool HasPermission(AuthorizationActions action, Type objectType)
        {
            return true;
        }

        internal BrokenRulesCollection GetBrokenRules() => new BrokenRulesCollection(_brokenRules.ToList());

        internal bool IsValid => _brokenRules.All(r => r.Severity != RuleSeverity.Error);

        internal List<BrokenRule> Snapshot() => _brokenRules.ToList();

        internal void Restore(List<BrokenRule> brokenRules) => _brokenRules = brokenRules;

        /// <summary>
        /// Runs every rule: object rules first, then the rules of each property, each followed
        /// (as for a change) by the rules of the properties it affects. Returns the names of the
        /// properties the rules affected.
        /// </summary>
        public List<string> CheckRules()
        {
            var affected = new List<string>();
            affected.AddRange(RunRules(_rules.Where(r => r.PrimaryProperty == null), RuleContextModes.CheckRules));
            foreach (var property in _rules.Where(r => r.PrimaryProperty != null).Select(r => r.PrimaryProperty).Distinct(PropertyComparer.Instance).ToList())
            {
                affected.AddRange(CheckRulesForProperty(property, true, RuleContextModes.CheckRules));
            }
            return affected.Distinct().ToList();
        }

        public Task<List<string>> CheckRulesAsync()
        {
            return Task.FromResult(CheckRules());
        }

        /// <summary>
        /// Runs the rules of a changed property, then once the rules of the properties they
        /// affect or that read it.
        /// </summary>
        public List<string> CheckRules(IPropertyInfo property)
        {
            return CheckRulesForProperty(property, true, RuleContextModes.PropertyChanged);
        }

        private List<string> CheckRulesForProperty(IPropertyInfo property, bool cascade, RuleContextModes mode)
        {
            var affected = RunRules(_rules.Where(r => PropertyComparer.Instance.Equals(r.PrimaryProperty, property)), mode);
            if (!affected.Contains(property.Name)) affected.Insert(0, property.Name);
            if (!cascade) return affected;

            var propertiesToRun = new List<IPropertyInfo>();
            foreach (var rule in _rules.Where(r => PropertyComparer.Instance.Equals(r.PrimaryProperty, property)))
            {
                propertiesToRun.AddRange(rule.AffectedProperties.Where(p => !PropertyComparer.Instance.Equals(p, property)));
            }
            propertiesToRun.AddRange(_rules
                .Where(r => r.PrimaryProperty != null && !PropertyComparer.Instance.Equals(r.PrimaryProperty, property) && r.InputProperties.Any(p => PropertyComparer.Instance.Equals(p, property)))
                .Select(r => r.PrimaryProperty));

            foreach (var item in propertiesToRun.Distinct(PropertyComparer.Instance).ToList())
            {
                affected.AddRange(CheckRulesForProperty(item, false, mode | RuleContextModes.AsAffectedPoperty));
            }
            return affected.Distinct().ToList();
        }

        private List<string> RunRules(IEnumerable<IBusinessRuleBase> rules, RuleContextModes mode)
        {
            var affected = new List<string>();
            foreach (var rule in rules.ToList())
            {
                var inputs = new Dictionary<IPropertyInfo, object>();
                foreach (var input in rule.InputProperties)
                {
                    inputs[input] = _target.ReadPropertyValue(input);
                }
                var context = new RuleContext(_target, rule, mode, inputs);
                ((BusinessRule)rule).ExecuteRule(context);

                var origin = rule.PrimaryProperty?.Name;
                _brokenRules.RemoveAll(b => b.RuleName == rule.RuleName && b.OriginProperty == origin);
                _brokenRules.AddRange(context.Results.Select(r => new BrokenRule(r, origin)));

                foreach (var outValue in context.OutValues)
                {
                    var current = _target.ReadPropertyValue(outValue.Key);
                    if (!Equals(current, outValue.Value))
                    {
                        _target.LoadPropertyValue(outValue.Key, outValue.Value);
                        _target.MarkDirtyInternal();
                    }
                    affected.Add(outValue.Key.Name);
                }
                affected.AddRange(rule.AffectedProperties.Select(p => p.Name));
            }
            return affected.Distinct().ToList();
        }

        /// <summary>
        /// Properties compare by name (one registration per name and type).
        /// </summary>
        private sealed class PropertyComparer : IEqualityComparer<IPropertyInfo>
        {
            public static readonly PropertyComparer Instance = new PropertyComparer();

            public bool Equals(IPropertyInfo x, IPropertyInfo y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x == null || y == null) return false;
                return x.Name == y.Name;
            }

            public int GetHashCode(IPropertyInfo obj) => obj.Name.GetHashCode();
        }
    }
}
