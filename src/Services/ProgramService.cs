/*
 * Serves three fixed programs, ids 1 to 3, built fresh on each call, plus whatever CreateProgram
 * has stored on this instance. GetAllPrograms joins the two, with the fixed ones first. Membership
 * and status queries ignore their arguments and always report the same three programs.
 */
using EPiServer.MarketingAutomationIntegration.Core.Enums;
using EPiServer.MarketingAutomationIntegration.Domain;
using EPiServer.MarketingAutomationIntegration.Services;
using System;
using System.Collections.Generic;
using DemoConnector.Models;

namespace DemoConnector.Services
{
    /// <summary>
    /// Programs created on an instance are kept in memory for its life, after the three fixed ones.
    /// </summary>
    public class ProgramService : IProgramService
    {
        /// <summary>
        /// This list grows for the instance's lifetime, and nothing removes entries from it.
        /// </summary>
        private List<IProgram> _createdPrograms = new List<IProgram>();

        public void CreateProgram(IProgram newProgram)
        {
            // There is no check for null or duplicate ids, so creating a program with Id 1 leaves
            // two entries with Id 1 in GetAllPrograms.
            _createdPrograms.Add(newProgram);
        }

        public IEnumerable<IProgram> GetAllPrograms()
        {
            // GetProgramsByStatus ignores the status passed, so default(ProgramStatus) still
            // yields all three fixed programs.
            var Programs = new List<IProgram>(GetProgramsByStatus(default(ProgramStatus)));
            Programs.AddRange(_createdPrograms);
            return Programs;
        }

        public IEnumerable<IInProgram> GetProgramsByProfileAndStatus(Profile profile, ProgramStatus status)
        {
            var Programs = new List<IInProgram>();

            // Each entry is entered at DateTime.MinValue and exited at DateTime.MaxValue, so it
            // spans the whole date range whatever profile or status is asked for.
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

        public IEnumerable<IProgram> GetProgramsByStatus(ProgramStatus status)
        {
            var Programs = new List<IProgram>();

            // ListIds 41 to 43 pair with ids 1 to 3, and the states run Draft, NotApproved,
            // Approved.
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
