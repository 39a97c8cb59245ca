/*
 * Keeps, per instance, one database (id 1) and one profile list (id 2), each with fixed pairs of a
 * field label and a column key. GetDatabases and GetLists hand out those one-item lists. The
 * column methods pick the field set by id and fall back to an empty sequence for any other id. The
 * constructor fills every collection, so all methods rely on it having run.
 */
using EPiServer;
using EPiServer.MarketingAutomationIntegration.Domain;
using EPiServer.MarketingAutomationIntegration.Services;
using System.Collections.Generic;
using System.Linq;
using DemoConnector.Models;

namespace DemoConnector.Services
{
    public class ListService : IListService
    {
        private List<IDataList> _dblist = new List<IDataList>();
        /// <summary>
        /// The key is the label shown as a column and the value is the column key, e.g. Email maps
        /// to democonnector_email.
        /// </summary>
        private List<KeyValuePair<string, string>> _defaultDataListFields = new List<KeyValuePair<string, string>>();
        private DataList _defaultDataList = new DataList() { Id = 1, Name = "DemoConnectorDataBase", ParentName = "" };
        private List<IDataList> _profilelist = new List<IDataList>();
        private List<KeyValuePair<string, string>> _profileListFields = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// This list is linked to the database only by its ParentName matching
        /// _defaultDataList.Name.
        /// </summary>
        private DataList _profileDataList = new DataList() { Id = 2, Name = "DemoConnectorProfileList", ParentName = "DemoConnectorDataBase" };

        public ListService()
        {
            _dblist.Add(_defaultDataList);
            _defaultDataListFields.Add(new KeyValuePair<string, string>("Name", "democonnector_name"));
            _defaultDataListFields.Add(new KeyValuePair<string, string>("Email", "democonnector_email"));
            _defaultDataListFields.Add(new KeyValuePair<string, string>("Message", "democonnector_message"));
            _defaultDataListFields.Add(new KeyValuePair<string, string>("Role", "democonnector_role"));
            _defaultDataListFields.Add(new KeyValuePair<string, string>("State", "democonnector_state"));
            _profilelist.Add(_profileDataList);
            _profileListFields.Add(new KeyValuePair<string, string>("Name", "democonnector_profilename"));
            _profileListFields.Add(new KeyValuePair<string, string>("Description", "democonnector_profiledescription"));
            _profileListFields.Add(new KeyValuePair<string, string>("Owner", "democonnector_profileowner"));
        }

        public IEnumerable<IDataList> GetDatabases()
        {
            return _dblist;
        }

        /// <summary>
        /// No filter is applied, so this returns exactly what GetListColumns gives for the same id.
        /// </summary>
        public IEnumerable<string> GetFilteredListColumns(int listId)
        {
            // this method does not have special handling - you will need to extend it for your particular use case
            return GetListColumns(listId);
        }

        public IEnumerable<KeyValuePair<string, string>> GetListColumnRecords(int listId)
        {
            // The stored field list itself is returned, not a copy, so both id checks hand back
            // the instance's own collection.
            if (listId == _defaultDataList.Id)
                return _defaultDataListFields;
            else if(listId == _profileDataList.Id)
               return _profileListFields;
            else
                return Enumerable.Empty<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Only the labels are returned, in insertion order: id 2 gives Name, Description, Owner,
        /// while id 3 gives an empty sequence.
        /// </summary>
        public IEnumerable<string> GetListColumns(int listId)
        {
            if (listId == _defaultDataList.Id)
            {
                List<string> columns = new List<string>();
                foreach (KeyValuePair<string, string> kv in _defaultDataListFields)
                {
                    columns.Add(kv.Key);
                }
                return columns;
            }
            else if (listId == _profileDataList.Id)
            {
                List<string> columns = new List<string>();
                foreach (KeyValuePair<string, string> kv in _profileListFields)
                {
                    columns.Add(kv.Key);
                }
                return columns;
            }
            else
               return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Only the profile list is returned here; the database list comes from GetDatabases.
        /// </summary>
        public IEnumerable<IDataList> GetLists()
        {
            return _profilelist;
        }
    }
}
