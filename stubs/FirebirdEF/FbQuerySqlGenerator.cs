// Stand-in for the Entity Framework Core provider for Firebird: Firebird SQL for the context's queries.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// Turns EF Core query trees into Firebird SQL: the factory builds a generator per query, the
    /// generator writes OFFSET/FETCH paging and || for string addition, and the translator provider
    /// adds null-or-empty string tests.
    /// </summary>
    public class FbQuerySqlGeneratorFactory : IQuerySqlGeneratorFactory
    {
        private readonly QuerySqlGeneratorDependencies _dependencies;

        public FbQuerySqlGeneratorFactory(QuerySqlGeneratorDependencies dependencies)
        {
            _dependencies = dependencies;
        }

        public QuerySqlGenerator Create() => new FbQuerySqlGenerator(_dependencies);
    }

    /// <summary>
    /// The relational SELECT with Firebird's paging (OFFSET ... ROWS, FETCH FIRST/NEXT ... ROWS ONLY) and its string
    /// concatenation (||).
    /// </summary>
    public class FbQuerySqlGenerator : QuerySqlGenerator
    {
        public FbQuerySqlGenerator(QuerySqlGeneratorDependencies dependencies)
            : base(dependencies)
        {
        }

        protected override void GenerateLimitOffset(SelectExpression selectExpression)
        {
            if (selectExpression.Offset != null)
            {
                Sql.AppendLine().Append("OFFSET ");
                Visit(selectExpression.Offset);
                Sql.Append(" ROWS");
                if (selectExpression.Limit != null)
                {
                    Sql.Append(" FETCH NEXT ");
                    Visit(selectExpression.Limit);
                    Sql.Append(" ROWS ONLY");
                }
            }
            else if (selectExpression.Limit != null)
            {
                Sql.AppendLine().Append("FETCH FIRST ");
                Visit(selectExpression.Limit);
                Sql.Append(" ROWS ONLY");
            }
        }

        protected override string GenerateOperator(SqlBinaryExpression binaryExpression)
        {
            if (binaryExpression.OperatorType == System.Linq.Expressions.ExpressionType.Add && binaryExpression.Type == typeof(string))
            {
                return " || ";
            }

            return base.GenerateOperator(binaryExpression);
        }
    }

    public class FbMethodCallTranslatorProvider : RelationalMethodCallTranslatorProvider
    {
        public FbMethodCallTranslatorProvider(RelationalMethodCallTranslatorProviderDependencies dependencies)
            : base(dependencies)
        {
            // Only this translator is added, whereas the provider's own adds more (math and date
            // members among them), so other such calls get only the relational defaults here.
            AddTranslators(new IMethodCallTranslator[] { new FbStringMethodTranslator(dependencies.SqlExpressionFactory) });
        }
    }

    /// <summary>
    /// string.IsNullOrEmpty and string.IsNullOrWhiteSpace on a column, as the context's queries filter lists without
    /// a number.
    /// </summary>
    public class FbStringMethodTranslator : IMethodCallTranslator
    {
        private static readonly MethodInfo IsNullOrEmpty = typeof(string).GetRuntimeMethod(nameof(string.IsNullOrEmpty), new[] { typeof(string) });
        private static readonly MethodInfo IsNullOrWhiteSpace = typeof(string).GetRuntimeMethod(nameof(string.IsNullOrWhiteSpace), new[] { typeof(string) });

        private readonly ISqlExpressionFactory _sql;

        public FbStringMethodTranslator(ISqlExpressionFactory sqlExpressionFactory)
        {
            _sql = sqlExpressionFactory;
        }

        public SqlExpression Translate(SqlExpression instance, MethodInfo method, IReadOnlyList<SqlExpression> arguments)
        {
            if (method != IsNullOrEmpty && method != IsNullOrWhiteSpace)
            {
                return null;
            }

            var tekst = arguments[0];
            var porownywany = method == IsNullOrWhiteSpace
                ? _sql.Function("TRIM", new[] { tekst }, typeof(string), tekst.TypeMapping)
                : tekst;
            return _sql.OrElse(_sql.IsNull(tekst), _sql.Equal(porownywany, _sql.Constant(string.Empty, tekst.TypeMapping)));
        }
    }
}
