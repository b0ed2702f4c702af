// A stand-in for OrmLite's typed SQL expressions, written for this project: LINQ predicates and orderings of a mapped
// class turned into a parameterised WHERE / ORDER BY of the connection's dialect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dapper;

namespace ServiceStack.OrmLite
{
    /// <summary>Values of a statement, named @p0, @p1, ... in the order they are added.</summary>
    public class SqlParams
    {
        public DynamicParameters Parameters { get; } = new DynamicParameters();

        public int Count { get; private set; }

        public string Add(IOrmLiteDialectProvider dialect, object value)
        {
            var name = "p" + Count++;
            Parameters.Add(name, ToDbValue(value));
            return dialect.ParamString + name;
        }

        /// <summary>Enums are stored by name, as OrmLite does.</summary>
        public static object ToDbValue(object value) => value is Enum e ? e.ToString() : value;
    }

    public class SqlExpression<T>
    {
        public SqlExpression(IOrmLiteDialectProvider dialectProvider)
        {
            DialectProvider = dialectProvider;
            ModelDef = ModelDefinition.For(typeof(T));
        }

        public IOrmLiteDialectProvider DialectProvider { get; }

        public ModelDefinition ModelDef { get; }

        public SqlParams Params { get; } = new SqlParams();

        /// <summary>"WHERE ..." or empty; may be set or extended by hand.</summary>
        public string WhereExpression { get; set; } = string.Empty;

        /// <summary>"ORDER BY ..." or empty; may be set by hand.</summary>
        public string OrderByExpression { get; set; } = string.Empty;

        public SqlExpression<T> Where(Expression<Func<T, bool>> predicate) => And(predicate);

        public SqlExpression<T> And(Expression<Func<T, bool>> predicate)
        {
            var sql = new PredicateVisitor(DialectProvider, ModelDef, predicate.Parameters[0], Params).Predicate(predicate.Body);
            WhereExpression = string.IsNullOrWhiteSpace(WhereExpression) ? "WHERE " + sql : WhereExpression + " AND " + sql;
            return this;
        }

        public SqlExpression<T> OrderBy<TKey>(Expression<Func<T, TKey>> keySelector) => SetOrder(keySelector, string.Empty, false);

        public SqlExpression<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector) => SetOrder(keySelector, " DESC", false);

        private SqlExpression<T> SetOrder(LambdaExpression keySelector, string direction, bool append)
        {
            var visitor = new PredicateVisitor(DialectProvider, ModelDef, keySelector.Parameters[0], Params);
            var body = PredicateVisitor.StripConvert(keySelector.Body);
            var columns = body is NewExpression anonymous
                ? anonymous.Arguments.Select(a => visitor.Column(PredicateVisitor.StripConvert(a)) + direction)
                : new[] { visitor.Column(body) + direction };
            var list = string.Join(", ", columns);
            OrderByExpression = append && !string.IsNullOrWhiteSpace(OrderByExpression) ? OrderByExpression + ", " + list : "ORDER BY " + list;
            return this;
        }

        public string SelectColumns() => string.Join(", ", ModelDef.FieldDefinitions.Select(f =>
            DialectProvider.GetQuotedColumnName(f) + " AS " + DialectProvider.GetQuotedName(f.Name)));

        /// <summary>
        /// Builds no LIMIT or OFFSET clause, and this stub has no way to set one. OrmLite's
        /// SqlExpression adds paging to its select statement when Limit has been called.
        /// </summary>
        public string ToSelectStatement() =>
            "SELECT " + SelectColumns() + " FROM " + DialectProvider.GetQuotedTableName(ModelDef) + " " + WhereExpression + " " + OrderByExpression;

