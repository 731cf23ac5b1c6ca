/*
 * Registers Sync.config with a Sync section of eight settings for the interval, manual and
 * download-only modes and last-run markers.
 */
using System;

namespace TALMEVEL.XMLConfig
{
    public class Sync : ConfigBase<Sync>
    {
        public Sync()
        {
            this.Filename = "Sync.config";

            // LastCloudChange defaults to DateTime.MinValue formatted in the current culture when
            // the object is built, so the default text depends on that culture.
            Section section = new Section()
            {
                Name = "Sync",
                SetDic = new SettingDic() {
                    { "SyncInterval", "900000" },
                    { "OnlyManualSync", "False" },
                    { "DownloadOnly", "False" },
                    { "ForceLocalCheck", "False" },
                    { "LastSyncRun", "" },
                    { "LastCloudChange", DateTime.MinValue.ToString() },
                    { "TurnOffSyncOfflineMsg", "True" },
                    { "deleteDocumentAmount", "100"},
                }
            };

            this.AddSection(section);
        }
    }
}
