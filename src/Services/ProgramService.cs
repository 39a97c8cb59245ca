using EPiServer.MarketingAutomationIntegration.Core.Enums;
using EPiServer.MarketingAutomationIntegration.Domain;
using EPiServer.MarketingAutomationIntegration.Services;
using System;
using System.Collections.Generic;
using DemoConnector.Models;

namespace DemoConnector.Services
{
    /// <summary>
    /// Creating and listing all programs throw; only the status and profile queries return data.
    /// </summary>
    public class ProgramService : IProgramService
    {
        public void CreateProgram(IProgram newProgram)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<IProgram> GetAllPrograms()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Profile and status are ignored; the three entries match the program ids returned by
        /// GetProgramsByStatus.
        /// </summary>
        public IEnumerable<IInProgram> GetProgramsByProfileAndStatus(Profile profile, ProgramStatus status)
        {
            var Programs = new List<IInProgram>();

            Programs.Add(new InProgram
            {
                ProgramId = 1,
                EnteredDate = DateTime.MinValue,
                ExitedDate = DateTime.MaxValue,
            });
            Programs.Add(new InProgram
            {
                ProgramId = 2,
                EnteredDate = DateTime.MinValue,
                ExitedDate = DateTime.MaxValue,
            });
            Programs.Add(new InProgram
            {
                ProgramId = 3,
                EnteredDate = DateTime.MinValue,
                ExitedDate = DateTime.MaxValue,
            });
            return Programs;      
        }

        /// <summary>
        /// The status filter is ignored, so all three programs come back regardless of the
        /// requested status.
        /// </summary>
        public IEnumerable<IProgram> GetProgramsByStatus(ProgramStatus status)
        {
            var Programs = new List<IProgram>();

            Programs.Add(new Program
            {
                Id = 1,
                ListId = 41,
                Name = "Program 1",
                Notes = "Great Program!",
                State = ProgramState.Draft,
            });
            Programs.Add(new Program
            {
                Id = 2,
                ListId = 42,
                Name = "Program 2",
                Notes = "Great Program!",
                State = ProgramState.NotApproved,
            });
            Programs.Add(new Program
            {
                Id = 3,
                ListId = 43,
                Name = "Program 3",
                Notes = "Great Program!",
                State = ProgramState.Approved,
            });

            return Programs;      
        }        
    }
}
