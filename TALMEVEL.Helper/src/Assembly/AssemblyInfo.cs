using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALMEVEL.Helper.Assembly
{
    public class AssemblyInfo
    {
        #region Private Fields

        /// <summary>
        /// The log
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Public Constructors

        public AssemblyInfo()
        {
        }

        #endregion Public Constructors

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version { get; set; }
        /// <summary>
        /// Gets or sets the culture.
        /// </summary>
        /// <value>
        /// The culture.
        /// </value>
        public string Culture { get; set; }
        /// <summary>
        /// Gets or sets the public key token.
        /// </summary>
        /// <value>
        /// The public key token.
        /// </value>
        public string PublicKeyToken { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the assembly list from a specific directory.
        /// </summary>
        /// <param name="assemblyPattern">The assembly pattern.</param>
        /// <returns></returns>
        public List<AssemblyInfo> getAssemblyList(string assemblyPattern)
        {
            List<AssemblyInfo> lstAssemblyInfo = new List<AssemblyInfo>();

            try
            {
                var files = Directory.GetFiles(Application.StartupPath, assemblyPattern, SearchOption.TopDirectoryOnly).ToList();
                foreach (var file in files)
                {
                    if (File.Exists(file) == false)
                    {
                        continue;
                    }

                    // Get File Assembly info
                    string assemblyInfo;
                    try
                    {
                        assemblyInfo = System.Reflection.Assembly.LoadFile(file).FullName;
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message);
                        continue;
                    }
                    var assemblySplit = assemblyInfo.Split(',');
                    AssemblyInfo clsAssemblyInfo = new AssemblyInfo();
                    // Separe assembluy ifo
                    if (assemblySplit.Count() >= 4)
                    {
                        clsAssemblyInfo.Name = assemblySplit[0];
                        clsAssemblyInfo.Version = assemblySplit[1].Replace("Version=", "");
                        clsAssemblyInfo.Culture = assemblySplit[2].Replace("Culture=", "");
                        clsAssemblyInfo.PublicKeyToken = assemblySplit[3].Replace("PublicKeyToken=", "");
                        lstAssemblyInfo.Add(clsAssemblyInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            return lstAssemblyInfo;
        }

        #endregion Public Methods
    }
}
