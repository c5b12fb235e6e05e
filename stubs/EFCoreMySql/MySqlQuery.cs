// Stand-in for Pomelo.EntityFrameworkCore.MySql (EF Core 3.1 MySQL provider), written for this project.
// Query SQL generation (LIMIT/OFFSET, CONCAT, CAST) and string/DateTime method and member translations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;

namespace Pomelo.EntityFrameworkCore.MySql.Query
{
    public class MySqlQuerySqlGeneratorFactory : IQuerySqlGeneratorFactory
    {
        private readonly QuerySqlGeneratorDependencies _dependencies;
        public MySqlQuerySqlGeneratorFactory(QuerySqlGeneratorDependencies dependencies) => _dependencies = dependencies;
        public virtual QuerySqlGenerator Create() => new MySqlQuerySqlGenerator(_dependencies);
    }

    public class MySqlQuerySqlGenerator : QuerySqlGenerator
    {
        public MySqlQuerySqlGenerator(QuerySqlGeneratorDependencies dependencies) : base(dependencies) { }

        protected override void GenerateLimitOffset(SelectExpression selectExpression)
        {
            if (selectExpression.Limit == null && selectExpression.Offset == null) return;
            Sql.AppendLine().Append("LIMIT ");
            if (selectExpression.Limit != null) Visit(selectExpression.Limit);
            else Sql.Append("18446744073709551615"); // MySQL has no OFFSET without LIMIT
            if (selectExpression.Offset != null)
            {
                Sql.Append(" OFFSET ");
                Visit(selectExpression.Offset);
            }
        }

        protected override Expression VisitSqlBinary(SqlBinaryExpression sqlBinaryExpression)
        {
            if (sqlBinaryExpression.OperatorType == ExpressionType.Add && sqlBinaryExpression.Type == typeof(string))
            {
                Sql.Append("CONCAT(");
                Visit(sqlBinaryExpression.Left);
                Sql.Append(", ");
                Visit(sqlBinaryExpression.Right);
                Sql.Append(")");
                return sqlBinaryExpression;
            }
            return base.VisitSqlBinary(sqlBinaryExpression);
        }

        protected override Expression VisitSqlUnary(SqlUnaryExpression sqlUnaryExpression)
        {
            if (sqlUnaryExpression.OperatorType != ExpressionType.Convert) return base.VisitSqlUnary(sqlUnaryExpression);
            var castType = CastType(sqlUnaryExpression.TypeMapping?.StoreType);
            if (castType == null || sqlUnaryExpression.Operand.TypeMapping?.StoreType == sqlUnaryExpression.TypeMapping?.StoreType)
            {
                Visit(sqlUnaryExpression.Operand);
                return sqlUnaryExpression;
            }
            Sql.Append("CAST(");
            Visit(sqlUnaryExpression.Operand);
            Sql.Append(" AS ").Append(castType).Append(")");
            return sqlUnaryExpression;
        }

        // MySQL's CAST accepts only a few target types.
        private static string CastType(string storeType)
        {
            if (storeType == null) return null;
            var s = storeType.ToLowerInvariant();
            var end = s.IndexOfAny(new[] { '(', ' ' });
            switch (end > 0 ? s.Substring(0, end) : s)
            {
                case "tinyint": case "smallint": case "mediumint": case "int": case "integer": case "bigint": case "bit": case "bool": case "boolean":
                    return s.Contains("unsigned") ? "unsigned" : "signed";
                case "decimal": case "numeric": return s.Replace(" unsigned", "");
                case "double": case "float": case "real": return "double";
                case "char": case "varchar": case "text": case "tinytext": case "mediumtext": case "longtext": return "char";
                case "datetime": case "timestamp": return "datetime(6)";
                case "date": return "date";
                case "time": return "time(6)";
                case "binary": case "varbinary": case "blob": case "tinyblob": case "mediumblob": case "longblob": return "binary";
                default: return null;
            }
        }
    }

    public class MySqlMethodCallTranslatorProvider : RelationalMethodCallTranslatorProvider
    {
        /// <summary>
        /// Registers only the string and DateTime translators. Pomelo also registers translators
        /// for Math, Convert, Guid.NewGuid and Regex.IsMatch, so calls to those give no translation
        /// here.
        /// </summary>
        public MySqlMethodCallTranslatorProvider(RelationalMethodCallTranslatorProviderDependencies dependencies) : base(dependencies)
            => AddTranslators(new IMethodCallTranslator[]
            {
                new MySqlStringMethodTranslator(dependencies.SqlExpressionFactory),
                new MySqlDateTimeMethodTranslator(dependencies.SqlExpressionFactory),
            });
    }

