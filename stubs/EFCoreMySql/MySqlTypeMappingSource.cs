// Stand-in for Pomelo.EntityFrameworkCore.MySql (EF Core 3.1 MySQL provider), written for this project.
// CLR type <-> MySQL/MariaDB column type mappings.
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.EntityFrameworkCore.Storage;

namespace Pomelo.EntityFrameworkCore.MySql.Storage.Internal
{
    public class MySqlTypeMappingSource : RelationalTypeMappingSource
    {
        private static readonly IntTypeMapping Int = new IntTypeMapping("int", DbType.Int32);
        private static readonly LongTypeMapping BigInt = new LongTypeMapping("bigint", DbType.Int64);
        private static readonly ShortTypeMapping SmallInt = new ShortTypeMapping("smallint", DbType.Int16);
        private static readonly SByteTypeMapping TinyInt = new SByteTypeMapping("tinyint", DbType.SByte);
        private static readonly ByteTypeMapping UTinyInt = new ByteTypeMapping("tinyint unsigned", DbType.Byte);
        private static readonly UShortTypeMapping USmallInt = new UShortTypeMapping("smallint unsigned", DbType.UInt16);
        private static readonly UIntTypeMapping UInt = new UIntTypeMapping("int unsigned", DbType.UInt32);
        private static readonly ULongTypeMapping UBigInt = new ULongTypeMapping("bigint unsigned", DbType.UInt64);
        private static readonly DecimalTypeMapping Decimal = new DecimalTypeMapping("decimal(65,30)", DbType.Decimal);
        private static readonly DoubleTypeMapping Double = new DoubleTypeMapping("double", DbType.Double);
        private static readonly MySqlFloatTypeMapping Float = new MySqlFloatTypeMapping("float", DbType.Single);
        private static readonly MySqlDateTimeTypeMapping DateTime6 = new MySqlDateTimeTypeMapping("datetime(6)", DbType.DateTime);
        private static readonly MySqlDateTimeTypeMapping Date = new MySqlDateTimeTypeMapping("date", DbType.Date);
        private static readonly MySqlTimeSpanTypeMapping Time6 = new MySqlTimeSpanTypeMapping("time(6)", DbType.Time);
        private static readonly BoolTypeMapping Bool = new BoolTypeMapping("tinyint(1)", DbType.Boolean);
        private static readonly GuidTypeMapping Guid36 = new GuidTypeMapping("char(36)", DbType.Guid);
        private static readonly MySqlStringTypeMapping LongText = new MySqlStringTypeMapping("longtext", null);
        private static readonly ByteArrayTypeMapping LongBlob = new ByteArrayTypeMapping("longblob", DbType.Binary, null);

        /// <summary>
        /// Has no entry for DateTimeOffset, so such properties find no mapping here, whereas Pomelo
        /// maps them to a datetime(6) column.
        /// </summary>
        private static readonly Dictionary<Type, RelationalTypeMapping> ClrMappings = new Dictionary<Type, RelationalTypeMapping>
        {
            { typeof(int), Int }, { typeof(long), BigInt }, { typeof(short), SmallInt }, { typeof(sbyte), TinyInt },
            { typeof(byte), UTinyInt }, { typeof(ushort), USmallInt }, { typeof(uint), UInt }, { typeof(ulong), UBigInt },
            { typeof(decimal), Decimal }, { typeof(double), Double }, { typeof(float), Float },
            { typeof(DateTime), DateTime6 }, { typeof(TimeSpan), Time6 }, { typeof(bool), Bool }, { typeof(Guid), Guid36 },
        };

        // Used when only a store type is known (e.g. migrations with an explicit column type and no CLR type).
        private static readonly Dictionary<string, RelationalTypeMapping> StoreMappings = new Dictionary<string, RelationalTypeMapping>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", Int }, { "integer", Int }, { "mediumint", Int }, { "bigint", BigInt }, { "smallint", SmallInt }, { "tinyint", TinyInt },
            { "decimal", Decimal }, { "numeric", Decimal }, { "double", Double }, { "real", Double }, { "float", Float },
            { "datetime", DateTime6 }, { "timestamp", DateTime6 }, { "date", Date }, { "time", Time6 }, { "bit", Bool }, { "bool", Bool }, { "boolean", Bool },
            { "char", LongText }, { "varchar", LongText }, { "nvarchar", LongText }, { "text", LongText }, { "tinytext", LongText },
            { "mediumtext", LongText }, { "longtext", LongText }, { "json", LongText }, { "enum", LongText }, { "set", LongText },
            { "binary", LongBlob }, { "varbinary", LongBlob }, { "blob", LongBlob }, { "tinyblob", LongBlob }, { "mediumblob", LongBlob }, { "longblob", LongBlob },
        };

        public MySqlTypeMappingSource(TypeMappingSourceDependencies dependencies, RelationalTypeMappingSourceDependencies relationalDependencies)
            : base(dependencies, relationalDependencies) { }

