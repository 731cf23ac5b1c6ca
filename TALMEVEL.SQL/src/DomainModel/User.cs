/*
 * User entity with a name and a password string, plus BaseEntity's Id and UTC timestamps.
 */
using System;

namespace TALMEVEL.SQL.DomainModel
{
    public class User : BaseEntity
    {
        #region PROPERTIES
        #region PUBLIC
        
        public String Name { get; set; }
        
        public String Password { get; set; }

        #endregion
        #endregion
    }
}
