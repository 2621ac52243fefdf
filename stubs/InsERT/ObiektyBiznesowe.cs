// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: only the types and members DorvaTor uses; nothing here talks to a host.
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Mox.BusinessObjects
{
    /// <summary>
    /// A business object and the entities whose data it found invalid.
    /// </summary>
    public interface IBusinessObject
    {
        IEnumerable<IEntityDataErrors> InvalidData { get; }
    }

    /// <summary>
    /// Errors of one entity: of the entity itself, and grouped by message for its fields.
    /// </summary>
    public interface IEntityDataErrors
    {
        IEnumerable<string> Errors { get; }
        IEnumerable<IGrouping<string, string>> MemberErrors { get; }
    }

    public interface IUnitOfWork
    {
        IEnumerable<object> Participants { get; }
    }
}

namespace InsERT.Mox.ObiektyBiznesowe
{
    public interface IObiektBiznesowy : InsERT.Mox.BusinessObjects.IBusinessObject
    {
        InsERT.Mox.BusinessObjects.IUnitOfWork UnitOfWork { get; }
    }

    /// <summary>
    /// The host's records of one kind.
    /// </summary>
    public interface IDane<T>
    {
        IQueryable<T> Wszystkie();
    }
}

namespace InsERT.Mox.Validation
{
    public enum DataErrorSeverity
    {
        Error,
        Warning,
        Information
    }
}
