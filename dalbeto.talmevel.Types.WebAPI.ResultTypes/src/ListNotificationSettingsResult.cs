/*
 * Returns notification settings as a list of EventId and ChannelId integer pairs, each with a
 * SendNotification flag.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListNotificationSettingsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListNotificationSettingsResult()
        {
            // Starts empty, never null.
            Items = new List<Item>();
        }

        public class Item
        {

            public int EventId { get; set; }

            public int ChannelId { get; set; }

            public bool SendNotification { get; set; }
        }
    }
}
