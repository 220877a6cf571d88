/*
 * Runs one grouping job as a plug-in that registers itself with its host. It loads the reference
 * tables and, when a compare file is named, reference results for comparison. It then reads the
 * patient file, groups each record through GroupAndCompare, and writes a CSV output file plus,
 * with a compare file, a per-record comparison file. Records go either through a plain loop
 * (thread type "nothread") or through a handler from ThreadHandlerFactory. Comparison works
 * through the static GroupAndCompare.testData, which this class resets and fills before any record
 * is grouped.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORDENEX.Casemix360.IGrouperLogic;
using DORDENEX.Casemix360.ARDRGLogicV10.R20220421;
using DORDENEX.Casemix360.ARDRGLogicV10.R20220421.ThreadHandler;
using DORDENEX.Casemix360.ARDRGLogicV10.Common;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421
{
    public class LogicImplementation : ILogic
    {
        public Label lblStatus { get; set; }
        public Label lblPatientFileStatus { get; set; }
        public Label lblCompareFileStatus { get; set; }
        public string LogicVersion { get; set; }
        public string LogicType { get; set; }
        public string LogicReleaseDate { get; set; }
        public string patientDataFileName { get; set; }
        public string outputDataFileName { get; set; }
        public string testDataFile { get; set; }
        public string compareFile { get; set; }
        public string threadtype { get; set; }
        public bool GroupingDone { get; set; }
        /// <summary>
        /// Loaded anew at the start of every run and passed to every GroupPatient call; null until
        /// the first run.
        /// </summary>
        private Common.Model.AllReferenceValues referenceValues;
        private ILogicHost logicHost;

        public ILogicHost Host
        {
            get { return logicHost; }
            // Setting the host also registers this logic with it, so assigning Host is the step
            // that makes the logic known to the host.
            set
            {
                logicHost = value;
                logicHost.Register(this);
            }
        }
        public LogicImplementation()
        {
            LogicVersion = "v10";
            LogicType = "AR-DRG";
            // LogicReleaseDate is passed to DataLoad.LoadReferenceData at the start of each run.
            LogicReleaseDate = "20220421";
        }

        public void PerformGrouping()
        {
            // Uses the public properties unchanged, so they must be set before this overload is
            // called.
            PerformGrouping(patientDataFileName, outputDataFileName, testDataFile, compareFile, threadtype);
        }

        public void PerformGrouping(string patientDataFileName, string outputDataFileName, string testDataFile, string compareFile, string threadType)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            // Reference tables are reloaded on every run, not kept from an earlier one.
            referenceValues = DataLoad.LoadReferenceData(lblStatus, LogicReleaseDate);
            Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " Reference tables loaded. Time spent " + watch.Elapsed.ToString(), lblStatus);
            watch.Restart();
            // A run compares only against the data it loads itself, never against a previous run's.
            GroupAndCompare.testData = null;
            // Only a non-empty compare file name turns comparison on; otherwise testDataFile is
            // ignored, and CompareResult leaves every record untouched because testData stays
            // null.
            if (!string.IsNullOrEmpty(compareFile))
            {
                Common.Constant.WriteMessage("Loading data for comparison", lblStatus);
                GroupAndCompare.LoadCompareData(testDataFile, compareFile, lblStatus);
                // A null testData means the comparison data did not load. Grouping still goes
                // ahead, and the comparison file is still created and written, but CompareResult
                // does not fill in any record's result.
                if (GroupAndCompare.testData != null)
                    Common.Constant.WriteCompareValidationMessage("Data for comparison loaded and validated with success", lblCompareFileStatus);
                else
                    Common.Constant.WriteCompareValidationMessage("Data for comparison not loaded", lblCompareFileStatus);

                Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " Data for comparison loaded. Time spent " + watch.Elapsed.ToString(), lblStatus);
            }

            Stopwatch watch2 = new Stopwatch();
            watch2.Start();
            // Written once as the first line of the output file; every following line is one
            // record's OutputLine.
            string csvHeader = "id,adm_date,sep_date,sep_mode,bir_date,adm_wt,ageyears,agedays,sex,hmv,x11ddx1,x11ddx2,x11ddx3,x11ddx4,x11ddx5,x11ddx6,x11ddx7,x11ddx8,x11ddx9,x11ddx10,x11ddx11,x11ddx12,x11ddx13,x11ddx14,x11ddx15,x11ddx16,x11ddx17,x11ddx18,x11ddx19,x11ddx20,x11ddx21,x11ddx22,x11ddx23,x11ddx24,x11ddx25,x11ddx26,x11ddx27,x11ddx28,x11ddx29,x11ddx30,x11srg1,x11srg2,x11srg3,x11srg4,x11srg5,x11srg6,x11srg7,x11srg8,x11srg9,x11srg10,x11srg11,x11srg12,x11srg13,x11srg14,x11srg15,x11srg16,x11srg17,x11srg18,x11srg19,x11srg20,x11srg21,x11srg22,x11srg23,x11srg24,x11srg25,x11srg26,x11srg27,x11srg28,x11srg29,x11srg30,los,leavedays,sdf,mhls,urgadm,AN10DRG,AN10MDC,G_age,G_sex,G_los,G_sdf,G_sep_mode,G_ADMW,G_hmv,G_PDX,G_DDX1,G_DDX2,G_DDX3,G_DDX4,G_DDX5,G_DDX6,G_DDX7,G_DDX8,G_DDX9,G_DDX10,G_DDX11,G_DDX12,G_DDX13,G_DDX14,G_DDX15,G_DDX16,G_DDX17,G_DDX18,G_DDX19,G_DDX20,G_DDX21,G_DDX22,G_DDX23,G_DDX24,G_DDX25,G_DDX26,G_DDX27,G_DDX28,G_DDX29,G_DDX30,G_INT1,G_INT2,G_INT3,G_INT4,G_INT5,G_INT6,G_INT7,G_INT8,G_INT9,G_INT10,G_INT11,G_INT12,G_INT13,G_INT14,G_INT15,G_INT16,G_INT17,G_INT18,G_INT19,G_INT20,G_INT21,G_INT22,G_INT23,G_INT24,G_INT25,G_INT26,G_INT27,G_INT28,G_INT29,G_INT30,GST,c_los,c_aged,c_agey,c_ADMW,c_sdf,u_los,U_AGED,U_agey,u_admw,u_sdf,ECCS_RND,ECCS_RAW";

            // Exact, case-sensitive match; any other value, null included, goes to
            // ThreadHandlerFactory.
            if (threadType == "nothread")
            {
                Common.Constant.WriteMessage("No threading used - For debugging", lblStatus);
                Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " Loading patientdata", lblStatus);
                var patientData = DataLoad.ReadPatientData(patientDataFileName, lblStatus);
                if (patientData != null)
                {
                    Common.Constant.WriteCompareValidationMessage("Patient file loaded and validated with success", lblPatientFileStatus);
                    Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " PatientData loaded. Number of rows = " + patientData.Count.ToString() + ". Time spent " + watch.Elapsed.ToString(), lblStatus);
                    watch.Restart();
                    Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " Start Processing Records. Please wait...", lblStatus);
                    if (string.IsNullOrEmpty(compareFile))
                    {
                        // File.CreateText replaces any existing file of the same name.
                        using (StreamWriter file = File.CreateText(outputDataFileName))
                        {
                            file.WriteLine(csvHeader);
                            for (int i = 0; i < patientData.Count; i++)
                            {
                                GroupAndCompare.GroupPatient(patientData[i], file, referenceValues, null);
                                // Progress is reported at records 0, 1000, 2000 and so on; for
                                // example, i = 1000 of 4000 records gives 1000 / 4000 * 100 = 25.
                                if (i % 1000 == 0)
                                {
                                    double percentage = Math.Round(Convert.ToDouble(i) / patientData.Count * 100, 1, MidpointRounding.AwayFromZero);
                                    Common.Constant.WriteMessage("Grouped: " + i.ToString() + " / " + patientData.Count.ToString() + "(" + percentage.ToString() + "). Time spent " + watch2.Elapsed.ToString(), lblStatus);
                                }
                                // watch2 restarts after every record, so the time in a progress
                                // message covers only the record just grouped and its message.
                                watch2.Restart();
                            }
                        }
                    }
                    else
                    {
                        using (StreamWriter file = File.CreateText(outputDataFileName))
                        using (StreamWriter fileCompare = File.CreateText(compareFile))
                        {
                            file.WriteLine(csvHeader);
                            for (int i = 0; i < patientData.Count; i++)
                            {
                                // For each record, GroupPatient writes its output line and, to
                                // fileCompare, its ID followed by compareResult. For example, ID
                                // 17 differing from its reference in DRG and MDC gives
                                // 17,ERROR,+DRG+MDC.
                                GroupAndCompare.GroupPatient(patientData[i], file, referenceValues, fileCompare);
                                if (i % 1000 == 0)
                                {
                                    double percentage = Math.Round(Convert.ToDouble(i) / patientData.Count * 100, 1, MidpointRounding.AwayFromZero);
                                    Common.Constant.WriteMessage("Grouped: " + i.ToString() + " / " + patientData.Count.ToString() + "(" + percentage.ToString() + "). Time spent " + watch2.Elapsed.ToString(), lblStatus);
                                }
                                watch2.Restart();
                            }
                        }
                    }
                }
                else
                {
                    Common.Constant.WriteCompareValidationMessage("Patient file not loaded", lblPatientFileStatus);
                }
            }
            else
            {
                Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " Loading patientdata", lblStatus);
                var patientData = DataLoad.ReadPatientData(patientDataFileName, lblStatus);
                if (patientData != null)
                {
                    Common.Constant.WriteCompareValidationMessage("Patient file loaded and validated with success", lblPatientFileStatus);
                    Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " PatientData loaded. Number of rows = " + patientData.Count.ToString() + ". Time spent " + watch.Elapsed.ToString(), lblStatus);
                    watch.Restart();
                    Common.Constant.WriteMessage(DateTime.Now.ToLongTimeString() + " Start Processing Records. Please wait...", lblStatus);
                    if (string.IsNullOrEmpty(compareFile))
                    {
                        using (StreamWriter file = File.CreateText(outputDataFileName))
                        {
                            file.WriteLine(csvHeader);
                            // Both writers are disposed as soon as Execute returns and the using
                            // block ends, so the handler must finish all its writes before
                            // returning.
                            IThreadHandler threadHandler = ThreadHandlerFactory.CreateThreadHandler(threadType, lblStatus);
                            threadHandler.Execute(patientData, referenceValues, file, null, lblStatus);
                        }
                    }
                    else
                    {
                        using (StreamWriter file = File.CreateText(outputDataFileName))
                        using (StreamWriter fileCompare = File.CreateText(compareFile))
                        {
                            file.WriteLine(csvHeader);
                            // Column names for the compare lines, which are an ID followed by
                            // ",OK," or ",ERROR," and the list of differing fields.
                            fileCompare.WriteLine("id,result,errorsource");
                            IThreadHandler threadHandler = ThreadHandlerFactory.CreateThreadHandler(threadType, lblStatus);
                            threadHandler.Execute(patientData, referenceValues, file, fileCompare, lblStatus);
                        }
                    }
                    Common.Constant.WriteMessage("Grouped " + patientData.Count().ToString() + " patientrows", lblStatus);
                }
                else
                {
                    Common.Constant.WriteCompareValidationMessage("Patient file not loaded", lblPatientFileStatus);
                }
            }
            watch2.Stop();
            watch.Stop();
            // Set and reported even when the patient file failed to load; Host must have been
            // assigned, since IsDone is called on it.
            GroupingDone = true;
            Host.IsDone();
        }
    }
}