        public string ToCountStatement() =>
            "SELECT COUNT(*) FROM " + DialectProvider.GetQuotedTableName(ModelDef) + " " + WhereExpression;
    }

    /// <summary>Turns an expression over one parameter of a mapped class into SQL with parameters.</summary>
    internal class PredicateVisitor
    {
        private readonly IOrmLiteDialectProvider _dialect;
        private readonly ModelDefinition _modelDef;
        private readonly ParameterExpression _parameter;
        private readonly SqlParams _params;

        public PredicateVisitor(IOrmLiteDialectProvider dialect, ModelDefinition modelDef, ParameterExpression parameter, SqlParams sqlParams)
        {
            _dialect = dialect;
            _modelDef = modelDef;
            _parameter = parameter;
            _params = sqlParams;
        }

        public static Expression StripConvert(Expression e)
        {
            while (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked || e.NodeType == ExpressionType.Quote)
            {
                e = ((UnaryExpression)e).Operand;
            }

            return e;
        }

        /// <summary>True when the expression reads the lambda's parameter (a column).</summary>
        private bool UsesParameter(Expression e)
        {
            var finder = new ParameterFinder(_parameter);
            finder.Visit(e);
            return finder.Found;
        }

        public static object Evaluate(Expression e)
        {
            if (e is ConstantExpression c) return c.Value;
            return Expression.Lambda(Expression.Convert(e, typeof(object))).Compile().DynamicInvoke();
        }

        private FieldDefinition Field(Expression e)
        {
            e = StripConvert(e);
            if (e is MemberExpression m && m.Member.Name == "Value" && Nullable.GetUnderlyingType(m.Expression.Type) != null)
            {
                e = StripConvert(m.Expression);
            }

            if (e is MemberExpression member && StripConvert(member.Expression) == _parameter)
            {
                return _modelDef.GetFieldDefinition(member.Member.Name)
                       ?? throw new NotSupportedException(member.Member.Name + " is not a column of " + _modelDef.ModelName);
            }

            return null;
        }

        public string Column(Expression e)
        {
            var field = Field(e) ?? throw new NotSupportedException("Not a column: " + e);
            return _dialect.GetQuotedColumnName(field);
        }

        private string Value(object value, FieldDefinition against)
        {
            if (value == null) return "NULL";
            var type = against == null ? null : Nullable.GetUnderlyingType(against.FieldType) ?? against.FieldType;
            if (type != null && type.IsEnum && !(value is Enum))
            {
                value = Enum.ToObject(type, value);
            }

            return _params.Add(_dialect, value);
        }

        /// <summary>SQL of a condition.</summary>
        public string Predicate(Expression e)
        {
            e = StripConvert(e);
            if (!UsesParameter(e))
            {
                return Equals(Evaluate(e), true) ? "(1=1)" : "(1=0)";
            }

            switch (e.NodeType)
            {
                case ExpressionType.AndAlso:
                    return "(" + Predicate(((BinaryExpression)e).Left) + " AND " + Predicate(((BinaryExpression)e).Right) + ")";
                case ExpressionType.OrElse:
                    return "(" + Predicate(((BinaryExpression)e).Left) + " OR " + Predicate(((BinaryExpression)e).Right) + ")";
                case ExpressionType.Not:
                    return "NOT " + Predicate(((UnaryExpression)e).Operand);
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                case ExpressionType.LessThan:
                case ExpressionType.LessThanOrEqual:
                case ExpressionType.GreaterThan:
                case ExpressionType.GreaterThanOrEqual:
                    return Comparison((BinaryExpression)e);
                case ExpressionType.MemberAccess:
                    var member = (MemberExpression)e;
                    if (member.Member.Name == "HasValue" && Field(member.Expression) != null)
                    {
                        return "(" + Column(member.Expression) + " IS NOT NULL)";
                    }

                    return "(" + Column(e) + " = " + Value(true, Field(e)) + ")";
                case ExpressionType.Call:
                    return Call((MethodCallExpression)e);
            }

            throw new NotSupportedException("Expression not supported: " + e);
        }

        private string Operand(Expression e, FieldDefinition other)
        {
            var field = Field(e);
            if (field != null) return _dialect.GetQuotedColumnName(field);
            if (!UsesParameter(e)) return Value(Evaluate(e), other);
            throw new NotSupportedException("Expression not supported: " + e);
        }

        private string Comparison(BinaryExpression e)
        {
            var leftField = Field(e.Left);
            var rightField = Field(e.Right);
            var left = Operand(e.Left, rightField);
            var right = Operand(e.Right, leftField);
            if (right == "NULL" || left == "NULL")
            {
                var column = right == "NULL" ? left : right;
                if (e.NodeType == ExpressionType.Equal) return "(" + column + " IS NULL)";
                if (e.NodeType == ExpressionType.NotEqual) return "(" + column + " IS NOT NULL)";
            }

            string op;
            switch (e.NodeType)
            {
                case ExpressionType.Equal: op = "="; break;
                case ExpressionType.NotEqual: op = "<>"; break;
                case ExpressionType.LessThan: op = "<"; break;
                case ExpressionType.LessThanOrEqual: op = "<="; break;
                case ExpressionType.GreaterThan: op = ">"; break;
                default: op = ">="; break;
            }

            return "(" + left + " " + op + " " + right + ")";
        }

        private string Call(MethodCallExpression e)
        {
            var name = e.Method.Name;
            if (e.Object != null && e.Object.Type == typeof(string) && Field(e.Object) != null && e.Arguments.Count >= 1)
            {
                var text = Evaluate(e.Arguments[0])?.ToString() ?? string.Empty;
                switch (name)
                {
                    case "Contains": return "(" + Column(e.Object) + " LIKE " + Value("%" + text + "%", null) + ")";
                    case "StartsWith": return "(" + Column(e.Object) + " LIKE " + Value(text + "%", null) + ")";
                    case "EndsWith": return "(" + Column(e.Object) + " LIKE " + Value("%" + text, null) + ")";
                    case "Equals": return "(" + Column(e.Object) + " = " + Value(text, null) + ")";
                }
            }

            if (name == "IsNullOrEmpty" && e.Method.DeclaringType == typeof(string))
            {
                var column = Column(e.Arguments[0]);
                return "(" + column + " IS NULL OR " + column + " = '')";
            }

            // list.Contains(x.Column) or Enumerable.Contains(list, x.Column) → IN (...)
            if (name == "Contains")
            {
                var listExpression = e.Object ?? e.Arguments[0];
                var itemExpression = e.Object != null ? e.Arguments[0] : e.Arguments[1];
                var field = Field(itemExpression);
                if (field != null && !UsesParameter(listExpression))
                {
                    var values = ((IEnumerable)Evaluate(listExpression)).Cast<object>().Select(v => Value(v, field)).ToList();
                    return values.Count == 0 ? "(1=0)" : "(" + Column(itemExpression) + " IN (" + string.Join(", ", values) + "))";
                }
            }

            throw new NotSupportedException("Method not supported in a query: " + e.Method);
        }

        /// <summary>SET list of a "() => new T { A = ..., B = ... }" expression.</summary>
        public string Assignments(Expression e)
        {
            var init = StripConvert(e) as MemberInitExpression ?? throw new NotSupportedException("Expected new T { ... }: " + e);
            return string.Join(", ", init.Bindings.Cast<MemberAssignment>().Select(b =>
            {
                var field = _modelDef.GetFieldDefinition(b.Member.Name)
                            ?? throw new NotSupportedException(b.Member.Name + " is not a column of " + _modelDef.ModelName);
                return _dialect.GetQuotedColumnName(field) + " = " + Value(Evaluate(b.Expression), field);
            }));
        }

        private sealed class ParameterFinder : ExpressionVisitor
        {
            private readonly ParameterExpression _parameter;

            public ParameterFinder(ParameterExpression parameter) { _parameter = parameter; }

            public bool Found { get; private set; }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                if (node == _parameter) Found = true;
                return node;
            }
        }
    }
}