    public class MySqlMemberTranslatorProvider : RelationalMemberTranslatorProvider
    {
        public MySqlMemberTranslatorProvider(RelationalMemberTranslatorProviderDependencies dependencies) : base(dependencies)
            => AddTranslators(new IMemberTranslator[] { new MySqlMemberTranslator(dependencies.SqlExpressionFactory) });
    }

    public class MySqlStringMethodTranslator : IMethodCallTranslator
    {
        private readonly ISqlExpressionFactory _f;
        public MySqlStringMethodTranslator(ISqlExpressionFactory sqlExpressionFactory) => _f = sqlExpressionFactory;

        /// <summary>
        /// Covers only IsNullOrEmpty and the instance methods listed below, and any other string
        /// method gives null. Pomelo also translates others, such as IsNullOrWhiteSpace, PadLeft
        /// and PadRight.
        /// </summary>
        public SqlExpression Translate(SqlExpression instance, MethodInfo method, IReadOnlyList<SqlExpression> arguments)
        {
            if (method.DeclaringType != typeof(string)) return null;
            var p = method.GetParameters();
            if (method.IsStatic)
            {
                if (method.Name == nameof(string.IsNullOrEmpty) && p.Length == 1)
                    return _f.OrElse(_f.IsNull(arguments[0]), _f.Equal(arguments[0], _f.Constant("")));
                return null;
            }
            var stringMapping = instance.TypeMapping;
            switch (method.Name)
            {
                case nameof(string.Contains) when p.Length == 1 && p[0].ParameterType == typeof(string):
                case nameof(string.StartsWith) when p.Length == 1 && p[0].ParameterType == typeof(string):
                case nameof(string.EndsWith) when p.Length == 1 && p[0].ParameterType == typeof(string):
                {
                    stringMapping = ExpressionExtensions.InferTypeMapping(instance, arguments[0]);
                    instance = _f.ApplyTypeMapping(instance, stringMapping);
                    var pattern = _f.ApplyTypeMapping(arguments[0], stringMapping);
                    if (pattern is SqlConstantExpression constant && constant.Value is string text)
                    {
                        var escaped = EscapeLike(text);
                        var like = method.Name == nameof(string.Contains) ? "%" + escaped + "%"
                            : method.Name == nameof(string.StartsWith) ? escaped + "%" : "%" + escaped;
                        return _f.Like(instance, _f.Constant(like, stringMapping));
                    }
                    if (method.Name == nameof(string.Contains))
                        return _f.GreaterThan(_f.Function("LOCATE", new[] { pattern, instance }, typeof(int)), _f.Constant(0));
                    var length = _f.Function("CHAR_LENGTH", new[] { pattern }, typeof(int));
                    return _f.Equal(_f.Function(method.Name == nameof(string.StartsWith) ? "LEFT" : "RIGHT",
                        new[] { instance, length }, typeof(string), stringMapping), pattern);
                }
                case nameof(string.IndexOf) when p.Length == 1 && p[0].ParameterType == typeof(string):
                    return _f.Subtract(_f.Function("LOCATE", new[] { arguments[0], instance }, typeof(int)), _f.Constant(1));
                case nameof(string.ToUpper) when p.Length == 0:
                    return _f.Function("UPPER", new[] { instance }, typeof(string), stringMapping);
                case nameof(string.ToLower) when p.Length == 0:
                    return _f.Function("LOWER", new[] { instance }, typeof(string), stringMapping);
                case nameof(string.Trim) when p.Length == 0:
                    return _f.Function("TRIM", new[] { instance }, typeof(string), stringMapping);
                case nameof(string.TrimStart) when p.Length == 0:
                    return _f.Function("LTRIM", new[] { instance }, typeof(string), stringMapping);
                case nameof(string.TrimEnd) when p.Length == 0:
                    return _f.Function("RTRIM", new[] { instance }, typeof(string), stringMapping);
                case nameof(string.Substring) when p.Length >= 1 && p.All(x => x.ParameterType == typeof(int)):
                {
                    var args = new List<SqlExpression> { instance, _f.Add(arguments[0], _f.Constant(1)) };
                    if (p.Length == 2) args.Add(arguments[1]);
                    return _f.Function("SUBSTRING", args, typeof(string), stringMapping);
                }
                case nameof(string.Replace) when p.Length == 2 && p[0].ParameterType == typeof(string):
                {
                    stringMapping = ExpressionExtensions.InferTypeMapping(instance, arguments[0], arguments[1]);
                    return _f.Function("REPLACE", new[] { instance, arguments[0], arguments[1] }.Select(a => _f.ApplyTypeMapping(a, stringMapping)),
                        typeof(string), stringMapping);
                }
            }
            return null;
        }

