/*
 * Describes Logging.config, one Logging section of seven settings such as Level and MaxFileCount.
 * Its constructor loads and immediately saves with defaults, so the first read of Instance creates
 * or completes the file.
 */
namespace TALMEVEL.XMLConfig
{
    public class Logging : ConfigBase<Logging>
    {
        public Logging()
        {
            this.Filename = "Logging.config";

            Section section = new Section()
            {
                Name = "Logging",
                SetDic = new SettingDic() { 
                    { "FilePath", "" },
                    { "Level", "Info" },
                    { "MaxFileCount",  "10" },
                    { "MaxFileSize", "10" },
                    { "AppendToFile", "true" },
                    { "RollingMode", "1" },
                    { "StaticLogFileName", "true" },
                }
            };

            this.AddSection(section);

            this.Load();

            this.Save(true);
        }
    }
}
