using System;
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
	        // Returns how many of the eight diagnosis reference groups AW61DDX1 to AW61DDX8 hold
	        // at least one of the patient's thirty diagnosis codes, capped at two. The result is
	        // always 0, 1 or 2, so callers can tell none, one, and two-or-more apart, but never
	        // how many groups beyond two matched. Each group adds at most one however many of the
	        // patient's codes fall in it, while a single code listed in several groups adds one
	        // for each of those groups.
	        var groupsCounter = 0;

	        
            // The || chain short-circuits, so scanning a group stops at its first matching code,
            // and all thirty slots are tried only when none match. Every slot weighs the same, so
            // a code in slot 30 counts exactly like one in slot 1. The group key is repeated for
            // every slot, and a typo in one repeat changes only that slot's lookup, so keep all
            // thirty keys of a block identical.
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
			        // Group two is checked without a guard because the counter can be at most one
			        // here, so the cap cannot yet have been reached.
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
			        // From here on a group is checked only while fewer than two have matched.
			        // Since checking stops only at the cap, the value returned is the smaller of
			        // the true number of matching groups and two, whatever order the groups are
			        // listed in; reordering them changes how many lookups run, not the result.
			        // Example: codes falling in groups 1, 3 and 5 give 1 after group 1, still 1
			        // after group 2, 2 after group 3, and groups 4 to 8 are skipped, returning 2.
			        if (groupsCounter < 2)
            {        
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
			        // Each later group repeats the same guard. A group added to this list needs
			        // its own guard block, or it could lift the count to three.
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
			        // Zero here means no diagnosis code appeared in any of the eight groups; any
			        // match at all gives at least one.
			        return groupsCounter;
        }


    /// <summary>
    /// Returns how many of the patient's thirty procedure slots X11SRG1 to X11SRG30 hold a code
    /// found in the single reference set AI01INT2, capped at two. Unlike the diagnosis count above,
    /// this counts slots, not groups, so the same code entered in two slots counts twice, and two
    /// different codes from the set also count as two. The result is always 0, 1 or 2.
    /// </summary>
    public static int NumberOfGroupsContainingINT(PatientData actData, AllReferenceValues referenceValues)
    {
	        var groupsCounter = 0;
	        // Slots one and two are always checked; the counter can reach two only once both have
	        // been tested, so neither needs a guard.
	        if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG1))
		    {
            groupsCounter++;
            }
			        if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG2))
		    {
            groupsCounter++;
            }
			        // Each remaining slot is checked only while fewer than two matches have been
			        // found, which makes the result the smaller of the number of matching slots
			        // and two. Example: matches in slots 2, 7 and 9 give 1 after slot 2, 2 after
			        // slot 7, and slots 8 to 30 are skipped, returning 2. Slot order therefore
			        // affects only how many lookups run, never the value returned.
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
			        // The guard is repeated for every slot up to thirty; a slot added after these
			        // must carry the same guard to keep the cap at two.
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
				          if (referenceValues.INT["AI01INT2"].Contains(actData.X11SRG30))
			    {
                groupsCounter++;
                }
    }
            // Zero here means none of the thirty procedure slots held a code from the set.
            return groupsCounter;
        }

    }
}
