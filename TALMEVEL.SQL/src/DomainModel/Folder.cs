/*
 * Folder entity mapped to the Folder table, carrying local and cloud-side (Fx) timestamps, sync
 * flags and an error code. The four nullable timestamp properties store into plain DateTime
 * fields. A stored DateTime.MinValue means unset and is read back as null, and any value written
 * is first converted to UTC. GenericRepository tracks these rows through DALSAVELContext.Folders.
 */
using System;

namespace TALMEVEL.SQL.DomainModel
{
    public class Folder : BaseEntity
    {
        #region PROPERTIES
        #region PUBLIC

        public String Name { get; set; }

        public String Path { get; set; }

        /// <summary>
        /// Stays DateTime.MinValue until a value is set; the getter turns that value into null.
        /// </summary>
        private DateTime _localCreated;

        private DateTime _localModified;

        private DateTime _fxCreated;

        private DateTime _fxModified;

        /// <summary>
        /// Marks a root folder; clsMain reads FxFolderId from the first row with IsRoot = 1.
        /// </summary>
        public bool IsRoot { get; set; }

        public bool DoSync { get; set; }

        public string SharedFrom { get; set; }


        public DateTime? LocalCreated
        {
            get
            {
                // When EF reads a NULL column it calls the setter with null, which is ignored, so
                // the field stays MinValue and reads back as null here.
                if (_localCreated == DateTime.MinValue)
                {
                    return null;
                }
                else
                {
                    return _localCreated;

                }
            }
            set
            {
                // Null is ignored rather than stored, so once a time is set this property cannot
                // clear it back to null.
                if (value.HasValue)
                {
                    // Evtl. muss der Wert von LocalTime to UTC umgewandet werden, 
                    // da SQLite einen UTC-Zeitstempel benötigt.
                    if (value.Value.Kind == DateTimeKind.Unspecified)
                    {
                        // ToUniversalTime treats an Unspecified value as local time; for example,
                        // 12:00 Unspecified in a UTC+1 zone is stored as 11:00 Utc.
                        _localCreated = DateTime.SpecifyKind(value.Value.ToUniversalTime(), DateTimeKind.Utc);
                    }
                    else if (value.Value.Kind == DateTimeKind.Local)
                    {
                        _localCreated = value.Value.ToUniversalTime();
                    }
                    else
                    {
                        // A Utc value is already in the stored form and is kept as is.
                        _localCreated = value.Value;
                    }
                }
            }
        }

        public DateTime? LocalModified
        {
            get
            {
                if (_localModified == DateTime.MinValue)
                {
                    return null;
                }
                else
                {
                    return _localModified;

                }
            }
            set
            {
                // Same UTC conversion as LocalCreated; null leaves the previous value in place.
                if (value.HasValue)
                {
                    // Evtl. muss der Wert von LocalTime to UTC umgewandet werden, 
                    // da SQLite einen UTC-Zeitstempel benötigt.
                    if (value.Value.Kind == DateTimeKind.Unspecified)
                    {
                        _localModified = DateTime.SpecifyKind(value.Value.ToUniversalTime(), DateTimeKind.Utc);
                    }
                    else if (value.Value.Kind == DateTimeKind.Local)
                    {
                        _localModified = value.Value.ToUniversalTime();
                    }
                    else
                    {
                        _localModified = value.Value;
                    }
                }
            }
        }
        

        /// <summary>
        /// Plain string with no long-path prefix handling, unlike Document.FullName.
        /// </summary>
        public String FullName { get; set; }

        public System.Guid FxFolderId { get; set; }

        /// <summary>
        /// Cloud id of the parent folder; the version 7 script in clsMain sets it to the root
        /// folder's FxFolderId for the My Community row.
        /// </summary>
        public System.Guid FxParentFolderId { get; set; }

        public DateTime? FxCreated
        {
            get
            {
                if (_fxCreated == DateTime.MinValue)
                {
                    return null;
                }
                else
                {
                    return _fxCreated;

                }
            }
            set
            {
                // Converts to UTC as in LocalCreated; null is ignored.
                if (value.HasValue)
                {
                    // Evtl. muss der Wert von LocalTime to UTC umgewandet werden, 
                    // da SQLite einen UTC-Zeitstempel benötigt.
                    if (value.Value.Kind == DateTimeKind.Unspecified)
                    {
                        _fxCreated = DateTime.SpecifyKind(value.Value.ToUniversalTime(), DateTimeKind.Utc);
                    }
                    else if (value.Value.Kind == DateTimeKind.Local)
                    {
                        _fxCreated = value.Value.ToUniversalTime();
                    }
                    else
                    {
                        _fxCreated = value.Value;
                    }
                }
            }
        }

        public DateTime? FxModified
        {
            get
            {
                if (_fxModified == DateTime.MinValue)
                {
                    return null;
                }
                else
                {
                    return _fxModified;

                }
            }
            set
            {
                // Same UTC conversion and null handling as the other three timestamps.
                if (value.HasValue)
                {
                    // Evtl. muss der Wert von LocalTime to UTC umgewandet werden, 
                    // da SQLite einen UTC-Zeitstempel benötigt.
                    if (value.Value.Kind == DateTimeKind.Unspecified)
                    {
                        _fxModified = DateTime.SpecifyKind(value.Value.ToUniversalTime(), DateTimeKind.Utc);
                    }
                    else if (value.Value.Kind == DateTimeKind.Local)
                    {
                        _fxModified = value.Value.ToUniversalTime();
                    }
                    else
                    {
                        _fxModified = value.Value;
                    }
                }
            }
        }

        public bool IsLocalChecked { get; set; }

        public bool IsFxChecked { get; set; }

        /// <summary>
        /// Nullable, so a NULL column maps to null rather than false.
        /// </summary>
        public bool? IsFav { get; set; }

        /// <summary>
        /// Error state of the row; the version 7 script in clsMain inserts 0.
        /// </summary>
        public int ErrorCode { get; set; }

        #endregion
        #endregion
    }
}
