/*
 * Assigns a grouping category code to a patient record by writing actData.MDC from the first rule
 * in a fixed priority chain that matches. ExecutePreMDC first checks three G_ flags. It then tests
 * the thirty procedure slots X11SRG1..X11SRG30 against named lists in referenceValues.PreMDC, then
 * age and admission-weight ranges, then the thirty diagnosis slots X11DDX1..X11DDX30. The "21A"
 * rule calls NumberOfGroupsContainingCode, which counts how many of eight diagnosis lists the
 * record hits. Three rules also read the MDC value the record carries on entry, so any earlier
 * step that sets it must run before this one.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    /// <summary>
    /// Has no fields. Both methods are static, work only on their two arguments, and write nothing
    /// but actData.MDC.
    /// </summary>
    public class PreMDC
    {
        /// <summary>
        /// Evaluates the branches from top to bottom and stops at the first whose condition holds,
        /// so the branch order is the rule priority. For example, a record matching both the
        /// P005INT1 list and the P004INT1 list gets "05", because that test comes first. A
        /// procedure test passes when any one of the thirty slots is in the list; || stops at the
        /// first hit, so slot order changes only how many lookups run, not the result. If no branch
        /// matches, or the last branch's inner test fails, MDC keeps the value it had on entry.
        /// </summary>
        public static PatientData ExecutePreMDC(PatientData actData, AllReferenceValues referenceValues)
        {
            // The three G_ flag checks come before every code list, so any of them forces "00"
            // whatever procedures or diagnoses the record holds. G_PDX is tested for 1 here and
            // for 2 below; any other G_PDX value falls through.
            if (actData.G_PDX == 1)
            {
                // Writing "00" here ends the chain: no later list lookup runs, so a record flagged
                // this way never reads the reference lists.
                actData.MDC = "00";
            }
            else if (actData.G_AGE != 0)
            {
                // Any nonzero G_AGE, positive or negative, lands here. Only a zero G_AGE lets the
                // record go on to the code-based rules.
                actData.MDC = "00";
            }
            else if (actData.G_PDX == 2)
            {
                // Reached only when G_PDX is not 1 and G_AGE is zero. It writes the same "00" as
                // the two flag checks above, so reordering these three checks does not change the
                // result.
                actData.MDC = "00";
            }
            // Neurological or surgical procedures for MDC05 
            else if (referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG1) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG2) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG3) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG4) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG5) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG6) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG7) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG8) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG9) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG10) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG11) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG12) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG13) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG14) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG15) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG16) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG17) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG18) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG19) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG20) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG21) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG22) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG23) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG24) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG25) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG26) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG27) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG28) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG29) ||
                referenceValues.PreMDC["P005INT1"].Contains(actData.X11SRG30))
            {
                // This is the first procedure list in the chain. It is checked before the
                // P007INT1, P005INT2 and P004INT1 lists, so a record with procedures in this list
                // and in any of those gets "05" from this branch.
                actData.MDC = "05";
            }
            // Physiotherapy procedures for MDC07
            else if (referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG1) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG2) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG3) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG4) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG5) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG6) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG7) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG8) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG9) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG10) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG11) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG12) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG13) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG14) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG15) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG16) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG17) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG18) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG19) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG20) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG21) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG22) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG23) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG24) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG25) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG26) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG27) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG28) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG29) ||
               referenceValues.PreMDC["P007INT1"].Contains(actData.X11SRG30))
            {
                // Reached only when no slot matched P005INT1. A record whose slots hit both
                // P007INT1 and P005INT2 gets "07", because this test comes first. If only P005INT2
                // matches, the next branch writes "05".
                actData.MDC = "07";
            }
            // Tracheostomy with MV >96 hrs or PDX in MDC04 -  MDC assigned to MDC05.
            else if (referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG1) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG2) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG3) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG4) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG5) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG6) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG7) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG8) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG9) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG10) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG11) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG12) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG13) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG14) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG15) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG16) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG17) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG18) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG19) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG20) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG21) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG22) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG23) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG24) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG25) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG26) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG27) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG28) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG29) ||
           referenceValues.PreMDC["P005INT2"].Contains(actData.X11SRG30))
            {
                // This is a second route to "05", using a separate list checked after the P007INT1
                // test. P007INT1 therefore outranks this list, and P005INT1 outranks both. This
                // branch reads only the procedure slots against P005INT2; it reads no
                // ventilation-hours field and no diagnosis.
                actData.MDC = "05";
            }
            // Cardiac surgical procedures MDC04   
            else if (referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG1) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG2) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG3) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG4) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG5) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG6) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG7) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG8) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG9) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG10) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG11) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG12) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG13) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG14) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG15) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG16) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG17) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG18) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG19) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG20) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG21) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG22) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG23) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG24) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG25) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG26) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG27) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG28) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG29) ||
           referenceValues.PreMDC["P004INT1"].Contains(actData.X11SRG30))
            {
                // Reached only when none of P005INT1, P007INT1 or P005INT2 matched. For example,
                // X11SRG1 in P004INT1 together with X11SRG2 in P011INT1 gives "04", because the
                // P011INT1 test comes two branches later.
                actData.MDC = "04";
            }
            else if (referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG1) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG2) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG3) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG4) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG5) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG6) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG7) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG8) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG9) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG10) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG11) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG12) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG13) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG14) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG15) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG16) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG17) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG18) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG19) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG20) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG21) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG22) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG23) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG24) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG25) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG26) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG27) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG28) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG29) ||
           referenceValues.PreMDC["P017INT1"].Contains(actData.X11SRG30))
            {
                // P017INT1 is one of two lists that lead to "17". The other, P017INT2, is checked
                // two branches later, after P011INT1. So a record matching P017INT1 and P011INT1
                // gets "17", while one matching P011INT1 and P017INT2 gets "11".
                actData.MDC = "17";
            }
            // Other surgical procedures for MDC11. 
            else if (referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG1) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG2) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG3) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG4) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG5) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG6) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG7) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG8) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG9) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG10) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG11) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG12) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG13) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG14) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG15) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG16) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG17) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG18) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG19) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG20) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG21) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG22) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG23) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG24) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG25) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG26) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG27) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG28) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG29) ||
           referenceValues.PreMDC["P011INT1"].Contains(actData.X11SRG30))
            {
                // Checked after P017INT1 and before P017INT2. A match here skips the P017INT2 test
                // and every rule below it, including the age, weight and diagnosis rules.
                actData.MDC = "11";
            }
            // Infectious disease procedures for MDC17. 
            else if (referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG1) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG2) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG3) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG4) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG5) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG6) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG7) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG8) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG9) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG10) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG11) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG12) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG13) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG14) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG15) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG16) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG17) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG18) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG19) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG20) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG21) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG22) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG23) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG24) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG25) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG26) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG27) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG28) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG29) ||
           referenceValues.PreMDC["P017INT2"].Contains(actData.X11SRG30))
            {
                // This is the last list that maps to "17". Past this point the chain writes only
                // "00", "15", "21A" or "01", or leaves MDC as it came in.
                actData.MDC = "17";
            }
            else if (referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG1) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG2) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG3) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG4) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG5) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG6) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG7) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG8) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG9) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG10) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG11) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG12) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG13) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG14) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG15) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG16) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG17) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG18) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG19) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG20) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG21) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG22) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG23) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG24) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG25) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG26) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG27) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG28) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG29) ||
          referenceValues.PreMDC["AA40INT1"].Contains(actData.X11SRG30))
            {
                // A match in AA40INT1 sends the record to "00" with no age, weight or incoming-MDC
                // condition. The AA13INT1, AA14INT1 and AA15INT1 rules further down also require
                // MDC not to be "22". Because this test comes before the age rules, a record with
                // U_AGED 10 and an AA40INT1 slot gets "00", not "15".
                actData.MDC = "00";
            }
            else if (0 < actData.U_AGED && actData.U_AGED < 28)
            {
                // Any U_AGED from 1 to 27 gives "15" here with no code check at all. A zero or
                // negative U_AGED fails the 0 < test and falls through. This test sits after every
                // procedure list, so a record with U_AGED 10 and a P004INT1 slot still ends with
                // "04".
                actData.MDC = "15";
            }
            // Children below one year of age with disease of the central nervous system in MDC 15 for MDC 1, 5, 9, 10, 20, 23,  and MDC25 with or without intensive care precedence-coded in MDC 15.
            else if (0 < actData.U_AGED && actData.U_AGED < 366 && (referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX1) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX2) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX3) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX4) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX5) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX6) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX7) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX8) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX9) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX10) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX11) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX12) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX13) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX14) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX15) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX16) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX17) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX18) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX19) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX20) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX21) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX22) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX23) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX24) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX25) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX26) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX27) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX28) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX29) ||
           referenceValues.PreMDC["P015DDX1"].Contains(actData.X11DDX30)))
            {
                // U_AGED 1..27 was already taken by the branch above, so in practice this rule
                // covers U_AGED 28 to 365. It tests all thirty diagnosis slots, including X11DDX1,
                // against P015DDX1. For example, U_AGED 200 with X11DDX5 in P015DDX1 gives "15",
                // while the same record with U_AGED 400 falls through to the next test.
                actData.MDC = "15";
            }
            else if (0 < actData.U_AGED && actData.U_AGED < 366 && 0 < actData.U_ADMW && actData.U_ADMW < 2500)
            {
                // Uses the same U_AGED window as the rule above but keys on U_ADMW instead of
                // diagnoses: values from 1 to 2499 give "15". A U_ADMW of 0, or of 2500 and above,
                // fails, and those records go on to the M015PDX1 tests. For example, U_AGED 60 and
                // U_ADMW 1800 with no P015DDX1 diagnosis gives "15".
                actData.MDC = "15";
            }
            else if (referenceValues.MDC["M015PDX1"].Contains(actData.X11DDX1) && 0 < actData.U_AGED && actData.U_AGED < 366 && actData.U_ADMW == 0)
            {
                // Reads a different table, referenceValues.MDC, and only the first diagnosis slot
                // X11DDX1. U_AGED in 1..365 with U_ADMW exactly 0 leads to "00". The U_ADMW
                // 1..2499 case never gets here, because the branch above already took it.
                actData.MDC = "00";
            }
            else if (referenceValues.MDC["M015PDX1"].Contains(actData.X11DDX1) && (actData.U_AGEY >= 1 || actData.U_ADMW != 0))
            {
                // This second M015PDX1 rule on X11DDX1 passes when U_AGEY is at least 1 or U_ADMW
                // is nonzero. For example, U_AGED 100 and U_ADMW 3000 with X11DDX1 in M015PDX1
                // fails the U_ADMW < 2500 rule and the U_ADMW == 0 rule, then passes here because
                // U_ADMW is nonzero, giving "00". A record with X11DDX1 in M015PDX1 but U_AGEY 0,
                // U_ADMW 0 and U_AGED outside 1..365 matches neither rule and falls through.
                actData.MDC = "00";
            }
            else if (referenceValues.PreMDC["P21APDX1"].Contains(actData.X11DDX1) && NumberOfGroupsContainingCode(actData,referenceValues) >= 2)
            {
                // Needs X11DDX1 in P21APDX1 and at least two of the eight P21ADDX lists hit by
                // some diagnosis slot. Because && short-circuits, NumberOfGroupsContainingCode
                // runs only when the first part is true. "21A" is the only three-character value
                // this method writes.
                actData.MDC = "21A";
            }
            else if ((referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG1) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG2) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG3) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG4) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG5) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG6) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG7) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG8) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG9) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG10) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG11) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG12) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG13) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG14) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG15) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG16) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG17) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG18) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG19) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG20) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG21) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG22) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG23) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG24) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG25) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG26) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG27) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG28) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG29) ||
           referenceValues.PreMDC["AA13INT1"].Contains(actData.X11SRG30)) &&
           actData.HMV >= 336 && actData.MDC != "22")
            {
                // All three conditions must hold: a slot in AA13INT1, an HMV of 336 or more, and
                // an MDC other than "22". The MDC test sees the value set before this method ran,
                // since every branch that writes MDC ends the chain. For example, an AA13INT1 slot
                // with HMV 400 and MDC "22" on entry is not taken here and goes on to the AA14INT1
                // test.
                actData.MDC = "00";
            }
            // Adults with ECMO MDC 00, if MDC is not 22
            else if ((referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG1) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG2) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG3) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG4) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG5) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG6) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG7) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG8) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG9) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG10) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG11) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG12) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG13) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG14) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG15) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG16) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG17) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG18) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG19) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG20) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG21) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG22) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG23) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG24) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG25) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG26) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG27) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG28) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG29) ||
              referenceValues.PreMDC["AA14INT1"].Contains(actData.X11SRG30)) &&
              actData.MDC != "22")
            {
                // Works like the AA13INT1 rule but has no HMV threshold: any AA14INT1 slot gives
                // "00" unless MDC came in as "22". An AA13INT1 record that failed only because its
                // HMV was below 336 lands here only if it also has an AA14INT1 slot.
                actData.MDC = "00";
            }
            // Adults injuries  MDC 00, if MDC is not 22
            else if ((referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG1) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG2) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG3) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG4) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG5) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG6) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG7) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG8) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG9) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG10) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG11) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG12) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG13) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG14) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG15) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG16) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG17) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG18) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG19) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG20) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG21) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG22) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG23) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG24) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG25) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG26) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG27) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG28) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG29) ||
              referenceValues.PreMDC["AA15INT1"].Contains(actData.X11SRG30)) &&
              actData.MDC != "22")
            {
                // Has the same shape as the AA14INT1 rule but uses the AA15INT1 list. When the
                // incoming MDC is "22", all three AA1x rules are skipped, and the record goes on
                // to the final diagnosis test, which may still overwrite MDC with "01".
                actData.MDC = "00";
            }
            // Post burn surgery for MDC01.
            else if (referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX1) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX2) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX3) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX4) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX5) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX6) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX7) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX8) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX9) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX10) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX11) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX12) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX13) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX14) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX15) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX16) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX17) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX18) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX19) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX20) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX21) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX22) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX23) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX24) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX25) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX26) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX27) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX28) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX29) ||
               referenceValues.PreMDC["P001DDX1"].Contains(actData.X11DDX30) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX2) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX3) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX4) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX5) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX6) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX7) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX8) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX9) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX10) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX11) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX12) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX13) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX14) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX15) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX16) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX17) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX18) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX19) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX20) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX21) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX22) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX23) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX24) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX25) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX26) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX27) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX28) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX29) ||
               referenceValues.PreMDC["P001ADX1"].Contains(actData.X11DDX30))
            {
                // The outer test passes when any of the thirty diagnosis slots is in P001DDX1, or
                // any of X11DDX2..X11DDX30 is in P001ADX1; X11DDX1 is not tested against P001ADX1.
                // The inner test writes "01" only when no procedure slot is in ValgI["VALGI"]. If
                // some slot is, the if has no else, so MDC keeps its incoming value, and as this
                // is the last branch no other rule runs. For example, X11DDX3 in P001ADX1 with no
                // VALGI procedure gives "01"; add X11SRG2 in VALGI and MDC is unchanged.
                if (!referenceValues.ValgI["VALGI"].Contains(actData.X11SRG1) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG2) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG3) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG4) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG5) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG6) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG7) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG8) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG9) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG10) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG11) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG12) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG13) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG14) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG15) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG16) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG17) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG18) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG19) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG20) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG21) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG22) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG23) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG24) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG25) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG26) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG27) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG28) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG29) &&
                !referenceValues.ValgI["VALGI"].Contains(actData.X11SRG30))
                    actData.MDC = "01";
            }
            // Returns actData with MDC written by at most one branch. The method gives no separate
            // signal of whether a rule fired; when none did, MDC is exactly what it was on entry.
            return actData;
        }
        /// <summary>
        /// Counts how many of the eight lists P21ADDX1..P21ADDX8 contain at least one of the thirty
        /// diagnosis slots, and stops testing once two are found, so the result is 0, 1 or 2. A
        /// list counts once however many slots it matches. For example, take X11DDX4 in list 1,
        /// X11DDX9 in list 4 and X11DDX12 in list 6. The count is 1 after list 1 and still 1 after
        /// lists 2 and 3. It becomes 2 after list 4, lists 5 to 8 are never tested, and the method
        /// returns 2.
        /// </summary>
        public static int NumberOfGroupsContainingCode(PatientData actData, AllReferenceValues referenceValues)
        {
           // counter holds the number of lists hit so far; each list adds at most 1, and || inside
           // each test stops at the first matching slot.
           int counter= 0;
            // List 1 is tested with no guard, so it always runs, even when every diagnosis slot is
            // outside all eight lists.
            if (referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX1) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX2) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX3) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX4) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX5) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX6) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX7) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX8) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX9) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX10) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX11) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX12) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX13) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX14) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX15) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX16) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX17) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX18) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX19) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX20) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX21) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX22) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX23) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX24) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX25) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX26) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX27) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX28) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX29) ||
           referenceValues.PreMDC["P21ADDX1"].Contains(actData.X11DDX30))
                counter++;
            // List 2 also has no guard and is tested even when list 1 already matched. If both
            // hit, counter reaches 2 here, and every later guard skips its list.
            if (referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX1) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX2) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX3) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX4) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX5) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX6) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX7) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX8) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX9) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX10) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX11) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX12) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX13) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX14) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX15) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX16) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX17) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX18) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX19) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX20) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX21) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX22) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX23) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX24) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX25) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX26) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX27) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX28) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX29) ||
           referenceValues.PreMDC["P21ADDX2"].Contains(actData.X11DDX30))
                counter++;
            // From list 3 on, each list is tested only while counter is below 2. The body of the
            // guard is the single nested if, so counter++ belongs to the inner test.
            if(counter<2)
            if (referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX1) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX2) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX3) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX4) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX5) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX6) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX7) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX8) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX9) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX10) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX11) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX12) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX13) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX14) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX15) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX16) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX17) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX18) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX19) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX20) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX21) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX22) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX23) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX24) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX25) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX26) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX27) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX28) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX29) ||
           referenceValues.PreMDC["P21ADDX3"].Contains(actData.X11DDX30))
                    counter++;
                    // The deeper indentation does not nest this under the list 3 test. Without
                    // braces, the statement above ends at counter++, so this guard runs whether or
                    // not list 3 matched, exactly like the guards for lists 5 to 8.
                    if (counter < 2)
                        if (referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX1) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX2) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX3) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX4) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX5) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX6) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX7) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX8) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX9) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX10) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX11) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX12) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX13) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX14) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX15) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX16) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX17) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX18) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX19) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX20) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX21) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX22) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX23) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX24) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX25) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX26) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX27) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX28) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX29) ||
                       referenceValues.PreMDC["P21ADDX4"].Contains(actData.X11DDX30))
                            counter++;
            // List 5 is reached only when lists 1 to 4 together gave fewer than two hits. For
            // example, a hit in list 2 alone leaves counter at 1, so list 5 is tested; a hit here
            // makes it 2, and lists 6 to 8 are skipped.
            if (counter < 2)
                if (referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX1) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX2) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX3) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX4) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX5) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX6) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX7) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX8) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX9) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX10) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX11) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX12) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX13) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX14) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX15) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX16) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX17) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX18) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX19) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX20) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX21) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX22) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX23) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX24) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX25) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX26) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX27) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX28) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX29) ||
               referenceValues.PreMDC["P21ADDX5"].Contains(actData.X11DDX30))
                    counter++;
            // List 6 has the same guard. Skipping lists once counter is 2 does not change how the
            // caller in this class decides, since it only tests for at least two.
            if (counter < 2)
                if (referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX1) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX2) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX3) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX4) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX5) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX6) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX7) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX8) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX9) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX10) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX11) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX12) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX13) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX14) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX15) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX16) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX17) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX18) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX19) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX20) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX21) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX22) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX23) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX24) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX25) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX26) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX27) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX28) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX29) ||
               referenceValues.PreMDC["P21ADDX6"].Contains(actData.X11DDX30))
                    counter++;
            // List 7 has the same guard. When lists 1 to 6 had no hits, counter is at most 1 after
            // this test, so list 8 is still tested.
            if (counter < 2)
                if (referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX1) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX2) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX3) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX4) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX5) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX6) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX7) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX8) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX9) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX10) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX11) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX12) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX13) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX14) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX15) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX16) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX17) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX18) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX19) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX20) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX21) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX22) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX23) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX24) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX25) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX26) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX27) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX28) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX29) ||
               referenceValues.PreMDC["P21ADDX7"].Contains(actData.X11DDX30))
                    counter++;
            // This is the last list. Reaching the return with counter at 1 means exactly one of
            // the eight lists was hit, which makes the "21A" rule in ExecutePreMDC fail.
            if (counter < 2)
                if (referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX1) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX2) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX3) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX4) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX5) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX6) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX7) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX8) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX9) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX10) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX11) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX12) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX13) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX14) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX15) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX16) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX17) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX18) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX19) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX20) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX21) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX22) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX23) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX24) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX25) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX26) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX27) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX28) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX29) ||
               referenceValues.PreMDC["P21ADDX8"].Contains(actData.X11DDX30))
                    counter++;
                    // Returns 0, 1 or 2. A record whose diagnoses hit three or more lists still
                    // returns 2, so the value is a capped count, not a full one.
                    return counter;
        }
    }
}
