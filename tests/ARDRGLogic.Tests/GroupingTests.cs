using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DORDENEX.Casemix360.ARDRGLogicV10.Common;
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using DORDENEX.Casemix360.ARDRGLogicV10.R20220421;
using DORDENEX.Casemix360.IGrouperLogic;
using Xunit;

namespace ARDRGLogic.Tests
{
    public class GroupingTests
    {
        private static readonly AllReferenceValues Tables = DataLoad.LoadReferenceData(null, "20220421");

        private class Host : ILogicHost
        {
            public int DoneCalls;
            public void Register(ILogic logic) { }
            public void IsDone() { DoneCalls++; }
        }

        // One patient row: birth date (or empty), age in years (or empty), HMV, diagnoses, procedures.
        private static PatientData Patient(string birthDate, string ageYears, string hmv, string[] diagnoses, string[] procedures)
        {
            var fields = new[] { "1", "1/3/2022", "6/3/2022", "1", birthDate, "", ageYears, "", "1", hmv }
                .Concat(diagnoses).Concat(Enumerable.Repeat("", 30 - diagnoses.Length))
                .Concat(procedures).Concat(Enumerable.Repeat("", 30 - procedures.Length))
                .Concat(new[] { "5", "0", "0", "", "1" });
            string error;
            bool valid;
            var p = new PatientData().Parse(string.Join(",", fields), ',', out error, out valid);
            Assert.True(valid, error);
            return p;
        }

        private static string[] Group(string threadType, string testData = null, string compare = null, LogicImplementation logic = null)
        {
            var output = Path.GetTempFileName();
            var host = new Host();
            logic = logic ?? new LogicImplementation();
            logic.Host = host;
            logic.patientDataFileName = DataLoadTests.Data("patients.csv");
            logic.outputDataFileName = output;
            logic.threadtype = threadType;
            logic.testDataFile = testData;
            logic.compareFile = compare;
            logic.PerformGrouping();
            Assert.Equal(1, host.DoneCalls);
            return File.ReadAllLines(output);
        }

        [Fact]
        public void PerformGrouping_NothreadAndMultiple_WriteTheSameRows()
        {
            var single = Group("nothread");
            Assert.Equal(new[] { "E62A", "G07B" }, single.Skip(1).Select(l => l.Split(',')[75]));
            // A second multi-threaded run in the same process must finish too.
            for (int run = 0; run < 2; run++)
            {
                var task = Task.Run(() => Group("multiple"));
                Assert.True(task.Wait(TimeSpan.FromSeconds(60)), "multi-threaded run " + run + " did not finish");
                Assert.Equal(single.OrderBy(l => l), task.Result.OrderBy(l => l));
            }
        }

        [Fact]
        public void PerformGrouping_CompareMode_MarksMatchingAndDifferingEpisodes()
        {
            var expected = Group("nothread");
            expected[2] = expected[2].Replace(",G07B,", ",G07A,");
            var testData = Path.GetTempFileName();
            File.WriteAllLines(testData, expected);
            var compare = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "compare.csv");

            var logic = new LogicImplementation();
            Group("nothread", testData, compare, logic);

            Assert.Equal(new[] { "1,OK,", "2,ERROR,+DRG" }, File.ReadAllLines(compare));

            // The host keeps the logic and next groups a plain file whose episodes the compared data lacks.
            var patients = Path.GetTempFileName();
            File.WriteAllLines(patients, File.ReadAllLines(DataLoadTests.Data("patients.csv")).Select((l, i) => i == 0 ? l : (i + 2) + l.Substring(1)));
            logic.patientDataFileName = patients;
            logic.outputDataFileName = Path.GetTempFileName();
            logic.testDataFile = logic.compareFile = null;
            logic.PerformGrouping();
            Assert.Equal(new[] { "3E62A", "4G07B" }, File.ReadAllLines(logic.outputDataFileName).Skip(1).Select(l => l.Split(',')[0] + l.Split(',')[75]));

            // Compared against reference data that lacks them, episodes 3 and 4 are left uncompared.
            logic.testDataFile = testData;
            logic.compareFile = compare;
            logic.PerformGrouping();
            Assert.Equal(new[] { "3", "4" }, File.ReadAllLines(compare));
        }

        [Fact]
        public void ReadPatientDataTest_WritesAnEmptyHmvBackEmpty()
        {
            // Episode 1's result line, whose HMV is empty.
            var lines = Group("nothread").Take(2).ToArray();
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);

            Assert.Equal(lines[1], DataLoad.ReadPatientDataTest(file, null)[0].OutputLine());
        }

        [Theory]
        [InlineData(2, 3)] // leave days subtracted from the 5-day span
        [InlineData(-1, 5)] // unknown leave days: the span
        [InlineData(-4, -1)] // other negative leave days: no stay
        public void GroupPatient_LengthOfStayTakesOnlyKnownLeaveDays(int leaveDays, int stay)
        {
            var p = Patient("12/5/1950", "", "", new[] { "J189" }, new string[0]);
            p.LEAVEDAYS = leaveDays;

            Assert.Equal(stay, GroupAndCompare.GroupPatient(p, Tables).C_LOS);
        }

        [Theory]
        [InlineData("12/5/1950", "", "", "J189,N179,E119", "", "E62A")] // medical, complications
        [InlineData("12/5/1950", "", "", "J189", "", "E62B")] // medical, none
        [InlineData("", "70", "", "J189", "", "E62B")] // age in years only, no birth date
        [InlineData("1/1/1990", "", "", "K358", "30572-00", "G07B")] // surgical
        [InlineData("1/1/1960", "", "", "K358", "38497-00", "801C")] // OR procedure unrelated to the MDC
        [InlineData("1/1/1970", "", "400", "J189", "13882-02", "A13B")] // pre-MDC, long ventilation
        [InlineData("1/1/1970", "", "100", "J189", "13882-02", "E62B")] // ventilation too short for A13
        [InlineData("1/1/1970", "", "", "J189", "90225-00", "A40Z")] // pre-MDC ECMO
        [InlineData("1/1/1980", "", "", "XXXX", "", "960Z")] // invalid principal diagnosis
        [InlineData("", "", "", "J189", "", "960Z")] // no age at all
        [InlineData("1/1/1980", "", "", "R99", "", "961Z")] // unacceptable principal diagnosis
        [InlineData("1/1/1980", "", "", "P071", "", "963Z")] // neonatal diagnosis in an adult
        public void GroupPatient_PicksTheDrgOfEachBranch(string birthDate, string ageYears, string hmv, string diagnoses, string procedures, string drg)
        {
            var p = GroupAndCompare.GroupPatient(Patient(birthDate, ageYears, hmv, diagnoses.Split(','), procedures.Split(',').Where(c => c != "").ToArray()), Tables);
            Assert.Equal(drg, p.DRG);
            Assert.Equal(drg.Substring(0, 3), p.ADRG);
        }

        [Fact]
        public void GroupPatient_EccsSumsDecayingComplexityLevels_AndDropsExcludedCodes()
        {
            // N179 (3) and E119 (1) count; E149 is excluded by E119 and counts nothing.
            var p = GroupAndCompare.GroupPatient(Patient("12/5/1950", "", "", new[] { "J189", "E149", "E119", "N179" }, new string[0]), Tables);
            Assert.Equal(3.86m, p.ECCS_RAW);
            Assert.Equal(4.0m, p.ECCS_RND);
        }
    }
}
