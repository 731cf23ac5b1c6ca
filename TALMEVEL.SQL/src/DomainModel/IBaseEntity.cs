using System;

namespace TALMEVEL.SQL.DomainModel
{
    public interface IBaseEntity
    {
        Guid Id { get; set; }
        DateTime Created { get; set; }
        DateTime LastChanged { get; set; }
    }
}
