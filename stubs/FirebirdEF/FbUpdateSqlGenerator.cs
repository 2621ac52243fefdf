// Stand-in for the Entity Framework Core provider for Firebird: the INSERT, UPDATE and DELETE of SaveChanges.
using System;
using System.Linq;
using System.Text;
using Microsoft.EntityFrameworkCore.Update;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// One statement a command: an INSERT reads the values the database makes (the key that a table's trigger takes
    /// from its generator) back with RETURNING; UPDATE and DELETE give no result set.
    /// </summary>
    public class FbUpdateSqlGenerator : UpdateSqlGenerator
    {
        public FbUpdateSqlGenerator(UpdateSqlGeneratorDependencies dependencies)
            : base(dependencies)
        {
        }

        public override ResultSetMapping AppendInsertOperation(StringBuilder commandStringBuilder, ModificationCommand command, int commandPosition)
        {
            var zapisywane = command.ColumnModifications.Where(x => x.IsWrite).ToList();
            var odczytywane = command.ColumnModifications.Where(x => x.IsRead).ToList();

            AppendInsertCommandHeader(commandStringBuilder, command.TableName, command.Schema, zapisywane);
            AppendValuesHeader(commandStringBuilder, zapisywane);
            AppendValues(commandStringBuilder, zapisywane);
            if (odczytywane.Count == 0)
            {
                return ResultSetMapping.NoResultSet;
            }

            commandStringBuilder.AppendLine().Append("RETURNING ")
                .Append(string.Join(", ", odczytywane.Select(x => SqlGenerationHelper.DelimitIdentifier(x.ColumnName))));
            return ResultSetMapping.LastInResultSet;
        }

        public override ResultSetMapping AppendUpdateOperation(StringBuilder commandStringBuilder, ModificationCommand command, int commandPosition)
        {
            AppendUpdateCommandHeader(commandStringBuilder, command.TableName, command.Schema, command.ColumnModifications.Where(x => x.IsWrite).ToList());
            AppendWhereClause(commandStringBuilder, command.ColumnModifications.Where(x => x.IsCondition).ToList());
            return ResultSetMapping.NoResultSet;
        }

        public override ResultSetMapping AppendDeleteOperation(StringBuilder commandStringBuilder, ModificationCommand command, int commandPosition)
        {
            AppendDeleteCommandHeader(commandStringBuilder, command.TableName, command.Schema);
            AppendWhereClause(commandStringBuilder, command.ColumnModifications.Where(x => x.IsCondition).ToList());
            return ResultSetMapping.NoResultSet;
        }

        /// <summary>Inside PSQL, ROW_COUNT holds the rows of the last statement.</summary>
        protected override void AppendRowsAffectedWhereCondition(StringBuilder commandStringBuilder, int expectedRowsAffected)
        {
            commandStringBuilder.Append("ROW_COUNT = ").Append(expectedRowsAffected);
        }

        /// <summary>Firebird has no function giving the last generated key; the INSERT returns it instead.</summary>
        protected override void AppendIdentityWhereCondition(StringBuilder commandStringBuilder, ColumnModification columnModification)
        {
            throw new InvalidOperationException($"Firebird zwraca klucz kolumny {columnModification.ColumnName} przez RETURNING w poleceniu INSERT.");
        }
    }

    /// <summary>One command a batch: Firebird runs one statement at a time.</summary>
    public class FbModificationCommandBatchFactory : IModificationCommandBatchFactory
    {
        private readonly ModificationCommandBatchFactoryDependencies _dependencies;

        public FbModificationCommandBatchFactory(ModificationCommandBatchFactoryDependencies dependencies)
        {
            _dependencies = dependencies;
        }

        public ModificationCommandBatch Create() => new SingularModificationCommandBatch(_dependencies);
    }
}
