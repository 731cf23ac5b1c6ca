using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Users found by a search.
    /// </summary>
    public class UserFindResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public UserFindResult()
        {
            this.Items = new List<Item>();
        }

        public class Item
        {
            public string About { get; set; }
            public string Address { get; set; }
            public string Birthday { get; set; }
            public string CellPhone { get; set; }
            public string City { get; set; }
            public string CompanyName { get; set; }
            public int ContactStatus { get; set; }
            public string Country { get; set; }
            public string EmailAddress { get; set; }
            public string FirstName { get; set; }
            public bool IsTrusted { get; set; }
            public string LastName { get; set; }
            public string Province { get; set; }
            public string SID { get; set; }
            public string Telephone { get; set; }
            public string UserName { get; set; }
            public string ZipCode { get; set; }
        }
    }
}
