/*
 * Declares a handler contract whose one Execute method takes patient records, reference values,
 * two stream writers and a status label, plus an enum naming three handler kinds.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.ThreadHandler
{
    public interface IThreadHandler
    {
        void Execute(IEnumerable<PatientData> stamData, AllReferenceValues codes, StreamWriter fileout, StreamWriter filecompare, Label lblStatus);
    }
    public enum ThreadHandlerType
    {
        Legacy,
        Multiple,
        Single
    }
}
