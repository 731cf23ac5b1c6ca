using System;
using System.Linq;

namespace TALMEVEL.SQL.Repo
{
    public interface IGenericRepository<T> where T : class
    {
        IQueryable<T> GetAll();
        T GetById(Guid id);
        void Add(T entity);
        void Update(T entity);
        void AddOrUpdate(T entity);
        void Delete(T entity);
        void Delete(Guid id);
        bool Exists(Guid id);
    }
}
