/*
 * Exposes a COM-visible grouper that loads reference data once in the background at construction,
 * then groups one delimited patient record per call. Each call waits for that load, parses the
 * record, runs GroupAndCompare with a callback that captures the output line, appends the logic
 * release date as a trailing column, and wraps either the result or any exception message in a
 * result object.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common;
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using DORDENEX.Casemix360.ARDRGLogicV10.R20220421;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Grouper2023Proxy
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("456FD497-ED20-447B-9DAC-493639959DCC")]
    public class Grouper2023ProxyImpl : Grouper2023ProxyIntf
    {
        public static string LogicReleaseDate = "20220421";
        private AllReferenceValues _allReferenceValues;
        private Task _loadingAllReferenceValues;

        public Grouper2023ProxyImpl()
        {
            // Starting the load here lets the constructor return at once; every grouping call
            // blocks on this task before using the reference values.
            _loadingAllReferenceValues = Task.Run(() => { LoadAllReferenceValues(); });
        }

        private void LoadAllReferenceValues()
        {
            _allReferenceValues = DataLoad.LoadReferenceData(null, LogicReleaseDate);
        }

        public Grouper2023ResultImpl GroupPatientDataRecord(string patientDataRecord)
        {
            try
            {
                // If the background load failed, its exception surfaces here, is caught below and
                // is reported through Error.
                _loadingAllReferenceValues.Wait();

                PatientData patientData = new PatientData();
                patientData.Parse(patientDataRecord, Constant.columnSeparator, out string message, out bool success);
                if (!success)
                {
                    throw new Exception(message);
                }
                string resultPatientDataRecord = null;

                // GroupPatient hands back the grouped record only through this callback, which
                // stores the output line in the local variable above.
                void displayResult(PatientData groupedPatientData)
                {
                    resultPatientDataRecord = groupedPatientData.OutputLine();
                }

                void logResult(PatientData groupedPatientData)
                {
                }

                GroupAndCompare.GroupPatient(patientData, displayResult, _allReferenceValues, logResult);

                // Fails the call when the callback never ran or produced only blank output,
                // instead of returning an empty result.
                if (string.IsNullOrWhiteSpace(resultPatientDataRecord))
                {
                    throw new Exception("Grupiranje ni vrnilo pričakovanega rezultata - neznana napaka");
                }

                // Adds the release date as one more column, so callers can tell which logic
                // produced the record.
                resultPatientDataRecord = resultPatientDataRecord + Constant.columnSeparator + LogicReleaseDate;

                return new Grouper2023ResultImpl() { Success = true, Result = resultPatientDataRecord };
            }
            catch (Exception ex)
            {
                return new Grouper2023ResultImpl() { Error = ex.Message, Success = false };
            }
        }

        public string GetLogicReleaseDate()
        {
            return LogicReleaseDate;
        }
    }
}
