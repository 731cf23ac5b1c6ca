using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Dashboard result that gathers the latest documents, messages and contact requests together
    /// with account and storage summaries.
    /// </summary>
    public class UserOverviewResult : BaseResult
    {

        #region Nested StorageInfo

        /// <summary>
        /// Informationen zum Onlinespeicher im Userkontext
        /// </summary>
        /// <see>GetStorageInfo</see>
        public class StorageInfo
        {

            /// <summary>
            /// Maximaler Megabyte Speicherplatz
            /// </summary>
            public long DiskSpace { get; set; }

            /// <summary>
            /// Belegter Megabyte Speicherplatz
            /// </summary>
            public long UsedDiskSpace { get; set; }

            /// <summary>
            /// Dokumentenanzahl
            /// </summary>
            public long DocumentCount { get; set; }

            /// <summary>
            /// Ordneranzahl
            /// </summary>
            public long FolderCount { get; set; }

        }

        #endregion

        #region Nested AccountInfo

        /// <summary>
        /// Account summary. Only the name of the feature set is carried.
        /// </summary>
        public class AccountInfo
        {
            /// <summary>
            /// Name des Funktionsumfangs im Account
            /// </summary>
            public string FeatureSetName { get; set; }
        }

        #endregion

        /// <summary>
        /// Neueste Dokumente
        /// </summary>
        public List<BaseDocumentListItem> LatestDocuments { get; set; }

        /// <summary>
        /// Ungelesene Nachrichten
        /// </summary>
        public List<ListMessagesResult.Item> LatestMessages { get; set; }

        /// <summary>
        /// Pending contact requests. The type reuses the item type of ListContactRequestsResult.
        /// </summary>
        public List<ListContactRequestsResult.Item> ContactRequests { get; set; }

        /// <summary>
        /// Accountinfos
        /// </summary>
        public AccountInfo Account { get; set; }

        /// <summary>
        /// Storageinfo
        /// </summary>
        public StorageInfo Storage { get; set; }

        /// <summary>
        /// Every list and nested object is created here, so an empty overview has empty lists and
        /// zeroed summaries instead of nulls. Account and Storage can therefore be read without a
        /// null check.
        /// </summary>
        public UserOverviewResult()
        {
            // Empty list until documents are added.
            this.LatestDocuments = new List<BaseDocumentListItem>();
            this.LatestMessages = new List<ListMessagesResult.Item>();
            this.ContactRequests = new List<ListContactRequestsResult.Item>();
            // An empty AccountInfo, whose FeatureSetName stays null until it is set.
            this.Account = new AccountInfo();
            // An empty StorageInfo, whose counts all start at 0.
            this.Storage = new StorageInfo();
        }

    }
}
