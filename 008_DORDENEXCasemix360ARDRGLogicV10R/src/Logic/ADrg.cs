/*
 * Assigns an ADRG code to a patient record and then passes the record to the ECCS calculation.
 * ExecuteADrg branches on MDC. MDC "00" runs a fixed sequence of pre-MDC rules. Every other MDC is
 * mapped to a letter, and the numbered ADRGs for that letter are tested in ascending order against
 * code lists in AllReferenceValues; the first one that fits wins. Most tests compare the thirty
 * procedure slots or the diagnosis fields of PatientData with a list whose key is built from the
 * ADRG code, and Lookup turns a missing key into an empty list. I01 and W61 instead need at least
 * two hits, counted by the two NumberOfGroups methods, which stop counting at 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORDENEX.Casemix360.ARDRGLogicV10;
using DORDENEX.Casemix360.ARDRGLogicV10.Common;
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using DORDENEX.Casemix360.IGrouperLogic;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    // Class containing fixed functions
    public partial class ADrg
    {
        ////Collection of functions called from algorithm
        public static int NumberOfGroupsContainingDDX(PatientData actData, AllReferenceValues referenceValues)
        {
	        // Counts how many of the tables AW61DDX1 to AW61DDX8 hold at least one of the thirty
	        // fields X11DDX1 to X11DDX30, up to a maximum of 2. A table adds at most 1 however
	        // many of its fields match, so the method counts tables, not fields. MedicalADrgFits
	        // only asks whether the result reaches 2 for W61, so once 2 is reached no further
	        // tables are read. Each field is compared as it is: null or empty fields are not
	        // skipped here, unlike in AnyProcedureIn.
	        var groupsCounter = 0;

	        
            // The first two tables are always tested, whatever they return. One diagnosis listed
            // in both tables counts for both. Example: X11DDX1 in AW61DDX1 and X11DDX5 in AW61DDX2
            // give 2.
            if (referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX1"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        // The second table is read even when the first did not match, so the count
			        // here is 0, 1 or 2.
			        if (referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX2"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        // From the third table on, each test runs only while the count is below 2, so
			        // the result never passes 2. Example: with 0 after two tables, matches in
			        // tables 3 and 4 give 2, and tables 5 to 8 are never read.
			        if (groupsCounter < 2)
            {        
				          // Same thirty-field test against the third table.
				          if (referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX3"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX4"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX5"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX6"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX7"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        }
			        if (groupsCounter < 2)
            {        
				          // The eighth and last table, read only when the first seven gave fewer
				          // than two matches.
				          if (referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX1) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX2) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX3) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX4) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX5) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX6) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX7) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX8) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX9) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX10) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX11) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX12) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX13) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX14) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX15) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX16) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX17) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX18) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX19) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX20) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX21) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX22) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX23) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX24) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX25) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX26) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX27) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX28) ||
              referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX29) || referenceValues.DDX["AW61DDX8"].Contains(actData.X11DDX30) )
            {
                groupsCounter++;
            }
			        }
			        // Returns 0 when no table matched, 1 when exactly one was found before the
			        // tables ran out, and 2 otherwise.
			        return groupsCounter;
        }


    /// <summary>
    /// Counts, up to 2, how many of the thirty procedure slots X11SRG1 to X11SRG30 hold a code from
    /// the single table AI01INT2. Unlike the diagnosis count, this counts slots, not tables, so the
    /// same listed code in two slots gives 2. SurgicalADrgFits uses it for I01, which fits only at
    /// 2. Slots are looked up as they are, so null or empty slots are not skipped.
    /// </summary>
    public static int NumberOfGroupsContainingINT(PatientData actData, AllReferenceValues referenceValues)
    {
	        var groupsCounter = 0;
	        // Slots 1 and 2 are always tested.
	        if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG1))
		    {
            groupsCounter++;
            }
			        if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG2))
		    {
            groupsCounter++;
            }
			        // Each later slot is tested, in slot order, only while fewer than two have
			        // matched. Example: SRG1 and SRG3 miss, SRG2 and SRG4 hit, so the count goes
			        // 0, 1, 1, 2 and slots 5 to 30 are skipped.
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG3))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG4))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG5))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG6))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG7))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG8))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG9))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG10))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG11))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG12))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG13))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG14))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG15))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG16))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG17))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG18))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG19))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG20))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG21))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG22))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG23))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG24))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG25))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG26))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG27))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG28))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG29))
			    {
                groupsCounter++;
                }
			        }
			        if (groupsCounter < 2)
            {        
				          // Last slot, reached only when slots 1 to 29 matched fewer than twice.
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG30))
			    {
                groupsCounter++;
                }
    }
            // Result is 0, 1 or 2.
            return groupsCounter;
        }

        /// <summary>
        /// Sets ADRG from the MDC, the pre-MDC decision, the procedures and the ADRG tables, then
        /// computes ECCS for that ADRG, so that Drg.ExecuteDrg can pick the DRG.
        /// </summary>
        public static PatientData ExecuteADrg(PatientData actData, AllReferenceValues referenceValues)
        {
            // Only MDC "00" takes the pre-MDC rules. Every other value goes to MdcADrg, including
            // any value missing from its MDC list, for which it answers "960".
            actData.ADRG = actData.MDC == "00" ? PreMdcADrg(actData, referenceValues) : MdcADrg(actData, referenceValues);
            // ADRG is set on actData before this call, so the ECCS calculation sees the new value.
            // The record it returns, not actData, is what the caller gets.
            return Calculations.CalculateECCS(actData, referenceValues);
        }

        // Re-derives, in PreMDC's order, which rule put the episode into MDC "00".
        private static string PreMdcADrg(PatientData actData, AllReferenceValues referenceValues)
        {
            // The checks run in a fixed order and the first true one wins, so moving a check
            // changes results. G_PDX 1, or any non-zero G_AGE, gives "960" before any procedure or
            // diagnosis is looked at.
            if (actData.G_PDX == 1 || actData.G_AGE != 0)
            {
                return "960";
            }
            // Reached only when G_PDX is not 1 and G_AGE is 0.
            if (actData.G_PDX == 2)
            {
                return "961";
            }
            // A procedure in AA40INT1 takes priority over the diagnosis test and the A13 to A15
            // procedure tests below.
            if (AnyProcedureIn(actData, referenceValues.PreMDC["AA40INT1"]))
            {
                return "A40";
            }
            // Needs X11DDX1 in M015PDX1 and one of three age cases: U_AGED strictly between 0 and
            // 366 with U_ADMW 0; or U_AGEY at least 1; or any non-zero U_ADMW. Example: U_AGED 0,
            // U_AGEY 0 and U_ADMW 0 fail all three, so a listed diagnosis still falls through to
            // the A13 test.
            if (referenceValues.MDC["M015PDX1"].Contains(actData.X11DDX1) &&
                ((0 < actData.U_AGED && actData.U_AGED < 366 && actData.U_ADMW == 0) || actData.U_AGEY >= 1 || actData.U_ADMW != 0))
            {
                return "963";
            }
            // Both conditions must hold. With HMV 335 the same procedure does not give A13 and
            // goes on to the A14 and A15 tests.
            if (AnyProcedureIn(actData, referenceValues.PreMDC["AA13INT1"]) && actData.HMV >= 336)
            {
                return "A13";
            }
            if (AnyProcedureIn(actData, referenceValues.PreMDC["AA14INT1"]))
            {
                return "A14";
            }
            if (AnyProcedureIn(actData, referenceValues.PreMDC["AA15INT1"]))
            {
                return "A15";
            }
            // No rule matched, so the answer is the same "960" as the first check.
            return "960";
        }

        // Surgical ADRGs (01-39) when an operating-room procedure is coded, 801 when none of them
        // fits; otherwise the other (40-59, by procedure) and medical (60-99, by diagnosis) ADRGs.
        private static string MdcADrg(PatientData actData, AllReferenceValues referenceValues)
        {
            // Position in this list picks the letter below. The two strings hold 24 entries in
            // step, so adding or removing an MDC here needs the same change in the letter string.
            string[] mdcs = { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21A", "21B", "22", "23" };
            int mdcIndex = Array.IndexOf(mdcs, actData.MDC);
            // An MDC outside the list, including null, gives -1 from Array.IndexOf and ends in
            // "960" without any table being read.
            if (mdcIndex < 0)
            {
                return "960";
            }
            // Takes the letter at the same index. S is absent, so "17" maps to R and "18" to T.
            // Examples: "08" is index 7 and gives "I"; "21A" is index 20 and gives "W"; "23" gives
            // "Z".
            string letter = "BCDEFGHIJKLMNOPQRTUVWXYZ".Substring(mdcIndex, 1);
            // A single procedure from the VALGI table commits the episode to the surgical branch.
            // Other and medical ADRGs are then never tried, even when no surgical ADRG fits.
            if (AnyProcedureIn(actData, referenceValues.ValgI["VALGI"]))
            {
                // Tries letter plus 01 up to 39 in ascending order, and the first fit wins, so the
                // lower number takes priority when procedures match several. ToString("00") pads
                // with a zero, so 7 gives "07" and the key stays three characters, such as "I07".
                for (int number = 1; number < 40; number++)
                {
                    if (SurgicalADrgFits(actData, referenceValues, letter + number.ToString("00")))
                    {
                        return letter + number.ToString("00");
                    }
                }
                // A surgical procedure was found but no numbered surgical ADRG fits.
                return "801";
            }
            // Without such a procedure, numbers 40 to 59 are tested against their "A" + adrg +
            // "INT1" procedure table and 60 to 99 against diagnoses. Example: MDC "04" gives
            // letter E, so E40 to E59 use procedures and E60 to E99 use diagnoses. A number with
            // no table gets an empty list from Lookup and never fits.
            for (int number = 40; number <= 99; number++)
            {
                string adrg = letter + number.ToString("00");
                if (number < 60 ? AnyProcedureIn(actData, Lookup(referenceValues.INT, "A" + adrg + "INT1")) : MedicalADrgFits(actData, referenceValues, adrg))
                {
                    return adrg;
                }
            }
            // Nothing in 40 to 99 fit.
            return "960";
        }

        /// <summary>
        /// Decides whether one surgical ADRG fits. I01 and N10 have their own rules. Every other
        /// ADRG needs a procedure slot in table "A" + adrg + "INT1"; for example "B01" reads
        /// "AB01INT1", and a missing table means no fit.
        /// </summary>
        private static bool SurgicalADrgFits(PatientData actData, AllReferenceValues referenceValues, string adrg)
        {
            if (adrg == "I01")
            {
                // I01 needs two slots from AI01INT2. One matching procedure, which would be enough
                // for the other ADRGs, does not fit here.
                return NumberOfGroupsContainingINT(actData, referenceValues) >= 2;
            }
            if (adrg == "N10")
            {
                // N10 is decided only by AllCodedGeneralInt, with no INT1 table lookup.
                return AllCodedGeneralInt(actData, referenceValues);
            }
            return AnyProcedureIn(actData, Lookup(referenceValues.INT, "A" + adrg + "INT1"));
        }

        /// <summary>
        /// Decides whether one ADRG from 60 to 99 fits. W61 uses the table count. Any other ADRG
        /// fits on its principal-diagnosis table first, then on its additional-diagnosis table.
        /// </summary>
        private static bool MedicalADrgFits(PatientData actData, AllReferenceValues referenceValues, string adrg)
        {
            if (adrg == "W61")
            {
                // W61 needs diagnoses from at least two different AW61DDX tables; one table with
                // many matches is not enough.
                return NumberOfGroupsContainingDDX(actData, referenceValues) >= 2;
            }
            // Only X11DDX1 is compared with the PDX table; for "E62" the key is "AE62PDX1".
            if (Lookup(referenceValues.PDX, "A" + adrg + "PDX1").Contains(actData.X11DDX1))
            {
                return true;
            }
            // A missing ADX table gives an empty list, so the test below is then false.
            var additional = Lookup(referenceValues.ADX, "A" + adrg + "ADX1");
            // Compares the Code of every entry in diags except the first. The additional diagnoses
            // therefore come from diags, not from X11DDX2 to X11DDX30. An empty or one-entry diags
            // gives false.
            return actData.diags.Skip(1).Any(d => additional.Contains(d.Code));
        }

        /// <summary>
        /// Returns the list stored under key, or a new empty list when the key is absent, so
        /// callers can call Contains without checking for the key. The empty list is created on
        /// each miss and not stored in table, so adding to it leaves table unchanged.
        /// </summary>
        private static List<string> Lookup(Dictionary<string, List<string>> table, string key)
        {
            List<string> codes;
            return table.TryGetValue(key, out codes) ? codes : new List<string>();
        }

        private static bool AnyProcedureIn(PatientData actData, List<string> codes)
        {
            // Gathers the thirty procedure slots in slot order.
            string[] procedures = { actData.X11SRG1, actData.X11SRG2, actData.X11SRG3, actData.X11SRG4, actData.X11SRG5, actData.X11SRG6, actData.X11SRG7, actData.X11SRG8, actData.X11SRG9, actData.X11SRG10,
                actData.X11SRG11, actData.X11SRG12, actData.X11SRG13, actData.X11SRG14, actData.X11SRG15, actData.X11SRG16, actData.X11SRG17, actData.X11SRG18, actData.X11SRG19, actData.X11SRG20,
                actData.X11SRG21, actData.X11SRG22, actData.X11SRG23, actData.X11SRG24, actData.X11SRG25, actData.X11SRG26, actData.X11SRG27, actData.X11SRG28, actData.X11SRG29, actData.X11SRG30 };
            // Null or empty slots are skipped, so an unused slot never matches, even if a table
            // holds an empty code. Returns true at the first slot found in codes and false when
            // none is.
            return procedures.Any(code => !string.IsNullOrEmpty(code) && codes.Contains(code));
        }
    }
}
