using System;
using System.Reflection;

using System.Linq;

namespace TALMEVEL.GUI.Partners.Templates
{
    /// <summary>
    /// Diese Wrapperklasse liefert die passende Implementierung von IPartnerTemplate
    /// </summary>
    public class TalmevelTemplates
    {

        #region Properties

        /// <summary>
        /// Default Implemetierung
        /// </summary>
        private static IPartnerTemplate _template = null;

        /// <summary>
        /// Ermittlung der zutreffenden Default Implemetierung von IPartnerTemplate
        /// </summary>
        public static IPartnerTemplate CurrentTemplate
        {
            // The first read creates and initialises the template; later reads return the same
            // instance until Dispose or Init replaces it.
            get { return (_template != null) ? (_template) : (_template= GetCurrentTemplate()); }
        }
        #endregion

        /// <summary>
        /// Resource und Referenz
        /// </summary>
        public static void Init()
        {
            // Releases the previous template's icons and images before a new instance is created,
            // so calling Init twice does not leak GDI handles.
            _template?.Dispose();
            _template = GetCurrentTemplate();
        }
        /// <summary>
        /// Release Resource und Referenz
        /// </summary>
        public static void Dispose()
        {
            _template?.Dispose();
            _template = null;
        }

        /// <summary>
        /// Reflection der implmementierten Template Klassen 
        /// </summary>
        private static IPartnerTemplate GetCurrentTemplate()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            // Matches on the interface name only, so any type in this assembly implementing an
            // interface called IPartnerTemplate qualifies.
            var typelist = currentAssembly.DefinedTypes.Where(x => x.ImplementedInterfaces.Any(i => i.Name == "IPartnerTemplate"));
            // First throws when no type matches; with several matches the one taken depends on the
            // order DefinedTypes returns.
            var firstMatch = typelist.First().AsType();
            var template = Activator.CreateInstance(firstMatch) as IPartnerTemplate;
            // The template loads its embedded resources here, so CurrentTemplate never hands out
            // an uninitialised template.
            template?.Init();
            return template;
        }
    }
}
