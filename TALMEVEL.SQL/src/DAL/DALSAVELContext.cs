/*
 * Entity Framework context over a SQLite connection passed in by the caller, exposing the
 * Document, Folder and User tables. Schema creation and upgrades are left to clsMain, which writes
 * the same table names in plain SQL.
 */
using TALMEVEL.SQL.DomainModel;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SQLite;

namespace TALMEVEL.SQL.DAL
{
    public class DALSAVELContext : DbContext
    {
        #region PRIVATE

        /// <summary>
        /// Lokale Variable für log4net.
        /// </summary>
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        #endregion


        #region PUBLIC

        /// <summary>
        /// When contextOwnsConnection is true, disposing the context also disposes dbcon.
        /// </summary>
        public DALSAVELContext(DbConnection dbcon, bool contextOwnsConnection) : base (dbcon, contextOwnsConnection)
        {
            log.Info("DALSAVELContext(DbConnection, contextOwnsConnection)");

            // A null initializer stops EF from creating or checking the schema, so the tables must
            // already exist.
            Database.SetInitializer<DALSAVELContext>(null);
        }

        public DbSet<Document> Documents { get; set; }

        public DbSet<Folder> Folders { get; set; }

        public DbSet<User> Users { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            log.Info("OnModelCreating(DbModelBuilder)");

            // Keeps table names singular, for example Document rather than Documents, to match the
            // CREATE TABLE statements.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
        }

        public void DoDispose()
        {
            base.Database.Connection.Close();
            base.Dispose(true);
        }
        #endregion
    }
}
