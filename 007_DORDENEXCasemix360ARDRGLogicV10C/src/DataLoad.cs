/*
 * Loads the grouper's reference tables from CSV resources embedded in a release-specific assembly,
 * and reads patient CSV files into PatientData records. LoadReferenceData calls the three private
 * loaders once per table. Each loader opens a resource through GetStreamFromAssembly, skips the
 * header row, strips double quotes and splits on Constant.columnSeparator. The patient readers
 * first check the header row against a fixed column list, then hand each non-blank row to
 * PatientData.Parse or ParseTest. ReadPatientData and ReadPatientDataTest read eagerly and stop at
 * the first bad row, while parseRec and its two wrappers stream records lazily and go on past bad
 * rows.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DORDENEX.Casemix360.ARDRGLogicV10.Common
{
	public class DataLoad
	{
		/// <summary>
		/// Both the assembly name and the resource prefix are built from releaseDate, so each
		/// release's tables live in their own assembly: for suffix S and file name F the lookup is
		/// assembly DORDENEX.Casemix360.ARDRGLogicV10.RS, resource
		/// DORDENEX.Casemix360.ARDRGLogicV10.RS.F. Assembly.Load throws if that assembly cannot be
		/// found. A missing resource makes GetManifestResourceStream return null, which the
		/// StreamReader constructor in each caller rejects with an exception.
		/// </summary>
		public static Stream GetStreamFromAssembly(string fileName, string releaseDate)
		{
			Assembly assembly = Assembly.Load("DORDENEX.Casemix360.ARDRGLogicV10.R" + releaseDate);

			return assembly.GetManifestResourceStream("DORDENEX.Casemix360.ARDRGLogicV10.R" + releaseDate + "." + fileName);
		}

		/// <summary>
		/// Builds a one-to-many lookup from the first column to every second-column value, in file
		/// order; columns after the second are ignored. For example, rows A,1 then A,2 then B,3
		/// give A → [1, 2] and B → [3], and a repeated row adds a repeated entry.
		/// </summary>
		private static Dictionary<string, List<string>> LoadReferenceFile(string fileName, char separator, string releaseDate)
		{
			Dictionary<string, List<string>> referenceValues = new Dictionary<string, List<string>>();

			using (Stream fileReader = GetStreamFromAssembly(fileName, releaseDate))
			{
				using (StreamReader reader = new StreamReader(fileReader))
				{
					// This read only discards the header row; the loop condition overwrites line
					// before it is used.
					string line = reader.ReadLine();

					while ((line = reader.ReadLine()) != null)
					{
						// Blank or whitespace-only lines are skipped. A non-blank line with no
						// separator splits into one field, so splitCode[1] throws
						// IndexOutOfRangeException.
						if (line.Trim() != string.Empty)
						{
							// All double quotes are removed before splitting, so a separator
							// inside a quoted field still splits that field.
							line = line.Replace(Constant.strQuote, "");

							string[] splitCode = line.Split(separator);

							if (!referenceValues.ContainsKey(splitCode[0]))
							{
								referenceValues.Add(splitCode[0], new List<string>());
							}

							referenceValues[splitCode[0]].Add(splitCode[1]);
						}
					}
				}

			}

			return referenceValues;
		}

		/// <summary>
		/// Builds a two-level lookup from the first column to a DCL_Matrix, which maps the second
		/// column to the third column read as an integer. Rows X,D1,2 and X,D2,0 give X → {D1: 2,
		/// D2: 0}. Convert.ToInt32 throws FormatException on a non-numeric third column. A second
		/// row with the same first and second columns throws ArgumentException from Dictionary.Add.
		/// </summary>
		private static Dictionary<string, DCL_Matrix> LoadDclMatrix(string fileName, char separator, string releaseDate)
		{
			Dictionary<string, DCL_Matrix> returnValue = new Dictionary<string, DCL_Matrix>();

			using (Stream fileReader = GetStreamFromAssembly(fileName, releaseDate))
			{
				using (StreamReader reader = new StreamReader(fileReader))
				{
					string line = reader.ReadLine();

					while ((line = reader.ReadLine()) != null)
					{
						if (line.Trim() != string.Empty)
						{
							line = line.Replace(Constant.strQuote, "");

							string[] splitCode = line.Split(separator);

							string adrg = splitCode[0];
							string ddx = splitCode[1];
							int dcl = Convert.ToInt32(splitCode[2]);

							DCL_Matrix dcl_matrix;


							// The inner matrix is created and registered on the first row for a
							// key; later rows for that key add to the same object.
							if (!returnValue.TryGetValue(adrg, out dcl_matrix))
							{
								dcl_matrix = new DCL_Matrix();

								returnValue.Add(adrg, dcl_matrix);
							}

							dcl_matrix.Add(ddx, dcl);
						}
					}
				}

			}

			return returnValue;
		}

		/// <summary>
		/// Builds a one-to-one lookup from the first column to the second. Unlike
		/// LoadReferenceFile, a repeated key throws ArgumentException from Dictionary.Add rather
		/// than collecting values.
		/// </summary>
		private static Dictionary<string, string> LoadDclCondExcl(string fileName, char separator, string releaseDate)
		{
			Dictionary<string, string> returnValue = new Dictionary<string, string>();

			using (Stream fileReader = GetStreamFromAssembly(fileName, releaseDate))
			{
				using (StreamReader reader = new StreamReader(fileReader))
				{
					string line = reader.ReadLine();

					while ((line = reader.ReadLine()) != null)
					{
						if (line.Trim() != string.Empty)
						{
							line = line.Replace(Constant.strQuote, "");

							string[] splitCode = line.Split(separator);

							string code = splitCode[0];
							string excluded = splitCode[1];

							returnValue.Add(code, excluded);
						}
					}
				}

			}

			return returnValue;
		}

		/// <summary>
		/// Fills each table of an AllReferenceValues in a fixed order and posts the table's name
		/// before loading it, so when a load throws, the status line names the table that failed.
		/// Exceptions are not caught here; they reach the caller, and no partly filled object is
		/// returned.
		/// </summary>
		public static AllReferenceValues LoadReferenceData(Label lblStatus, string releaseDate)
		{
			AllReferenceValues returnValue = new AllReferenceValues();

			Constant.WriteMessage("Loading ADRG_Table_ADX", lblStatus);
			returnValue.ADX = LoadReferenceFile("ReferenceTables.ADRG_Table_ADX.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading ADRG_Table_DDX", lblStatus);
			returnValue.DDX = LoadReferenceFile("ReferenceTables.ADRG_Table_DDX.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading ADRG_Table_INT", lblStatus);
			returnValue.INT = LoadReferenceFile("ReferenceTables.ADRG_Table_INT.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading ADRG_Table_PDX", lblStatus);
			returnValue.PDX = LoadReferenceFile("ReferenceTables.ADRG_Table_PDX.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading Edit_Table", lblStatus);
			returnValue.Edit = LoadReferenceFile("ReferenceTables.Edit_Table.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading MDC_Table", lblStatus);
			returnValue.MDC = LoadReferenceFile("ReferenceTables.MDC_Table.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading PreMDC_Table", lblStatus);
			returnValue.PreMDC = LoadReferenceFile("ReferenceTables.PreMDC_Table.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading VALGI", lblStatus);
			returnValue.ValgI = LoadReferenceFile("ReferenceTables.VALGI.csv", Constant.columnSeparator, releaseDate);

			Constant.WriteMessage("Loading DCL_MATRIX", lblStatus);

			returnValue.DCLMatrix = LoadDclMatrix("ReferenceTables.DCL_MATRIX.csv", Constant.columnSeparator, releaseDate);


			Constant.WriteMessage("Loading DCL_COND_EXCL", lblStatus);

			returnValue.DCLCondExcl = LoadDclCondExcl("ReferenceTables.DCL_COND_EXCL.csv", Constant.columnSeparator, releaseDate);

			return returnValue;
		}

		/// <summary>
		/// Reads the whole patient file into memory and returns one of three outcomes: a filled
		/// list on success, an empty list when the header is rejected (the error only goes to
		/// lblStatus), or null as soon as any row fails to parse. RowNumber counts from 1 over
		/// parsed non-blank lines only.
		/// </summary>
		public static List<PatientData> ReadPatientData(string inputFiles, Label lblStatus)
		{
			List<PatientData> recs = new List<PatientData>();

			using (StreamReader reader = new StreamReader(inputFiles))
			{
				string error;

				string line = reader.ReadLine();

				if (ValidatePatientHeader(line, out error))
				{
					int counter = 0;

					// counter now holds the number the next data row will get, so the first record
					// gets RowNumber 1.
					counter++;

					while ((line = reader.ReadLine()) != null)
					{
						if (line.Trim() != string.Empty)
						{
							// The check runs before the row is parsed, so the message fires on
							// reaching the row about to be numbered 100, 200 and so on; with
							// lblStatus null it goes to the console.
							if (counter % 100 == 0)
							{
								Constant.WriteMessage("Read " + counter.ToString() + " rows of patient input data", lblStatus);
							}

							PatientData record = new PatientData();

							bool ret;

							record.Parse(line, Constant.columnSeparator, out error, out ret);

							if (ret)
							{
								record.RowNumber = counter;

								counter++;

								recs.Add(record);
							}
							else
							{
								error = "Error in line: " + (counter + 1).ToString() + ". Error is: " + error;

								Constant.WriteMessage(error, lblStatus);

								// Returning from inside the using blocks still disposes the
								// reader; the records read so far are discarded.
								return null;
							}
						}
					}
				}
				else
				{
					Constant.WriteMessage(error, lblStatus);
				}
			}

			return recs;
		}

		/// <summary>
		/// Returns a lazy sequence: the file is not opened and the header is not checked until the
		/// caller starts enumerating.
		/// </summary>
		public static IEnumerable<PatientData> ReadPatientDataThread(string inputFiles, Label lblStatus)
		{
			return PatientData(inputFiles, lblStatus);
		}

		/// <summary>
		/// Re-yields each item from parseRec, adding another iterator layer but no filtering, so
		/// the null items for bad rows pass through unchanged.
		/// </summary>
		public static IEnumerable<PatientData> PatientData(string inputFiles, Label lblStatus)
		{
			foreach (var item in parseRec(inputFiles, lblStatus))
			{
				yield return item;
			}
		}

		/// <summary>
		/// Streaming counterpart of ReadPatientData. The reader stays open while the caller
		/// enumerates and closes when enumeration ends or the enumerator is disposed. A rejected
		/// header yields an empty sequence. A row that fails to parse yields null and reading
		/// continues, so consumers must handle null items.
		/// </summary>
		public static IEnumerable<PatientData> parseRec(string inputFiles, Label lblStatus)
		{
			using (StreamReader reader = new StreamReader(inputFiles))
			{
				int counter = 0;

				string error;

				string line = reader.ReadLine();

				if (ValidatePatientHeader(line, out error))
				{
					counter++;

					while ((line = reader.ReadLine()) != null)
					{
						if (line.Trim() != string.Empty)
						{
							if (counter % 100 == 0)
							{
								Constant.WriteMessage("Read " + counter.ToString() + " rows of patient data", lblStatus);
							}

							PatientData record = new PatientData();

							bool ret;

							record.Parse(line, Constant.columnSeparator, out error, out ret);

							if (ret)
							{
								record.RowNumber = counter;

								counter++;

								yield return record;
							}
							else
							{
								error = "Error in line: " + (counter + 1).ToString() + ". Error is: " + error;

								Constant.WriteMessage(error, lblStatus);

								// counter is not advanced on a failed row, so the next good row
								// takes the number the failed row would have had.
								yield return null;
							}
						}
					}
				}
				else
				{
					Constant.WriteMessage(error, lblStatus);
				}
			}
		}

		/// <summary>
		/// Works like ReadPatientData but for files that carry result columns after the input: it
		/// checks the 158-column header and parses rows with ParseTest. RowNumber is not set here.
		/// counter starts at 1 and counts parsed rows, so error line numbers follow the same rule
		/// as in ReadPatientData.
		/// </summary>
		public static List<PatientData> ReadPatientDataTest(string inputFiles, Label lblStatus)
		{
			List<PatientData> recs = new List<PatientData>();

			using (StreamReader reader = new StreamReader(inputFiles))
			{
				int counter = 1;

				string error;

				string line = reader.ReadLine();

				if (ValidatePatientTestHeader(line, out error))
				{
					while ((line = reader.ReadLine()) != null)
					{
						if (line.Trim() != string.Empty)
						{
							if (counter % 100 == 0)
							{
								Constant.WriteMessage("Read " + counter.ToString() + " rows of test data", lblStatus);
							}

							PatientData record = new PatientData();

							bool ret;

							record.ParseTest(line, Constant.columnSeparator, out error, out ret);

							if (ret)
							{
								recs.Add(record);

								counter++;
							}
							else
							{
								error = "Error in line: " + (counter + 1).ToString() + ". Error is: " + error;

								Constant.WriteMessage(error, lblStatus);

								return null;
							}
						}
					}
				}
				else
				{
					Constant.WriteMessage(error, lblStatus);
				}
			}

			return recs;
		}

		/// <summary>
		/// Accepts the header only if it splits into exactly 75 fields whose upper-cased names
		/// match the list below in order, so case does not matter but order and spelling do. Any
		/// other field count is reported as a wrong separator; a semicolon-separated header, for
		/// instance, splits into one field. A null line from an empty file makes ToUpper throw
		/// NullReferenceException.
		/// </summary>
		private static bool ValidatePatientHeader(string line, out string error)
		{
			string[] split = line.ToUpper().Split(Constant.columnSeparator);

			bool ret = true;

			if (split.Length != 75)
			{
				//Comma separated file have to be used

				ret = false;

				error = "Wrong separator character used. Commas has to be used!";

				return ret;
			}


			// Every position is checked even after a mismatch; the result is true only if all 75
			// match.
			if (split[0] != "ID")
				ret = false;
			if (split[1] != "ADM_DATE")
				ret = false;
			if (split[2] != "SEP_DATE")
				ret = false;
			if (split[3] != "SEP_MODE")
				ret = false;
			if (split[4] != "BIR_DATE")
				ret = false;
			if (split[5] != "ADM_WT")
				ret = false;
			if (split[6] != "AGEYEARS")
				ret = false;
			if (split[7] != "AGEDAYS")
				ret = false;
			if (split[8] != "SEX")
				ret = false;
			if (split[9] != "HMV")
				ret = false;
			if (split[10] != "X11DDX1")
				ret = false;
			if (split[11] != "X11DDX2")
				ret = false;
			if (split[12] != "X11DDX3")
				ret = false;
			if (split[13] != "X11DDX4")
				ret = false;
			if (split[14] != "X11DDX5")
				ret = false;
			if (split[15] != "X11DDX6")
				ret = false;
			if (split[16] != "X11DDX7")
				ret = false;
			if (split[17] != "X11DDX8")
				ret = false;
			if (split[18] != "X11DDX9")
				ret = false;
			if (split[19] != "X11DDX10")
				ret = false;
			if (split[20] != "X11DDX11")
				ret = false;
			if (split[21] != "X11DDX12")
				ret = false;
			if (split[22] != "X11DDX13")
				ret = false;
			if (split[23] != "X11DDX14")
				ret = false;
			if (split[24] != "X11DDX15")
				ret = false;
			if (split[25] != "X11DDX16")
				ret = false;
			if (split[26] != "X11DDX17")
				ret = false;
			if (split[27] != "X11DDX18")
				ret = false;
			if (split[28] != "X11DDX19")
				ret = false;
			if (split[29] != "X11DDX20")
				ret = false;
			if (split[30] != "X11DDX21")
				ret = false;
			if (split[31] != "X11DDX22")
				ret = false;
			if (split[32] != "X11DDX23")
				ret = false;
			if (split[33] != "X11DDX24")
				ret = false;
			if (split[34] != "X11DDX25")
				ret = false;
			if (split[35] != "X11DDX26")
				ret = false;
			if (split[36] != "X11DDX27")
				ret = false;
			if (split[37] != "X11DDX28")
				ret = false;
			if (split[38] != "X11DDX29")
				ret = false;
			if (split[39] != "X11DDX30")
				ret = false;
			if (split[40] != "X11SRG1")
				ret = false;
			if (split[41] != "X11SRG2")
				ret = false;
			if (split[42] != "X11SRG3")
				ret = false;
			if (split[43] != "X11SRG4")
				ret = false;
			if (split[44] != "X11SRG5")
				ret = false;
			if (split[45] != "X11SRG6")
				ret = false;
			if (split[46] != "X11SRG7")
				ret = false;
			if (split[47] != "X11SRG8")
				ret = false;
			if (split[48] != "X11SRG9")
				ret = false;
			if (split[49] != "X11SRG10")
				ret = false;
			if (split[50] != "X11SRG11")
				ret = false;
			if (split[51] != "X11SRG12")
				ret = false;
			if (split[52] != "X11SRG13")
				ret = false;
			if (split[53] != "X11SRG14")
				ret = false;
			if (split[54] != "X11SRG15")
				ret = false;
			if (split[55] != "X11SRG16")
				ret = false;
			if (split[56] != "X11SRG17")
				ret = false;
			if (split[57] != "X11SRG18")
				ret = false;
			if (split[58] != "X11SRG19")
				ret = false;
			if (split[59] != "X11SRG20")
				ret = false;
			if (split[60] != "X11SRG21")
				ret = false;
			if (split[61] != "X11SRG22")
				ret = false;
			if (split[62] != "X11SRG23")
				ret = false;
			if (split[63] != "X11SRG24")
				ret = false;
			if (split[64] != "X11SRG25")
				ret = false;
			if (split[65] != "X11SRG26")
				ret = false;
			if (split[66] != "X11SRG27")
				ret = false;
			if (split[67] != "X11SRG28")
				ret = false;
			if (split[68] != "X11SRG29")
				ret = false;
			if (split[69] != "X11SRG30")
				ret = false;
			if (split[70] != "LOS")
				ret = false;
			if (split[71] != "LEAVEDAYS")
				ret = false;
			if (split[72] != "SDF")
				ret = false;
			if (split[73] != "MHLS")
				ret = false;
			if (split[74] != "URGADM")
				ret = false;

			// error is set here whatever the outcome; callers read it only when false is returned.
			error = "Columns in compare file are in wrong order!";

			return ret;
		}

		/// <summary>
		/// Follows the same rules as ValidatePatientHeader but for 158 fields. Positions 0 to 74
		/// repeat the patient input header, and positions 75 to 157 are the extra columns checked
		/// further down.
		/// </summary>
		private static bool ValidatePatientTestHeader(string line, out string error)
		{
			string[] split = line.ToUpper().Split(Constant.columnSeparator);

			bool ret = true;

			if (split.Length != 158)
			{
				ret = false;

				error = "Wrong separator character used. Commas has to be used!";

				return ret;
			}

			if (split[0] != "ID")
				ret = false;
			if (split[1] != "ADM_DATE")
				ret = false;
			if (split[2] != "SEP_DATE")
				ret = false;
			if (split[3] != "SEP_MODE")
				ret = false;
			if (split[4] != "BIR_DATE")
				ret = false;
			if (split[5] != "ADM_WT")
				ret = false;
			if (split[6] != "AGEYEARS")
				ret = false;
			if (split[7] != "AGEDAYS")
				ret = false;
			if (split[8] != "SEX")
				ret = false;
			if (split[9] != "HMV")
				ret = false;
			if (split[10] != "X11DDX1")
				ret = false;
			if (split[11] != "X11DDX2")
				ret = false;
			if (split[12] != "X11DDX3")
				ret = false;
			if (split[13] != "X11DDX4")
				ret = false;
			if (split[14] != "X11DDX5")
				ret = false;
			if (split[15] != "X11DDX6")
				ret = false;
			if (split[16] != "X11DDX7")
				ret = false;
			if (split[17] != "X11DDX8")
				ret = false;
			if (split[18] != "X11DDX9")
				ret = false;
			if (split[19] != "X11DDX10")
				ret = false;
			if (split[20] != "X11DDX11")
				ret = false;
			if (split[21] != "X11DDX12")
				ret = false;
			if (split[22] != "X11DDX13")
				ret = false;
			if (split[23] != "X11DDX14")
				ret = false;
			if (split[24] != "X11DDX15")
				ret = false;
			if (split[25] != "X11DDX16")
				ret = false;
			if (split[26] != "X11DDX17")
				ret = false;
			if (split[27] != "X11DDX18")
				ret = false;
			if (split[28] != "X11DDX19")
				ret = false;
			if (split[29] != "X11DDX20")
				ret = false;
			if (split[30] != "X11DDX21")
				ret = false;
			if (split[31] != "X11DDX22")
				ret = false;
			if (split[32] != "X11DDX23")
				ret = false;
			if (split[33] != "X11DDX24")
				ret = false;
			if (split[34] != "X11DDX25")
				ret = false;
			if (split[35] != "X11DDX26")
				ret = false;
			if (split[36] != "X11DDX27")
				ret = false;
			if (split[37] != "X11DDX28")
				ret = false;
			if (split[38] != "X11DDX29")
				ret = false;
			if (split[39] != "X11DDX30")
				ret = false;
			if (split[40] != "X11SRG1")
				ret = false;
			if (split[41] != "X11SRG2")
				ret = false;
			if (split[42] != "X11SRG3")
				ret = false;
			if (split[43] != "X11SRG4")
				ret = false;
			if (split[44] != "X11SRG5")
				ret = false;
			if (split[45] != "X11SRG6")
				ret = false;
			if (split[46] != "X11SRG7")
				ret = false;
			if (split[47] != "X11SRG8")
				ret = false;
			if (split[48] != "X11SRG9")
				ret = false;
			if (split[49] != "X11SRG10")
				ret = false;
			if (split[50] != "X11SRG11")
				ret = false;
			if (split[51] != "X11SRG12")
				ret = false;
			if (split[52] != "X11SRG13")
				ret = false;
			if (split[53] != "X11SRG14")
				ret = false;
			if (split[54] != "X11SRG15")
				ret = false;
			if (split[55] != "X11SRG16")
				ret = false;
			if (split[56] != "X11SRG17")
				ret = false;
			if (split[57] != "X11SRG18")
				ret = false;
			if (split[58] != "X11SRG19")
				ret = false;
			if (split[59] != "X11SRG20")
				ret = false;
			if (split[60] != "X11SRG21")
				ret = false;
			if (split[61] != "X11SRG22")
				ret = false;
			if (split[62] != "X11SRG23")
				ret = false;
			if (split[63] != "X11SRG24")
				ret = false;
			if (split[64] != "X11SRG25")
				ret = false;
			if (split[65] != "X11SRG26")
				ret = false;
			if (split[66] != "X11SRG27")
				ret = false;
			if (split[67] != "X11SRG28")
				ret = false;
			if (split[68] != "X11SRG29")
				ret = false;
			if (split[69] != "X11SRG30")
				ret = false;
			if (split[70] != "LOS")
				ret = false;
			if (split[71] != "LEAVEDAYS")
				ret = false;
			if (split[72] != "SDF")
				ret = false;
			if (split[73] != "MHLS")
				ret = false;
			if (split[74] != "URGADM")
				ret = false;
			// From here on come the 83 extra columns that only the test file carries.
			if (split[75] != "AN10DRG")
				ret = false;
			if (split[76] != "AN10MDC")
				ret = false;
			if (split[77] != "G_AGE")
				ret = false;
			if (split[78] != "G_SEX")
				ret = false;
			if (split[79] != "G_LOS")
				ret = false;
			if (split[80] != "G_SDF")
				ret = false;
			if (split[81] != "G_SEP_MODE")
				ret = false;
			if (split[82] != "G_ADMW")
				ret = false;
			if (split[83] != "G_HMV")
				ret = false;
			if (split[84] != "G_PDX")
				ret = false;
			if (split[85] != "G_DDX1")
				ret = false;
			if (split[86] != "G_DDX2")
				ret = false;
			if (split[87] != "G_DDX3")
				ret = false;
			if (split[88] != "G_DDX4")
				ret = false;
			if (split[89] != "G_DDX5")
				ret = false;
			if (split[90] != "G_DDX6")
				ret = false;
			if (split[91] != "G_DDX7")
				ret = false;
			if (split[92] != "G_DDX8")
				ret = false;
			if (split[93] != "G_DDX9")
				ret = false;
			if (split[94] != "G_DDX10")
				ret = false;
			if (split[95] != "G_DDX11")
				ret = false;
			if (split[96] != "G_DDX12")
				ret = false;
			if (split[97] != "G_DDX13")
				ret = false;
			if (split[98] != "G_DDX14")
				ret = false;
			if (split[99] != "G_DDX15")
				ret = false;
			if (split[100] != "G_DDX16")
				ret = false;
			if (split[101] != "G_DDX17")
				ret = false;
			if (split[102] != "G_DDX18")
				ret = false;
			if (split[103] != "G_DDX19")
				ret = false;
			if (split[104] != "G_DDX20")
				ret = false;
			if (split[105] != "G_DDX21")
				ret = false;
			if (split[106] != "G_DDX22")
				ret = false;
			if (split[107] != "G_DDX23")
				ret = false;
			if (split[108] != "G_DDX24")
				ret = false;
			if (split[109] != "G_DDX25")
				ret = false;
			if (split[110] != "G_DDX26")
				ret = false;
			if (split[111] != "G_DDX27")
				ret = false;
			if (split[112] != "G_DDX28")
				ret = false;
			if (split[113] != "G_DDX29")
				ret = false;
			if (split[114] != "G_DDX30")
				ret = false;
			if (split[115] != "G_INT1")
				ret = false;
			if (split[116] != "G_INT2")
				ret = false;
			if (split[117] != "G_INT3")
				ret = false;
			if (split[118] != "G_INT4")
				ret = false;
			if (split[119] != "G_INT5")
				ret = false;
			if (split[120] != "G_INT6")
				ret = false;
			if (split[121] != "G_INT7")
				ret = false;
			if (split[122] != "G_INT8")
				ret = false;
			if (split[123] != "G_INT9")
				ret = false;
			if (split[124] != "G_INT10")
				ret = false;
			if (split[125] != "G_INT11")
				ret = false;
			if (split[126] != "G_INT12")
				ret = false;
			if (split[127] != "G_INT13")
				ret = false;
			if (split[128] != "G_INT14")
				ret = false;
			if (split[129] != "G_INT15")
				ret = false;
			if (split[130] != "G_INT16")
				ret = false;
			if (split[131] != "G_INT17")
				ret = false;
			if (split[132] != "G_INT18")
				ret = false;
			if (split[133] != "G_INT19")
				ret = false;
			if (split[134] != "G_INT20")
				ret = false;
			if (split[135] != "G_INT21")
				ret = false;
			if (split[136] != "G_INT22")
				ret = false;
			if (split[137] != "G_INT23")
				ret = false;
			if (split[138] != "G_INT24")
				ret = false;
			if (split[139] != "G_INT25")
				ret = false;
			if (split[140] != "G_INT26")
				ret = false;
			if (split[141] != "G_INT27")
				ret = false;
			if (split[142] != "G_INT28")
				ret = false;
			if (split[143] != "G_INT29")
				ret = false;
			if (split[144] != "G_INT30")
				ret = false;
			if (split[145] != "GST")
				ret = false;
			if (split[146] != "C_LOS")
				ret = false;
			if (split[147] != "C_AGED")
				ret = false;
			if (split[148] != "C_AGEY")
				ret = false;
			if (split[149] != "C_ADMW")
				ret = false;
			if (split[150] != "C_SDF")
				ret = false;
			if (split[151] != "U_LOS")
				ret = false;
			if (split[152] != "U_AGED")
				ret = false;
			if (split[153] != "U_AGEY")
				ret = false;
			if (split[154] != "U_ADMW")
				ret = false;
			if (split[155] != "U_SDF")
				ret = false;
			if (split[156] != "ECCS_RND")
				ret = false;
			if (split[157] != "ECCS_RAW")
				ret = false;

			// As in ValidatePatientHeader, this message is assigned even when every column
			// matches.
			error = "Columns in compare file are in wrong order!";

			return ret;
		}

	}//DataLoad
}
