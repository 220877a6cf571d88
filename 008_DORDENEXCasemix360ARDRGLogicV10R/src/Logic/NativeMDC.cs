/*
 * Assigns a group code to a patient record from its first diagnosis field, X11DDX1, by testing
 * that code against named lists in referenceValues.MDC in a fixed order from "01" to "23". The
 * first list that contains the diagnosis decides the code, so a diagnosis present in two lists
 * gets the earlier one. Only the "12" test also looks at SEX and the thirty X11SRG fields. A
 * record with an empty diagnosis, or one found in no list, gets "00".
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System;
using System.Linq;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    /// <summary>
    /// Holds one static step and no fields, so calls made for different records share no state
    /// through this class.
    /// </summary>
    public class NativeMDC
    {
        /// <summary>
        /// Writes the result into patientData.MDC and returns the same object it was given, so
        /// callers can use either the return value or the argument. Every path assigns MDC, so any
        /// value already stored there is overwritten.
        /// </summary>
        public static PatientData ExecuteNativeMDC(PatientData patientData, AllReferenceValues referenceValues)
        {
            // Each test repeats the empty check before the lookup, so a null or empty X11DDX1
            // matches no branch and the chain ends in the "00" fallback. Example: a diagnosis
            // listed under both M001PDX1 and M003PDX1 yields "01", because this test runs first.
            if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M001PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "01";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M002PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "02";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M003PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "03";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M004PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "04";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M005PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "05";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M006PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "06";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M007PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "07";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M008PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "08";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M009PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "09";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M010PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "10";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M011PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "11";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M012PDX1"].Contains(patientData.X11DDX1)
                || (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M012PDX2"].Contains(patientData.X11DDX1) && patientData.SEX == "1")
                || (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M012PDX2"].Contains(patientData.X11DDX1) && patientData.SEX == "3"
                && (referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG1) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG2)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG3) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG4)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG5) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG6)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG7) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG8)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG9) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG10)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG11) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG12)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG13) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG14)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG15) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG16)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG17) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG18)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG19) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG20)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG21) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG22)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG23) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG24)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG25) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG26)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG27) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG28)
                || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG29) || referenceValues.MDC["M012INT1"].Contains(patientData.X11SRG30))))
            {
                // Reached through any of three alternatives. The diagnosis is in M012PDX1,
                // whatever the other fields hold. Or it is in M012PDX2 and SEX is "1". Or it is in
                // M012PDX2, SEX is "3" and at least one of X11SRG1 through X11SRG30 is in
                // M012INT1. Because && binds tighter than ||, the first alternative needs no
                // parentheses of its own. Example: a diagnosis found only in M012PDX2 with SEX "2"
                // fails all three alternatives and moves on to the "13" test.
                patientData.MDC = "12";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M013PDX1"].Contains(patientData.X11DDX1))
            {
                // A diagnosis that failed the "12" rule can still be assigned here or by a later
                // test if it appears in a later list.
                patientData.MDC = "13";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M014PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "14";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M015PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "15";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M016PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "16";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M017PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "17";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M018PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "18";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M019PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "19";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M020PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "20";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M21BPDX1"].Contains(patientData.X11DDX1))
            {
                // This branch stores the three-character value "21B" and reads key M21BPDX1. No
                // branch in the chain produces "21", so code that compares MDC values has to
                // expect this form.
                patientData.MDC = "21B";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M022PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "22";
            }
            else if (!String.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.MDC["M023PDX1"].Contains(patientData.X11DDX1))
            {
                patientData.MDC = "23";
            }
            else
            {
                // Fallback for an empty diagnosis, or for one found in none of the lists tested
                // above.
                patientData.MDC = "00";
            }
            // The caller receives the changed input object, not a new record.
            return patientData;
        }

    }
}
