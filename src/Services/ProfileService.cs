/*
 * Answers every profile call with fixed data and keeps no state. Each write operation reports
 * success without storing anything, and reads ignore the ids they are given.
 */
using EPiServer.MarketingAutomationIntegration.Domain;
using EPiServer.MarketingAutomationIntegration.Services;
using System.Collections.Generic;

namespace DemoConnector.Services
{
    public class ProfileService : IProfileService
    {
        public bool AddProfileToList(int listId, long profileId)
        {
            return true;
        }

        public string CreateProfile(Profile newProfile)
        {
            // The returned id equals the Id that GetCurrentProfile reports, int.MaxValue.
            return int.MaxValue.ToString();
        }

        public Profile GetCurrentProfile()
        {
            // Columns is an empty dictionary rather than null.
            return new Profile
            {
                Id = int.MaxValue,
                Email = "xyz@mail.example",
                Columns = new Dictionary<string, object>()
            };
        }

        public Profile GetCurrentProfileFromSource(int databaseId)
        {
            // databaseId is not used, so every call yields profile 1111 with the single column
            // Column1.
            var columns = new Dictionary<string, object>();
            columns.Add("Column1", "yup");

            return new Profile
            {
                Id = 1111,
                Email = "sample.user@mail.example",
                Columns = columns
            };
        }

        public Profile GetProfile(int databaseId, long profileId)
        {
            // profileId is ignored too, so any id returns the same profile 1111.
            return GetCurrentProfileFromSource(databaseId);
        }

        public bool OptInProfile(int databaseId, long profileId)
        {
            return true;
        }

        public bool OptOutProfile(int databaseId, long profileId)
        {
            return true;
        }

        public bool RemoveProfile(int databaseId, long profileId)
        {
            return true;
        }

        public bool UpdateProfile(int databaseId, long profileId, Dictionary<string, object> fieldsToUpdate, bool addMissingColumns)
        {
            // fieldsToUpdate and addMissingColumns are not read, and the result is true whatever
            // they hold.
            return true;
        }       
    }
}
