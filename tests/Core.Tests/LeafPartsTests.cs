using System;
using dalbeto.talmevel.WebApi.Client;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using Xunit;

namespace Core.Tests
{
    public class LeafPartsTests
    {
        [Fact]
        public void GetString_AfterUpdateLanguage_FillsTheTemplateTitle()
        {
            DALSAVELLanguage.UpdateLanguage("en");
            Assert.Equal("Close", DALSAVELLanguage.getString("DALSAVELDropZoneBtnClose"));
            string titled = DALSAVELLanguage.getString("DALSAVELLoggerEMailBody");
            Assert.Contains(TalmevelTemplates.CurrentTemplate.FullAppTitle, titled);
            Assert.DoesNotContain("{FullAppTitle}", titled);
            Assert.Equal("not defined", DALSAVELLanguage.getString("NoSuchKey"));
            Assert.NotNull(TalmevelTemplates.CurrentTemplate.SystrayIcon);
        }

        [Fact]
        public void Encrypt_ThenDecrypt_GivesTheText()
        {
            string cipher = Helpers.Encrypt("geheim äöü");
            Assert.NotEqual("geheim äöü", cipher);
            Assert.Equal("geheim äöü", cipher.Decrypt());
            Assert.Null(Helpers.Decrypt("not base64!"));
        }

        [Fact]
        public void SetBaseUrl_ChangesEveryAddressAndTrimsTheSlash()
        {
            ApiFunctionUrls.SetBaseUrl(new Uri("http://127.0.0.1:8123/"));
            Assert.Equal("http://127.0.0.1:8123/auth/requesttoken", ApiFunctionUrls.AuthRequestToken.AbsoluteUri);
            Assert.Equal("http://127.0.0.1:8123/folder/rootfolder", ApiFunctionUrls.FolderRootFolder.AbsoluteUri);
        }
    }
}
