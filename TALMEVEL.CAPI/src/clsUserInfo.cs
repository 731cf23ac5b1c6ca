/*
 * Gathers display data for the user into an FxUserInfo: the name line, total and used storage as
 * readable strings, the usage text and values from the account's feature info. GetUserInfo does
 * all its work through the IclsMain passed in, and only when Auth.Token is non-empty. The private
 * helpers format numbers and names. Each step has its own try/catch, so a failure is logged and
 * leaves fields at their defaults.
 */
using System;
using log4net;
using System.Reflection;
using TALMEVEL.CAPI.Types;
using System.Linq;
using TALMEVEL.Localization;

namespace TALMEVEL.CAPI
{
    public class clsUserInfo
    {
        #region local field

        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion local field

        #region public functions

        public FxUserInfo GetUserInfo(IclsMain foxApi)
        {
            log.Info("GetUserInfo()");
            FxUserInfo Info = new FxUserInfo();
  

            try
            {
                // Without a token nothing is fetched and an empty FxUserInfo is returned.
                if (!string.IsNullOrEmpty(foxApi.Auth.Token))
                {
                    // Each value comes from its own GetUserStorageInfo call. Both are passed to
                    // getUserStorageString, which treats its input as bytes.
                    double diskSpace = foxApi.GetUserStorageInfo().DiskSpace;
                    double usedDiskSpace = foxApi.GetUserStorageInfo().UsedDiskSpace;
                    Info.FirstLastUserName = getUserName(foxApi);
                    Info.SpeicherGesamt = getUserStorageString(diskSpace);
                    Info.SpeicherGenutzt = getUserStorageString(usedDiskSpace);
                    Info.SpeicherGesamtGenutztInProzent = getSpeicherGenutztInProzent(diskSpace, usedDiskSpace);

                    //Features holen
                    FxFeatureInfoResult fe = foxApi.User.GetFeatureInfo(true);
                    // Refresh is true, so the feature info is fetched again and replaces the cache
                    // in User.clsMain.
                    if (fe.Status == 200)
                    {
                        Guid guidVersion = new Guid("7e5a2161-d3a5-437e-9c8e-0756782e9b07");       
                        Guid guidMaxFileSize = new Guid("b32db7b7-8652-4560-a0e8-fdbd3c40a480");
                        System.Collections.Generic.List<FxFeatureInfoResult.FxFeatureItem> lstFeatures = fe.FxFeatures.ToList();
                        Info.Tarif = fe.FxFeatureSets.Where(x => x.IsMainFeatureSet == true).FirstOrDefault().Name;
                        // A missing feature gives false here and a size of 0 on the next line,
                        // since FirstOrDefault over numbers yields 0.
                        Info.Versionierung = lstFeatures.Where(x => x.Id == guidVersion).Count() > 0;
                        Info.MaxUploadFileSize = Convert.ToDecimal(lstFeatures.Where(x => x.Id == guidMaxFileSize).Select(x => x.Quantity).FirstOrDefault());
                        Info.MaxUploadFileSizeString = getUserStorageString(Convert.ToDouble(Info.MaxUploadFileSize));
                    }
                }

            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }
            log.Info("GetUserInfo() --> Return: " + Info.FirstLastUserName);
            return Info;                       

        }

        private string getSpeicherGenutztInProzent(double diskSpace, double usedDiskSpace)
        {
            string speicherGenutzt = string.Empty;
            try
            {
                if (diskSpace > 0)
                {
                    // Example: diskSpace 2147483648 and usedDiskSpace 536870912 give a ratio of
                    // 0.25, printed with the P format, and a total of 2 after dividing by 1024
                    // cubed and rounding. The check against zero keeps the division from running
                    // on an empty quota.
                    double dProzent = usedDiskSpace / diskSpace;

                    double dblSpeicher = Math.Round(diskSpace / Math.Pow(1024, 3), 2);

                    speicherGenutzt = string.Format(DALSAVELLanguage.getString("DALSAVELCapiStorageInUse"), dProzent.ToString("P"), string.Format("{0:0.0,#}", dblSpeicher));
                }
                    
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }
            return speicherGenutzt;
        }

        #endregion public functions

        #region private functions

        private string getUserName(IclsMain foxApi)
        {
            log.Info("GetUserName()");
            string userName = string.Empty;;
            try
            {              
                FxUserDetailsResult getUserDetails = foxApi.GetUserDetails();
                // Null parts concatenate as empty strings, and Trim removes only the outer spaces.
                // With empty names and user name abc, the result is (abc).
                userName = (getUserDetails.FirstName + " " + getUserDetails.LastName + " (" + getUserDetails.UserName + ")").Trim();
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }
            log.Info("GetUserName() --> Return: " + userName);
            return userName;
        }

        private string getUserStorageString(double bytes)
        {
            log.Info("GetUserStorageString()");
            string sBytes = string.Empty;

            try
            {
                System.String[] Suffix =
                {
                    "{0} bytes", "{0} KB", "{0} MB",
                    "{0} GB", "{0} TB", "{0} PB", "{0} EB"
                };
                int i = 0;
                // Each pass divides by 1024 and moves to the next suffix, since 100 * bytes / 1024
                // / 100 equals bytes / 1024. For example, 1536 takes one pass and becomes 1.5,
                // giving 1.50 KB.
                for (; i < Suffix.Length && bytes >= 1024; bytes = 100 * bytes / 1024 / 100, i++) ;

                sBytes = String.Format(Suffix[i], bytes.ToString("0.00"));
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }
            
            // Here bytes holds the divided value, so an input of 1536 is logged as 1.5.
            log.Info(string.Format("GetUserStorageString(bytes = {0}) --> Return: {1}", bytes.ToString(), sBytes));
            return sBytes;
        }

        #endregion private functions
    }
}
