// Stand-in for the Entity Framework Core provider for Firebird: Firebird column types for the model's CLR types.
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.EntityFrameworkCore.Storage;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// The Firebird 3 types of the CLR types that FbDbContext's model and its queries use.
    /// </summary>
    public class FbTypeMappingSource : RelationalTypeMappingSource
    {
        /// <summary>Longest VARCHAR of a UTF8 column (32765 bytes, 4 a character).</summary>
        private const int NajdluzszyVarchar = 8191;

        private readonly Dictionary<Type, RelationalTypeMapping> _mapowania = new Dictionary<Type, RelationalTypeMapping>
        {
            { typeof(int), new IntTypeMapping("INTEGER", DbType.Int32) },
            { typeof(long), new LongTypeMapping("BIGINT", DbType.Int64) },
            { typeof(short), new ShortTypeMapping("SMALLINT", DbType.Int16) },
            { typeof(decimal), new DecimalTypeMapping("DECIMAL(18,4)", DbType.Decimal) },
            { typeof(double), new DoubleTypeMapping("DOUBLE PRECISION", DbType.Double) },
            { typeof(DateTime), new FbDateTimeTypeMapping("TIMESTAMP", DbType.DateTime) },
            { typeof(bool), new FbBoolTypeMapping("BOOLEAN", DbType.Boolean) },
            { typeof(byte[]), new ByteArrayTypeMapping("BLOB SUB_TYPE 0", DbType.Binary) },
        };

        public FbTypeMappingSource(TypeMappingSourceDependencies dependencies, RelationalTypeMappingSourceDependencies relationalDependencies)
            : base(dependencies, relationalDependencies)
        {
        }

        protected override RelationalTypeMapping FindMapping(in RelationalTypeMappingInfo mappingInfo)
        {
            var typ = mappingInfo.ClrType;
            if (typ == null)
            {
                return null;
            }

            if (typ == typeof(string))
            {
                var rozmiar = mappingInfo.Size ?? NajdluzszyVarchar;
                return new StringTypeMapping($"VARCHAR({rozmiar})", DbType.String, true, rozmiar);
            }

            RelationalTypeMapping mapowanie;
            return _mapowania.TryGetValue(typ, out mapowanie) ? mapowanie : null;
        }
    }

    /// <summary>A timestamp literal in Firebird's form, to the ten-thousandth of a second that it keeps.</summary>
    public class FbDateTimeTypeMapping : DateTimeTypeMapping
    {
        public FbDateTimeTypeMapping(string storeType, DbType? dbType)
            : base(storeType, dbType)
        {
        }

        protected FbDateTimeTypeMapping(RelationalTypeMappingParameters parameters)
            : base(parameters)
        {
        }

        protected override string SqlLiteralFormatString => "TIMESTAMP '{0:yyyy-MM-dd HH:mm:ss.ffff}'";

        protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters) => new FbDateTimeTypeMapping(parameters);
    }

    /// <summary>Firebird 3's BOOLEAN, whose literals are TRUE and FALSE.</summary>
    public class FbBoolTypeMapping : BoolTypeMapping
    {
        public FbBoolTypeMapping(string storeType, DbType? dbType)
            : base(storeType, dbType)
        {
        }

        protected FbBoolTypeMapping(RelationalTypeMappingParameters parameters)
            : base(parameters)
        {
        }

        protected override string GenerateNonNullSqlLiteral(object value) => (bool)value ? "TRUE" : "FALSE";

        protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters) => new FbBoolTypeMapping(parameters);
    }

    /// <summary>Double quotes around names (dialect 3); a command holds one statement, with no terminator.</summary>
    public class FbSqlGenerationHelper : RelationalSqlGenerationHelper
    {
        public FbSqlGenerationHelper(RelationalSqlGenerationHelperDependencies dependencies)
            : base(dependencies)
        {
        }

        public override string StatementTerminator => string.Empty;
    }
}