        protected override RelationalTypeMapping FindMapping(in RelationalTypeMappingInfo mappingInfo)
        {
            var clrType = mappingInfo.ClrType;
            var storeTypeName = mappingInfo.StoreTypeName;
            if (clrType != null)
            {
                var mapping = FindClrMapping(clrType, mappingInfo.IsKeyOrIndex, mappingInfo.Size, mappingInfo.IsFixedLength == true);
                if (mapping == null || storeTypeName == null) return mapping;
                // Explicit column type (HasColumnType / migrations): keep the CLR handling, use the given store type.
                if (clrType == typeof(bool) && !IsBoolStoreType(storeTypeName)) return null;
                return mapping.Clone(storeTypeName, mappingInfo.Size);
            }
            if (storeTypeName == null) return null;
            if (IsBoolStoreType(storeTypeName)) return Bool.Clone(storeTypeName, null);
            var baseName = BaseName(storeTypeName);
            if (baseName == "char" && storeTypeName.Replace(" ", "").StartsWith("char(36)", StringComparison.OrdinalIgnoreCase))
                return Guid36.Clone(storeTypeName, null);
            // Unsigned store types are looked up by their base name and so get the signed mapping.
            // For example, "int unsigned" has the base name "int" and gives the Int mapping cloned
            // under that store name, whereas Pomelo gives the unsigned mappings for such types.
            return StoreMappings.TryGetValue(baseName, out var byStore) ? byStore.Clone(storeTypeName, mappingInfo.Size) : null;
        }

        private static RelationalTypeMapping FindClrMapping(Type clrType, bool keyOrIndex, int? size, bool fixedLength)
        {
            if (clrType.IsEnum) return null; // let EF apply its enum -> number value converter
            if (ClrMappings.TryGetValue(clrType, out var mapping)) return mapping;
            if (clrType == typeof(string))
            {
                if (size.HasValue && size.Value <= 16383)
                    return new MySqlStringTypeMapping((fixedLength && size.Value <= 255 ? "char(" : "varchar(") + size.Value + ")", size);
                if (keyOrIndex) return new MySqlStringTypeMapping("varchar(255)", 255);
                return LongText;
            }
            if (clrType == typeof(byte[]))
            {
                if (size.HasValue && size.Value <= 65535) return new ByteArrayTypeMapping("varbinary(" + size.Value + ")", DbType.Binary, size);
                if (keyOrIndex) return new ByteArrayTypeMapping("varbinary(255)", DbType.Binary, 255);
                return LongBlob;
            }
            return null;
        }

        private static bool IsBoolStoreType(string storeType)
        {
            var s = storeType.Replace(" ", "").ToLowerInvariant();
            return s == "tinyint(1)" || s == "bit" || s == "bit(1)" || s == "bool" || s == "boolean";
        }

        private static string BaseName(string storeType)
        {
            var s = storeType.Trim();
            var end = s.IndexOfAny(new[] { '(', ' ' });
            return (end > 0 ? s.Substring(0, end) : s).ToLowerInvariant();
        }
    }

    /// <summary>String mapping; literals also escape backslashes (MySQL treats '\' as an escape character).</summary>
    public class MySqlStringTypeMapping : StringTypeMapping
    {
        public MySqlStringTypeMapping(string storeType, int? size) : base(storeType, System.Data.DbType.String, true, size) { }
        protected MySqlStringTypeMapping(RelationalTypeMappingParameters parameters) : base(parameters) { }
        protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters) => new MySqlStringTypeMapping(parameters);
        protected override string EscapeSqlLiteral(string literal) => literal.Replace("\\", "\\\\").Replace("'", "''");
    }

    /// <summary>datetime(6)/date mapping with MySQL-style literals (at most 6 fractional digits).</summary>
    public class MySqlDateTimeTypeMapping : DateTimeTypeMapping
    {
        public MySqlDateTimeTypeMapping(string storeType, DbType? dbType) : base(storeType, dbType) { }
        protected MySqlDateTimeTypeMapping(RelationalTypeMappingParameters parameters) : base(parameters) { }
        protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters) => new MySqlDateTimeTypeMapping(parameters);
        protected override string SqlLiteralFormatString
            => StoreType.StartsWith("date", StringComparison.OrdinalIgnoreCase) && !StoreType.StartsWith("datetime", StringComparison.OrdinalIgnoreCase)
                ? "'{0:yyyy-MM-dd}'" : "'{0:yyyy-MM-dd HH:mm:ss.ffffff}'";
    }

    public class MySqlTimeSpanTypeMapping : TimeSpanTypeMapping
    {
        public MySqlTimeSpanTypeMapping(string storeType, DbType? dbType) : base(storeType, dbType) { }
        protected MySqlTimeSpanTypeMapping(RelationalTypeMappingParameters parameters) : base(parameters) { }
        protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters) => new MySqlTimeSpanTypeMapping(parameters);
        protected override string SqlLiteralFormatString => @"'{0:hh\:mm\:ss\.ffffff}'";
    }

    public class MySqlFloatTypeMapping : FloatTypeMapping
    {
        public MySqlFloatTypeMapping(string storeType, DbType? dbType) : base(storeType, dbType) { }
        protected MySqlFloatTypeMapping(RelationalTypeMappingParameters parameters) : base(parameters) { }
        protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters) => new MySqlFloatTypeMapping(parameters);
        protected override string GenerateNonNullSqlLiteral(object value)
            => Convert.ToDouble(value).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
    }
}
