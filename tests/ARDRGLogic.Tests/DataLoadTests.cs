/*
 * Checks the CSV patient reader: a good file gives rows numbered from one with their fields, and a
 * file with its header columns out of order gives an empty list.
 */
using System.IO;
using DORDENEX.Casemix360.ARDRGLogicV10.Common;
using Xunit;

namespace ARDRGLogic.Tests
{
    public class DataLoadTests
    {
        /// <summary>
        /// Resolves files in the data folder beside the test assembly, whatever the current
        /// directory is.
        /// </summary>
        internal static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(DataLoadTests).Assembly.Location), "data", name);

        [Fact]
        public void ReadPatientData_ValidFile_NumbersRowsFromOne()
        {
            var rows = DataLoad.ReadPatientData(Data("patients.csv"), null);

            Assert.Equal(new[] { 1, 2 }, rows.ConvertAll(r => r.RowNumber));
            Assert.Equal("J189", rows[0].X11DDX1);
            Assert.Equal("30572-00", rows[1].X11SRG1);
        }

        [Fact]
        public void ReadPatientData_WrongColumnOrder_GivesEmptyList()
        {
            Assert.Empty(DataLoad.ReadPatientData(Data("patients_badheader.csv"), null));
        }
    }
}
