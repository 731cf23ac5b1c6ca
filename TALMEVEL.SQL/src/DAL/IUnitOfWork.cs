using System;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.SQL.Repo;

namespace TALMEVEL.SQL.DAL
{
    public interface IUnitOfWork : IDisposable
    {
        IGenericRepository<Document> Documents { get; }
        IGenericRepository<Folder> Folders { get; }
        IGenericRepository<User> Users { get; }
        bool DBIsValid { get; }
        void Commit();
        bool CreateDB();
    }
}
