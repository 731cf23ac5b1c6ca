using System;

namespace TALMEVEL.SQL.DomainModel
{
    /// <summary>
    /// Each date uses DateTime.MinValue to mean no value; the getters return null for it.
    /// </summary>
    public class Document : BaseEntity
    {
        #region PROPERTIES
        #region PUBLIC
    
        public System.String FileId { get; set; }
        
        public System.String Name { get; set; }
        
        public System.String Folder { get; set; }
        
        public System.String Path { get; set; }

        private DateTime _localCreated;
        
        private DateTime _localModified;
        
        private DateTime _fxCreated;
        
        private DateTime _fxModified;
        
        /// <summary>
        /// Setting null is ignored, so an existing date stays in place; stored values are always
        /// UTC.
        /// </summary>
        public DateTime? LocalCreated
        {
            get
            {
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
                if (value.HasValue)
                {
                    // Evtl. muss der Wert von LocalTime to UTC umgewandet werden, 
                    // da SQLite einen UTC-Zeitstempel benötigt.
                    if (value.Value.Kind == DateTimeKind.Unspecified)
                    {
                        // Unspecified input is treated as local time and converted to UTC.
                        _localCreated = DateTime.SpecifyKind(value.Value.ToUniversalTime(), DateTimeKind.Utc);
                    }
                    else if (value.Value.Kind == DateTimeKind.Local)
                    {
                        _localCreated = value.Value.ToUniversalTime();
                    }
                    else
                    {
                        _localCreated = value.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rules as LocalCreated: null assignments are ignored, and values are
        /// stored as UTC.
        /// </summary>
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
        /// Always returns a set path with the long-path prefix. For example, C:\a.txt is returned as
        /// \\?\C:\a.txt.
        /// </summary>
        public string FullName 
        {
            get
            {
                // Returns null when the value was never set, because the setter
                // ignores null and the field starts as null.
                if (_fullName == null)
                {
                    return null;
                }
                if (_fullName.StartsWith(@"\\?\"))
                {
                    return _fullName;
                }
                else
                {
                    return TALMEVEL.Helper.Helpers.LongPathPrefix + _fullName;
                }
            }
            set
            {
                // Null assignments are ignored and keep the previous path.
                if (value != null)
                {
                    _fullName = value;
                }
            }
        }

        private string _fullName;
        
        public System.Guid FxDocId { get; set; }
        
        public System.Guid FxFolderId { get; set; }
        
        /// <summary>
        /// Follows the same rules as LocalCreated: null assignments are ignored, and values are
        /// stored as UTC.
        /// </summary>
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

        /// <summary>
        /// Follows the same rules as LocalCreated: null assignments are ignored, and values are
        /// stored as UTC.
        /// </summary>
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

        public int FxVersion { get; set; }
        
        public bool IsLocalChecked { get; set; }
        
        public bool IsFxChecked { get; set; }
        
        public int ErrorCode { get; set; }

        /// <summary>
        /// This column is added by schema step 1.
        /// </summary>
        public String OCR { get; set; }

        #endregion
        #endregion

        /// <summary>
        /// ErrorCode values with a name; 1 (conflict or read-only) and 2 (folder not empty) are set as
        /// plain numbers. Every value above 0 counts as an error row.
        /// </summary>
        public enum errorCodes
        {
            marked_as_deleted_in_cloud = 3
        }
    }
}
