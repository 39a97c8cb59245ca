/*
 * Returns fixed scoring data and keeps no state. Every method builds a new list on each call and
 * ignores its arguments. It offers one scoring model, three scoring types, three per-profile
 * scoring values and three ranks.
 */
using EPiServer.MarketingAutomationIntegration.Domain;
using EPiServer.MarketingAutomationIntegration.Services;
using System.Collections.Generic;

namespace DemoConnector.Services
{
    public class ScoringService : IScoringService
    {
        public IEnumerable<ScoringModel> GetAllScoringModels()
        {
            ScoringModel model1 = new ScoringModel();
            model1.Id = 1;
            model1.Description = "Demo Scoring Model 1";
            model1.Name = "Demo Scoring Model 1";

            List<ScoringModel> items = new List<ScoringModel>();
            // The list holds a single model, id 1, whose name and description are the same text.
            items.Add(model1);

            return items;
        }

        public IEnumerable<KeyValuePair<string, string>> GetAllScoringTypes()
        {
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            // Key and value are identical for each scoring type.
            items.Add(new KeyValuePair<string, string>("Score Type 1", "Score Type 1"));
            items.Add(new KeyValuePair<string, string>("Score Type 2", "Score Type 2"));
            items.Add(new KeyValuePair<string, string>("Score Type 3", "Score Type 3"));
            return items;
        }

        public IEnumerable<ScoringModelValues> GetScoringForProfile(Profile profile, int modelId)
        {
            var scoringModels = new List<ScoringModelValues>();

            // profile and modelId are not read, so every profile gets ids 1 to 3 ranked One, Two,
            // Three.
            scoringModels.Add(new ScoringModelValues
            {
                Id = 1,
                Name = "ScoringModel 1",
                Rank = "One"
            });
            scoringModels.Add(new ScoringModelValues
            {
                Id = 2,
                Name = "ScoringModel 2",
                Rank = "Two"
            });
            scoringModels.Add(new ScoringModelValues
            {
                Id = 3,
                Name = "ScoringModel 3",
                Rank = "Three"
            });
            return scoringModels;
        }

        public IEnumerable<KeyValuePair<string, string>> GetScoringRank(string scoringModelId)
        {
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            // scoringModelId is ignored. Keys carry a space and values do not, e.g. Rank 1 maps to
            // Rank1.
            items.Add(new KeyValuePair<string, string>("Rank 1", "Rank1"));
            items.Add(new KeyValuePair<string, string>("Rank 2", "Rank2"));
            items.Add(new KeyValuePair<string, string>("Rank 3", "Rank3"));
            return items;
        }
    }
}
