using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using DORDENEX.Casemix360.ARDRGLogicV10.Common;

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421
{
    /// <summary>
    /// Runs each patient episode through the grouping stages in a fixed order and optionally checks
    /// the result against reference results loaded into testData.
    /// </summary>
    public static class GroupAndCompare
    {
        /// <summary>
        /// Reference results for comparison; while null, CompareResult leaves compareResult
        /// untouched, so grouping runs without any check.
        /// </summary>
        public static List<PatientData> testData { get; set; }

        /// <summary>
        /// Groups one episode and writes its output line; a compare line is written only when
        /// compareWriter is not null.
        /// </summary>
        public static void GroupPatient(PatientData p, StreamWriter outWriter, AllReferenceValues referenceValues, StreamWriter compareWriter)
        {
            // p2 is the same object as p, so every stage and the compare step change the caller's
            // PatientData in place.
            PatientData p2 = p;
            // Stage order matters: later stages read the variables earlier stages set, so the
            // derived age and stay values must exist before the MDC, PreMDC, A_DRG and DRG rules
            // run.
            p2 = Logic.Calculations.CalculateVariables(p2, referenceValues); // Compute age, los values, sdf and mhls
            p2 = Logic.DemographicEdit.ExecuteDemographicEdit(p2, referenceValues); // Apply rules for Demographic Edit and modify variables - not used for grouping ARDRG
            p2 = Logic.ClinicalEdit.ExecuteClinicalEdit(p2, referenceValues); // Apply rules for Clinical Edit and modify variables - not used for grouping ARDRG
            p2 = Logic.NativeMDC.ExecuteNativeMDC(p2, referenceValues); // Apply rules for NativeMDC and modify variables (MDC, planned_sds and mdmv)
            p2 = Logic.PreMDC.ExecutePreMDC(p2, referenceValues); // Apply rules for PreMDC and modify variables (PMDC)
            p2 = Logic.ADrg.ExecuteADrg(p2, referenceValues); // Apply rules for A_DRG and modify variables (A_DRG, A_DRG_Partition, A_DRG_SOI, A_DRG_Complexity and ADRGERROR)
            p2 = Logic.Drg.ExecuteDrg(p2, referenceValues); // Apply rules for DRG and modify variables (DRG, DRG_Partition, DRG_SOI, DRG_Complexity and DRGERROR)
            // The comparison runs before the output line is built, so compareResult is already set
            // when the compare line is written.
            CompareResult(p2);
            // isGrouped is set just before the output line is formatted, so OutputLine sees the
            // episode as grouped.
            p2.isGrouped = true;
            string outString = p2.OutputLine();
            outWriter.WriteLine(outString);
            if (compareWriter != null)
            {
                // compareResult already begins with a comma, so the line reads like "123,OK," or
                // "123,ERROR,+DRG+MDC".
                compareWriter.WriteLine(p2.ID.ToString() + p2.compareResult);
            }
        }

        /// <summary>
        /// Same pipeline as the writer overload, with output handed to callbacks; both actions are
        /// called without a null check, so callers must pass non-null delegates.
        /// </summary>
        public static void GroupPatient(PatientData p, Action<PatientData> outputAction, AllReferenceValues referenceValues, Action<PatientData> compareAction)
        {
            PatientData p2 = p;
            p2 = Logic.Calculations.CalculateVariables(p2, referenceValues); // Compute age, los values, sdf and mhls
            p2 = Logic.DemographicEdit.ExecuteDemographicEdit(p2, referenceValues); // Apply rules for Demographic Edit and modify variables - not used for grouping ARDRG
            p2 = Logic.ClinicalEdit.ExecuteClinicalEdit(p2, referenceValues); // Apply rules for Clinical Edit and modify variables - not used for grouping ARDRG
            p2 = Logic.NativeMDC.ExecuteNativeMDC(p2, referenceValues); // Apply rules for NativeMDC and modify variables (MDC, planned_sds and mdmv)
            p2 = Logic.PreMDC.ExecutePreMDC(p2, referenceValues); // Apply rules for PreMDC and modify variables (PMDC)
            p2 = Logic.ADrg.ExecuteADrg(p2, referenceValues); // Apply rules for A_DRG and modify variables (A_DRG, A_DRG_Partition, A_DRG_SOI, A_DRG_Complexity and ADRGERROR)
            p2 = Logic.Drg.ExecuteDrg(p2, referenceValues); // Apply rules for DRG and modify variables (DRG, DRG_Partition, DRG_SOI, DRG_Complexity and DRGERROR)
            CompareResult(p2);
            p2.isGrouped = true;
            outputAction(p2);
            compareAction(p2);
        }

        /// <summary>
        /// Same pipeline without writing anything; returns the grouped episode, which is the same
        /// object that was passed in.
        /// </summary>
        public static PatientData GroupPatient(PatientData p, AllReferenceValues referenceValues)
        {
            PatientData p2 = p;
            p2 = Logic.Calculations.CalculateVariables(p2, referenceValues); // Compute age, los values, sdf and mhls
            p2 = Logic.DemographicEdit.ExecuteDemographicEdit(p2, referenceValues); // Apply rules for Demographic Edit and modify variables - not used for grouping ARDRG
            p2 = Logic.ClinicalEdit.ExecuteClinicalEdit(p2, referenceValues); // Apply rules for Clinical Edit and modify variables - not used for grouping ARDRG
            p2 = Logic.NativeMDC.ExecuteNativeMDC(p2, referenceValues); // Apply rules for NativeMDC and modify variables (MDC, planned_sds and mdmv)
            p2 = Logic.PreMDC.ExecutePreMDC(p2, referenceValues); // Apply rules for PreMDC and modify variables (PMDC)
            p2 = Logic.ADrg.ExecuteADrg(p2, referenceValues); // Apply rules for A_DRG and modify variables (A_DRG, A_DRG_Partition, A_DRG_SOI, A_DRG_Complexity and ADRGERROR)
            p2 = Logic.Drg.ExecuteDrg(p2, referenceValues); // Apply rules for DRG and modify variables (DRG, DRG_Partition, DRG_SOI, DRG_Complexity and DRGERROR)
            CompareResult(p2);
            p2.isGrouped = true;
            return p2;
        }

        /// <summary>
        /// Loads reference results into testData and makes sure the compare file's folder exists
        /// before the file is created.
        /// </summary>
        public static void LoadCompareData(string testDataFile, string compareFile, Label lblStatus)
        {
            testData = DataLoad.ReadPatientDataTest(testDataFile, lblStatus);
            // With no compare file name, or one without a folder, no directory is created;
            // testData is still loaded.
            if (!string.IsNullOrEmpty(compareFile))
            {
                string pathName = Path.GetDirectoryName(compareFile);
                if (!string.IsNullOrEmpty(pathName) && !Directory.Exists(pathName))
                {
                    Directory.CreateDirectory(pathName);
                }
            }
        }

        /// <summary>
        /// Records in p.compareResult which grouped fields differ from the reference record with
        /// the same ID.
        /// </summary>
        private static PatientData CompareResult(PatientData p)
        {
            if (testData != null)
            {
                // The first reference record with a matching ID is used. An episode without one
                // is left uncompared, as when no reference data is loaded.
                PatientData p2test = testData.Where((PatientData r) => r.ID == p.ID).FirstOrDefault();
                if (p2test == null)
                {
                    return p;
                }

                // Each mismatch appends a "+FIELD" tag, so several mismatches join into one string
                // such as "+DRG+G_LOS".
                string errors = "";
                if (p.DRG != p2test.DRG) { errors += "+DRG"; }
                if (p.MDC != p2test.MDC) { errors += "+MDC"; }
                if (p.G_AGE != p2test.G_AGE) { errors += "+G_AGE"; }
                if (p.G_SEX != p2test.G_SEX) { errors += "+G_SEX"; }
                if (p.G_LOS != p2test.G_LOS) { errors += "+G_LOS"; }
                if (p.G_SDF != p2test.G_SDF) { errors += "+G_SDF"; }
                if (p.G_SEP_MODE != p2test.G_SEP_MODE) { errors += "+G_SEP_MODE"; }
                if (p.G_ADMW != p2test.G_ADMW) { errors += "+G_ADMW"; }
                if (p.G_HMV != p2test.G_HMV) { errors += "+G_HMV"; }
                if (p.G_PDX != p2test.G_PDX) { errors += "+G_PDX"; }
                if (p.G_DDX1 != p2test.G_DDX1) { errors += "+G_DDX1"; }
                if (p.G_DDX2 != p2test.G_DDX2) { errors += "+G_DDX2"; }
                if (p.G_DDX3 != p2test.G_DDX3) { errors += "+G_DDX3"; }
                if (p.G_DDX4 != p2test.G_DDX4) { errors += "+G_DDX4"; }
                if (p.G_DDX5 != p2test.G_DDX5) { errors += "+G_DDX5"; }
                if (p.G_DDX6 != p2test.G_DDX6) { errors += "+G_DDX6"; }
                if (p.G_DDX7 != p2test.G_DDX7) { errors += "+G_DDX7"; }
                if (p.G_DDX8 != p2test.G_DDX8) { errors += "+G_DDX8"; }
                if (p.G_DDX9 != p2test.G_DDX9) { errors += "+G_DDX9"; }
                if (p.G_DDX10 != p2test.G_DDX10) { errors += "+G_DDX10"; }
                if (p.G_DDX11 != p2test.G_DDX11) { errors += "+G_DDX11"; }
                if (p.G_DDX12 != p2test.G_DDX12) { errors += "+G_DDX12"; }
                if (p.G_DDX13 != p2test.G_DDX13) { errors += "+G_DDX13"; }
                if (p.G_DDX14 != p2test.G_DDX14) { errors += "+G_DDX14"; }
                if (p.G_DDX15 != p2test.G_DDX15) { errors += "+G_DDX15"; }
                if (p.G_DDX16 != p2test.G_DDX16) { errors += "+G_DDX16"; }
                if (p.G_DDX17 != p2test.G_DDX17) { errors += "+G_DDX17"; }
                if (p.G_DDX18 != p2test.G_DDX18) { errors += "+G_DDX18"; }
                if (p.G_DDX19 != p2test.G_DDX19) { errors += "+G_DDX19"; }
                if (p.G_DDX20 != p2test.G_DDX20) { errors += "+G_DDX20"; }
                if (p.G_DDX21 != p2test.G_DDX21) { errors += "+G_DDX21"; }
                if (p.G_DDX22 != p2test.G_DDX22) { errors += "+G_DDX22"; }
                if (p.G_DDX23 != p2test.G_DDX23) { errors += "+G_DDX23"; }
                if (p.G_DDX24 != p2test.G_DDX24) { errors += "+G_DDX24"; }
                if (p.G_DDX25 != p2test.G_DDX25) { errors += "+G_DDX25"; }
                if (p.G_DDX26 != p2test.G_DDX26) { errors += "+G_DDX26"; }
                if (p.G_DDX27 != p2test.G_DDX27) { errors += "+G_DDX27"; }
                if (p.G_DDX28 != p2test.G_DDX28) { errors += "+G_DDX28"; }
                if (p.G_DDX29 != p2test.G_DDX29) { errors += "+G_DDX29"; }
                if (p.G_DDX30 != p2test.G_DDX30) { errors += "+G_DDX30"; }
                if (p.G_INT1 != p2test.G_INT1) { errors += "+G_INT1"; }
                if (p.G_INT2 != p2test.G_INT2) { errors += "+G_INT2"; }
                if (p.G_INT3 != p2test.G_INT3) { errors += "+G_INT3"; }
                if (p.G_INT4 != p2test.G_INT4) { errors += "+G_INT4"; }
                if (p.G_INT5 != p2test.G_INT5) { errors += "+G_INT5"; }
                if (p.G_INT6 != p2test.G_INT6) { errors += "+G_INT6"; }
                if (p.G_INT7 != p2test.G_INT7) { errors += "+G_INT7"; }
                if (p.G_INT8 != p2test.G_INT8) { errors += "+G_INT8"; }
                if (p.G_INT9 != p2test.G_INT9) { errors += "+G_INT9"; }
                if (p.G_INT10 != p2test.G_INT10) { errors += "+G_INT10"; }
                if (p.G_INT11 != p2test.G_INT11) { errors += "+G_INT11"; }
                if (p.G_INT12 != p2test.G_INT12) { errors += "+G_INT12"; }
                if (p.G_INT13 != p2test.G_INT13) { errors += "+G_INT13"; }
                if (p.G_INT14 != p2test.G_INT14) { errors += "+G_INT14"; }
                if (p.G_INT15 != p2test.G_INT15) { errors += "+G_INT15"; }
                if (p.G_INT16 != p2test.G_INT16) { errors += "+G_INT16"; }
                if (p.G_INT17 != p2test.G_INT17) { errors += "+G_INT17"; }
                if (p.G_INT18 != p2test.G_INT18) { errors += "+G_INT18"; }
                if (p.G_INT19 != p2test.G_INT19) { errors += "+G_INT19"; }
                if (p.G_INT20 != p2test.G_INT20) { errors += "+G_INT20"; }
                if (p.G_INT21 != p2test.G_INT21) { errors += "+G_INT21"; }
                if (p.G_INT22 != p2test.G_INT22) { errors += "+G_INT22"; }
                if (p.G_INT23 != p2test.G_INT23) { errors += "+G_INT23"; }
                if (p.G_INT24 != p2test.G_INT24) { errors += "+G_INT24"; }
                if (p.G_INT25 != p2test.G_INT25) { errors += "+G_INT25"; }
                if (p.G_INT26 != p2test.G_INT26) { errors += "+G_INT26"; }
                if (p.G_INT27 != p2test.G_INT27) { errors += "+G_INT27"; }
                if (p.G_INT28 != p2test.G_INT28) { errors += "+G_INT28"; }
                if (p.G_INT29 != p2test.G_INT29) { errors += "+G_INT29"; }
                if (p.G_INT30 != p2test.G_INT30) { errors += "+G_INT30"; }
                if (p.GST != p2test.GST) { errors += "+GST"; }
                if (p.C_LOS != p2test.C_LOS) { errors += "+C_LOS"; }
                if (p.C_AGED != p2test.C_AGED) { errors += "+C_AGED"; }
                if (p.C_AGEY != p2test.C_AGEY) { errors += "+C_AGEY"; }
                if (p.C_ADMW != p2test.C_ADMW) { errors += "+C_ADMW"; }
                if (p.C_SDF != p2test.C_SDF) { errors += "+C_SDF"; }
                if (p.U_LOS != p2test.U_LOS) { errors += "+U_LOS"; }
                if (p.U_AGED != p2test.U_AGED) { errors += "+U_AGED"; }
                if (p.U_AGEY != p2test.U_AGEY) { errors += "+U_AGEY"; }
                if (p.U_ADMW != p2test.U_ADMW) { errors += "+U_ADMW"; }
                if (p.U_SDF != p2test.U_SDF) { errors += "+U_SDF"; }
                // For the ECCS values both sides are written into the tag, so the size of a
                // difference can be seen in the compare file.
                if (p.ECCS_RND != p2test.ECCS_RND) { errors += "+ECCS_RND (patient: " + p.ECCS_RND.ToString() + ", test: " + p2test.ECCS_RND.ToString() + ")"; }
                if (p.ECCS_RAW != p2test.ECCS_RAW) { errors += "+ECCS_RAW (patient: " + p.ECCS_RAW.ToString() + ", test: " + p2test.ECCS_RAW.ToString() + ")"; }

                // Result is ",OK," when no field differs, or ",ERROR," followed by the tags.
                p.compareResult = (errors == "" ? ",OK," : ",ERROR,") + errors;
            }
            return p;
        }
    }
}