        private static string EscapeLike(string s) => s.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
    }

    public class MySqlDateTimeMethodTranslator : IMethodCallTranslator
    {
        private static readonly Dictionary<string, (string Unit, long Microseconds)> Units = new Dictionary<string, (string, long)>
        {
            { nameof(DateTime.AddYears), ("YEAR", 0) }, { nameof(DateTime.AddMonths), ("MONTH", 0) },
            { nameof(DateTime.AddDays), ("DAY", 86400000000L) }, { nameof(DateTime.AddHours), ("HOUR", 3600000000L) },
            { nameof(DateTime.AddMinutes), ("MINUTE", 60000000L) }, { nameof(DateTime.AddSeconds), ("SECOND", 1000000L) },
            { nameof(DateTime.AddMilliseconds), ("MICROSECOND", 1000L) },
        };
        private readonly ISqlExpressionFactory _f;
        public MySqlDateTimeMethodTranslator(ISqlExpressionFactory sqlExpressionFactory) => _f = sqlExpressionFactory;

        public SqlExpression Translate(SqlExpression instance, MethodInfo method, IReadOnlyList<SqlExpression> arguments)
        {
            // Only the Add methods listed in Units are translated, and any other DateTime method
            // returns null.
            if (method.DeclaringType != typeof(DateTime) || instance == null || !Units.TryGetValue(method.Name, out var unit)) return null;
            var unitName = unit.Unit;
            var amount = arguments[0];
            if (amount.Type == typeof(double))
            {
                // Whole constants keep their unit; otherwise add microseconds so fractions behave as in .NET.
                unitName = "MICROSECOND";
                if (amount is SqlConstantExpression c && c.Value is double d)
                {
                    if (Math.Floor(d) == d && unit.Unit != "MICROSECOND") { unitName = unit.Unit; amount = _f.Constant((long)d); }
                    else amount = _f.Constant((long)Math.Round(d * unit.Microseconds));
                }
                else amount = _f.Convert(_f.Multiply(amount, _f.Constant((double)unit.Microseconds)), typeof(long));
            }
            return _f.Function("TIMESTAMPADD", new[] { _f.Fragment(unitName), amount, instance }, typeof(DateTime), instance.TypeMapping);
        }
    }

    public class MySqlMemberTranslator : IMemberTranslator
    {
        private readonly ISqlExpressionFactory _f;
        public MySqlMemberTranslator(ISqlExpressionFactory sqlExpressionFactory) => _f = sqlExpressionFactory;

        public SqlExpression Translate(SqlExpression instance, MemberInfo member, Type returnType)
        {
            if (member.DeclaringType == typeof(string) && member.Name == nameof(string.Length) && instance != null)
                return _f.Function("CHAR_LENGTH", new[] { instance }, typeof(int));
            if (member.DeclaringType != typeof(DateTime)) return null;
            switch (member.Name)
            {
                case nameof(DateTime.Now): return _f.Function("CURRENT_TIMESTAMP", new[] { _f.Constant(6) }, returnType);
                case nameof(DateTime.UtcNow): return _f.Function("UTC_TIMESTAMP", new[] { _f.Constant(6) }, returnType);
                case nameof(DateTime.Today): return _f.Function("CURDATE", Array.Empty<SqlExpression>(), returnType);
            }
            if (instance == null) return null;
            // Has no case for Millisecond or DayOfWeek, which Pomelo translates, so those members
            // give null here.
            switch (member.Name)
            {
                case nameof(DateTime.Year): return Part("YEAR", instance);
                case nameof(DateTime.Month): return Part("MONTH", instance);
                case nameof(DateTime.Day): return Part("DAYOFMONTH", instance);
                case nameof(DateTime.DayOfYear): return Part("DAYOFYEAR", instance);
                case nameof(DateTime.Hour): return Part("HOUR", instance);
                case nameof(DateTime.Minute): return Part("MINUTE", instance);
                case nameof(DateTime.Second): return Part("SECOND", instance);
                case nameof(DateTime.Date): return _f.Function("DATE", new[] { instance }, returnType, instance.TypeMapping);
            }
            return null;
        }

        private SqlExpression Part(string function, SqlExpression instance) => _f.Function(function, new[] { instance }, typeof(int));
    }
}
