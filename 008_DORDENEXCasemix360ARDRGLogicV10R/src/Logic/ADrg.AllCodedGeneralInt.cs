/*
 * Decides, for one patient record, whether its code slots X11SRG1 to X11SRG30 pass a two-table
 * check. Each non-empty code found in ValgI["VALGI"] is counted and must also be in
 * INT["AN10INT1"]. The slots are tested in order, and the first counted code missing from
 * "AN10INT1" returns false at once, so later slots are never read. Empty or null slots and codes
 * outside "VALGI" are skipped without effect. If no slot fails, the result is true only when at
 * least one code was counted. A record with no "VALGI" code at all therefore gives false.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System;
namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    /// <summary>
    /// Logic for ADRG calculation
    /// </summary>
    public partial class ADrg
    {
        /// <summary>
        /// Default constructor for ADRG calculation
        /// </summary>
        public ADrg()
        {
        }

        /// <summary>
        /// AllCodedGeneralInt function
        /// </summary>
        /// <param name="actData"></param>
        /// <param name="referenceValues"></param>
        /// <returns></returns>
        public static bool AllCodedGeneralInt(PatientData actData, AllReferenceValues referenceValues)
        {
            // Counts only codes found in "VALGI", not filled slots. It decides the result at the
            // end only if no slot has already returned false.
            int validSrgCount = 0;

            // Prüfung für X11SRG1
            if (!string.IsNullOrEmpty(actData.X11SRG1) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG1))
            {
                // The count rises before the "AN10INT1" test, but it matters only on the path that
                // reaches the end, so a code counted here and then rejected still leads to false.
                validSrgCount++;
                // Example: codes A and B are both in "VALGI", A is in "AN10INT1" and B is not. A
                // passes here, B fails at its own block, and the method returns false whatever the
                // other slots hold.
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG1))
                {
                    // One counted code outside "AN10INT1" is enough to reject the whole record, so
                    // slot order cannot change the result, only how many slots are read.
                    return false;
                }
            }

            // Wiederhole für X11SRG2 bis X11SRG30
            // Prüfung für X11SRG2
            if (!string.IsNullOrEmpty(actData.X11SRG2) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG2))
            {
                // Same rule as slot 1. A filled code that is not in "VALGI" neither raises the
                // count nor can cause false, even if it is also absent from "AN10INT1".
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG2))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG3
            if (!string.IsNullOrEmpty(actData.X11SRG3) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG3))
            {
                // Slots are independent: an empty slot 2 does not stop slot 3 from being checked,
                // so gaps between filled slots are allowed.
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG3))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG4
            if (!string.IsNullOrEmpty(actData.X11SRG4) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG4))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG4))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG5
            if (!string.IsNullOrEmpty(actData.X11SRG5) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG5))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG5))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG6
            if (!string.IsNullOrEmpty(actData.X11SRG6) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG6))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG6))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG7
            if (!string.IsNullOrEmpty(actData.X11SRG7) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG7))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG7))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG8
            if (!string.IsNullOrEmpty(actData.X11SRG8) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG8))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG8))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG9
            if (!string.IsNullOrEmpty(actData.X11SRG9) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG9))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG9))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG10
            if (!string.IsNullOrEmpty(actData.X11SRG10) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG10))
            {
                // Up to nine earlier codes may already be counted. The count only ever rises, so
                // once it is above zero, a true result needs only that no later counted code
                // fails.
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG10))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG11
            if (!string.IsNullOrEmpty(actData.X11SRG11) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG11))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG11))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG12
            if (!string.IsNullOrEmpty(actData.X11SRG12) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG12))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG12))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG13
            if (!string.IsNullOrEmpty(actData.X11SRG13) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG13))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG13))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG14
            if (!string.IsNullOrEmpty(actData.X11SRG14) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG14))
            {
                // A code repeated in several slots is counted and checked each time; the repeat
                // raises the count but changes nothing else.
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG14))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG15
            if (!string.IsNullOrEmpty(actData.X11SRG15) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG15))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG15))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG16
            if (!string.IsNullOrEmpty(actData.X11SRG16) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG16))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG16))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG17
            if (!string.IsNullOrEmpty(actData.X11SRG17) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG17))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG17))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG18
            if (!string.IsNullOrEmpty(actData.X11SRG18) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG18))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG18))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG19
            if (!string.IsNullOrEmpty(actData.X11SRG19) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG19))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG19))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG20
            if (!string.IsNullOrEmpty(actData.X11SRG20) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG20))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG20))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG21
            if (!string.IsNullOrEmpty(actData.X11SRG21) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG21))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG21))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG22
            if (!string.IsNullOrEmpty(actData.X11SRG22) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG22))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG22))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG23
            if (!string.IsNullOrEmpty(actData.X11SRG23) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG23))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG23))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG24
            if (!string.IsNullOrEmpty(actData.X11SRG24) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG24))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG24))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG25
            if (!string.IsNullOrEmpty(actData.X11SRG25) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG25))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG25))
                {
                    return false;
                }
            }


            // Prüfung für X11SRG26
            if (!string.IsNullOrEmpty(actData.X11SRG26) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG26))
            {
                // The same test continues for the remaining slots; every counted code across all
                // thirty must pass, and no slot is treated differently.
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG26))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG27
            if (!string.IsNullOrEmpty(actData.X11SRG27) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG27))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG27))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG28
            if (!string.IsNullOrEmpty(actData.X11SRG28) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG28))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG28))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG29
            if (!string.IsNullOrEmpty(actData.X11SRG29) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG29))
            {
                validSrgCount++;
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG29))
                {
                    return false;
                }
            }

            // Prüfung für X11SRG30
            if (!string.IsNullOrEmpty(actData.X11SRG30) && referenceValues.ValgI["VALGI"].Contains(actData.X11SRG30))
            {
                validSrgCount++;
                // Last slot: if this counted code is missing from "AN10INT1", the method returns
                // false here even when slots 1 to 29 all passed.
                if (!referenceValues.INT["AN10INT1"].Contains(actData.X11SRG30))
                {
                    return false;
                }
            }

            // Endgültige Prüfung
            if (validSrgCount > 0)
            {
                // Reached only when every counted code passed. Example: slot 1 holds a "VALGI"
                // code that is also in "AN10INT1" and all other slots are empty, so the count is 1
                // and the result is true.
                return true;
            }
            // No slot held a "VALGI" code (all empty, or all outside that table), so nothing was
            // accepted and the record is rejected.
            return false;
        }
    }
}
