/*
 * Holds each reference table that DataLoad.LoadReferenceData builds for one release; each property
 * stays null until that loader assigns it.
 */
using System.Collections.Generic;

namespace DORDENEX.Casemix360.ARDRGLogicV10.Common.Model
{
	public class AllReferenceValues
	{
		/// <summary>
		/// The eight list tables map a first-column key to all second-column values read for it.
		/// </summary>
		public Dictionary<string, List<string>> ADX { get; set; }
		public Dictionary<string, List<string>> DDX { get; set; }
		public Dictionary<string, List<string>> INT { get; set; }
		public Dictionary<string, List<string>> PDX { get; set; }
		public Dictionary<string, List<string>> Edit { get; set; }
		public Dictionary<string, List<string>> MDC { get; set; }
		public Dictionary<string, List<string>> PreMDC { get; set; }
		public Dictionary<string, List<string>> ValgI { get; set; }

		public Dictionary<string, DCL_Matrix> DCLMatrix { get; set; }

		public Dictionary<string, string> DCLCondExcl { get; set; }


	}//AllReferenceValues
}
