/*
 * Describes one partner branding for the GUI: colour strings, addresses, icons and images, titles,
 * licence identifiers and resource names. TalmevelTemplates searches this assembly for types that
 * implement an interface with this name, creates the first one it finds and calls Init on it. It
 * calls Dispose on that instance before replacing it or releasing it.
 */
using System;
using System.Drawing;
namespace TALMEVEL.GUI.Partners.Templates
{
    public interface IPartnerTemplate
    {
        #region Farben

        string PrimaryColor { get; }
        string SecondaryColor { get; }
        string TitleBackgroundColor { get;}
        string FooterBackgroundColor { get; }

        #endregion

        #region Urls

        string DomainUrl { get; }
        string UpdateUrl { get; }
        string HelpCenterDE { get; }
        string HelpCenterEN { get; }
        string HelpCenterNL { get; }

        #endregion

        #region Icons und Resources

        Icon Icon { get; }
        Icon Check { get; }
        Icon Error { get; }
        Icon Offline { get; }
        Icon SystrayIcon { get; }
        Icon Hint { get; }
        Icon Pause { get; }
        Icon Refresh1 { get; }
        Icon Refresh2 { get; }
        Icon Unknown { get; }

        Image ImageLogoIcon { get; }
        Image Logo { get; }

        Image ImageDropzoneDisable { get; }
        Image ImageDropzoneEnable { get; }

        string AppTitle { get; }
        string FullAppTitle { get; }

        string UpdateUrlPortable { get; }
        #endregion

        #region Licence, Resource & Embedded
        string ApplicationId { get; }
        string DeveloperId { get; }

        string LanguageResources { get; }
        string ResourcePath { get; }

        /// <summary>
        /// Must run before any icon or image property is read, because the shown implementation
        /// leaves those values null until Init loads them from embedded resources.
        /// </summary>
        void Init();
        void Dispose();

        #endregion
    }
}
