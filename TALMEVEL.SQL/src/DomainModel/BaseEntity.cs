/*
 * Base entity holding a Guid key and Created/LastChanged timestamps, whose setters convert each
 * value to UTC before storing it.
 */
using System;
using System.Data.Entity;
using System.Data.SQLite;
using System.Data.Common;
using log4net;

namespace TALMEVEL.SQL.DomainModel
{
    public class BaseEntity : IBaseEntity
    {
        #region PROPERTIES
        #region PUBLIC

        /// <summary>
        /// Holds DateTime.MinValue until the setter runs.
        /// </summary>
        private DateTime _created;
        
        private DateTime _lastchanged;
        
        private System.Guid _id;

        /// <summary>
        /// Primary key; GenericRepository.GetById looks rows up by this value through Find.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public System.DateTime Created
        {
            get { return _created; }
            // Unspecified and Local values go through ToUniversalTime, which treats Unspecified as
            // local time, and a Utc value is stored unchanged. Example: a Local 10:00 in a UTC+2
            // zone is stored as 08:00 Utc.
            set
            {
                // Evtl. muss der Wert von LocalTime to UTC umgewandet werden, 
                // da SQLite einen UTC-Zeitstempel benötigt.
                if (value.Kind == DateTimeKind.Unspecified)
                {
                    _created = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
                }
                else if (value.Kind == DateTimeKind.Local)
                {
                    _created = value.ToUniversalTime();
                }
                else
                {
                    _created = value;
                }
            }
        }

        public System.DateTime LastChanged
        {
            get { return _lastchanged; }
            // Same UTC conversion as Created, so both timestamps are kept on one clock.
            set
            {
                // Evtl. muss der Wert von LocalTime to UTC umgewandet werden, 
                // da SQLite einen UTC-Zeitstempel benötigt.
                if (value.Kind == DateTimeKind.Unspecified)
                {
                    _lastchanged = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
                }
                else if (value.Kind == DateTimeKind.Local)
                {
                    _lastchanged = value.ToUniversalTime();
                }
                else
                {
                    _lastchanged = value;
                }
            }
        }
        #endregion
        #endregion
    }
}
