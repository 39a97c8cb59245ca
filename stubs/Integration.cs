// A stand-in for the host's marketing-automation integration API, which can't be had here: only
// the types and members that the connector uses. No logic of the connector lives here.
using System;
using System.Collections.Generic;
using EPiServer.MarketingAutomationIntegration.Core.Enums;
using EPiServer.MarketingAutomationIntegration.Domain;
using EPiServer.MarketingAutomationIntegration.Services;
using EPiServer.ServiceLocation;
using EPiServer.XForms.Util;

namespace EPiServer.MarketingAutomationIntegration.Core
{
    public interface IProviderSettings
    {
    }

    public interface IProvider
    {
        string Name { get; }

        IProviderSettings Settings { get; }

        string GetDashboardUrl();

        void Init(ServiceConfigurationContext serviceConfigurationContext);

        bool IsReady();

        void ProcessXFormData(object sender, XFormDataEventArgs e);
    }

    public abstract class ProviderBase : IProvider
    {
        public abstract string Name { get; }

        public abstract IProviderSettings Settings { get; }

        public abstract string GetDashboardUrl();

        public abstract void Init(ServiceConfigurationContext serviceConfigurationContext);

        public abstract bool IsReady();

        public abstract void ProcessXFormData(object sender, XFormDataEventArgs e);
    }

    public interface IProviderServices
    {
        IAuthenticationService AuthenticationService { get; }

        IListService ListService { get; }

        IProfileService ProfileService { get; }

        IProgramService ProgramService { get; }

        IScoringService ScoringService { get; }
    }
}

namespace EPiServer.MarketingAutomationIntegration.Core.Enums
{
    public enum ProgramState
    {
        Draft,
        NotApproved,
        Approved
    }

    public enum ProgramStatus
    {
    }
}

namespace EPiServer.MarketingAutomationIntegration.Domain
{
    public interface IDataList
    {
        int Id { get; set; }

        string Name { get; set; }

        string ParentName { get; set; }
    }

    public interface IProgram
    {
        int Id { get; set; }

        string Name { get; set; }

        string Notes { get; set; }

        ProgramState State { get; set; }

        int ListId { get; set; }
    }

    public interface IInProgram
    {
        DateTime EnteredDate { get; set; }

        DateTime? ExitedDate { get; set; }

        int ProgramId { get; set; }
    }

    public class Profile
    {
        public long Id { get; set; }

        public string Email { get; set; }

        public Dictionary<string, object> Columns { get; set; }
    }

    public class ScoringModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }

    public class ScoringModelValues
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Rank { get; set; }
    }
}

namespace EPiServer.MarketingAutomationIntegration.Services
{
    public interface IAuthenticationService
    {
        string GetOAuthToken(bool ignoreCache);
    }

    public interface IListService
    {
        IEnumerable<IDataList> GetDatabases();

        IEnumerable<string> GetFilteredListColumns(int listId);

        IEnumerable<KeyValuePair<string, string>> GetListColumnRecords(int listId);

        IEnumerable<string> GetListColumns(int listId);

        IEnumerable<IDataList> GetLists();
    }

    public interface IProfileService
    {
        bool AddProfileToList(int listId, long profileId);

        string CreateProfile(Profile newProfile);

        Profile GetCurrentProfile();

        Profile GetCurrentProfileFromSource(int databaseId);

        Profile GetProfile(int databaseId, long profileId);

        bool OptInProfile(int databaseId, long profileId);

        bool OptOutProfile(int databaseId, long profileId);

        bool RemoveProfile(int databaseId, long profileId);

        bool UpdateProfile(int databaseId, long profileId, Dictionary<string, object> fieldsToUpdate, bool addMissingColumns);
    }

    public interface IProgramService
    {
        void CreateProgram(IProgram newProgram);

        IEnumerable<IProgram> GetAllPrograms();

        IEnumerable<IInProgram> GetProgramsByProfileAndStatus(Profile profile, ProgramStatus status);

        IEnumerable<IProgram> GetProgramsByStatus(ProgramStatus status);
    }

    public interface IScoringService
    {
        IEnumerable<ScoringModel> GetAllScoringModels();

        IEnumerable<KeyValuePair<string, string>> GetAllScoringTypes();

        IEnumerable<ScoringModelValues> GetScoringForProfile(Profile profile, int modelId);

        IEnumerable<KeyValuePair<string, string>> GetScoringRank(string scoringModelId);
    }
}

namespace EPiServer.MarketingAutomationIntegration.Helpers
{
    public static class ModuleHelper
    {
        /// <summary>The root-relative path of the host's connector settings page.</summary>
        public static string GetConnectorSettingsUrlString()
        {
            return "/MarketingAutomationIntegration/ConnectorSettings";
        }
    }
}
