/*
 * Generic repository over one DbSet of DALSAVELContext that sets entity states for add, update and
 * delete but never saves. The caller must call SaveChanges on the shared context for changes to
 * reach the database.
 */
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;

namespace TALMEVEL.SQL.Repo
{
    public class GenericRepository<T> : IGenericRepository<T> where T : class, IBaseEntity, new()
    {
        protected DALSAVELContext _dbContext { get; set; }

        protected DbSet<T> _dbSet { get; set; }

        /// <summary>
        /// Lokale Variable für log4net.
        /// </summary>
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public GenericRepository(DALSAVELContext dbContext)
        {
            log.Debug("GenericRepository(DALSAVELContext)");
          
            if (dbContext == null)
                throw new ArgumentNullException("Null DbContext");

            _dbContext = dbContext;
            _dbSet = _dbContext.Set<T>();
        }

        public IQueryable<T> GetAll()
        {
            // Returns the set itself as a query; nothing runs until the caller enumerates it.
            return _dbSet;
        }

        public T GetById(Guid id)
        {
            // Find checks the context's tracked entities first and queries the database only if
            // none matches; it returns null when no row has this id.
            return _dbSet.Find(id);
        }

        public void Add(T entity)
        {
            DbEntityEntry dbEntityEntry = _dbContext.Entry(entity);
            
            // An entity already tracked in any state is switched to Added; a detached one is added
            // to the set.
            if (dbEntityEntry.State != EntityState.Detached)
            {
                dbEntityEntry.State = EntityState.Added;
            }
            else
            {
                _dbSet.Add(entity);
            }
        }
        
        public void Update(T entity)
        {
            DbEntityEntry dbEntityEntry = _dbContext.Entry(entity);

            if (dbEntityEntry.State == EntityState.Detached)
            {
                // Attach starts tracking as Unchanged; setting Modified afterwards marks every
                // property for update.
                _dbSet.Attach(entity);
            }

            dbEntityEntry.State = EntityState.Modified;
        }

        public void AddOrUpdate(T entity)
        {
            if (Exists(entity.Id))
            {
                T entityToUpdate = GetById(entity.Id);
                // Copies the passed entity's values onto the tracked instance rather than
                // attaching the passed object, which would clash with the tracked entity of the
                // same key.
                _dbContext.Entry(entityToUpdate).CurrentValues.SetValues(entity);
                Update(entityToUpdate);
            }
            else
            {
                Add(entity);
            }
        }

        public void Delete(T entity)
        {
            DbEntityEntry dbEntityEntry = _dbContext.Entry(entity);

            if (dbEntityEntry.State != EntityState.Deleted)
            {
                dbEntityEntry.State = EntityState.Deleted;
            }
            else
            {
                _dbSet.Attach(entity);
                _dbSet.Remove(entity);
            }
        }
        
        public void Delete(Guid id)
        {
            var entity = GetById(id);

            // An unknown id does nothing.
            if (entity == null) return;

            Delete(entity);
        }
        
        public bool Exists(Guid id)
        {
           return GetById(id) != null;
        }
    }
}
