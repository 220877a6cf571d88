/*
 * Turns the ADRG code already stored on a PatientData record into a final DRG code by appending
 * one letter, then writes the result to frm.DRG and returns the same object. A single static
 * method runs one if/else-if chain on the exact ADRG string. Within the matching branch the letter
 * comes from ECCS_RND thresholds, and for a few groups from U_LOS together with SEP_MODE or from
 * U_AGEY. Groups with no split always get the letter Z. Apart from DRG, the method only reads
 * fields. When no branch matches, DRG keeps whatever the caller left in it, so ADRG must be set
 * before this runs.
 */
using System;
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using DORDENEX.Casemix360.IGrouperLogic;



namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    /// <summary>
    /// Has no fields, so calls share no state between them. Everything the rules need comes from
    /// the PatientData passed in, and the only output is the DRG field written back onto that same
    /// object.
    /// </summary>
    public class Drg
    {
        /// <summary>
        /// Mutates frm in place and returns that same reference, so a caller can use either one
        /// afterwards. The ADRG branches are tested in order, and string == stops at the first
        /// exact match. At most one branch assigns DRG; the B70, B78 and F62 branches may return
        /// from inside and skip the final return. A null or unknown ADRG equals none of the
        /// literals, so DRG comes back unchanged, with no exception and no default.
        /// </summary>
        public static PatientData ExecuteDrg(PatientData frm, AllReferenceValues referenceValues)
        {

            // String == in C# is an ordinal, case-sensitive comparison, so the ADRG must match the
            // literal exactly. A value such as " 801", "801 " or lower-case "a13" falls through
            // every branch and leaves DRG untouched.
            if (((frm.ADRG == "801")))
            {
                // Thresholds are inclusive at the lower end of each band: a score of exactly 3.5
                // gives 801A, 2.0 gives 801B and 1.5 gives 801C. The middle test repeats the upper
                // cut, so a threshold change must be made in both places.
                if (((frm.ECCS_RND >= 3.5m)))
                {
                    frm.DRG = "801A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {
                    frm.DRG = "801B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {
                    // The three tests together cover every decimal value: at least 3.5, 2.0 up to
                    // 3.5, and below 2.0. So an 801 record always leaves this block with a DRG.
                    // Zero and negative scores land here in 801C.
                    frm.DRG = "801C";

                }


            }

            else if (((frm.ADRG == "960")))
            {

                // ADRG 960 has no split. The branch appends Z without looking at ECCS_RND, length
                // of stay or age, so every 960 record ends up as 960Z.
                frm.DRG = "960Z";



            }
            else if (((frm.ADRG == "961")))
            {

                // Another group with no split: whatever the other fields hold, 961 always becomes
                // 961Z.
                frm.DRG = "961Z";


            }
            else if (((frm.ADRG == "963")))
            {

                // The 963 group is not graded, so the suffix is fixed at Z.
                frm.DRG = "963Z";


            }
            else if (((frm.ADRG == "A13")))
            {
                // A two-way split at 4.0. The else branch below tests the exact complement (<
                // 4.0), so one of the two always runs. For example, 4.0 gives A13A and 3.99 gives
                // A13B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "A13A";


                }
                else if (((frm.ECCS_RND < 4.0m)))
                {
                    frm.DRG = "A13B";


                }


            }
            else if (((frm.ADRG == "A14")))
            {
                // A three-way split with cuts at 4.0 and 2.0, each inclusive at its lower end. For
                // example, 4.5 gives A14A, 2.0 gives A14B and 1.9 gives A14C. Changing a cut means
                // editing both the test that opens the band and the test that closes it.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "A14A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "A14B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "A14C";

                }


            }
            else if (((frm.ADRG == "A15")))
            {
                // Same cut points as the 801 block, 3.5 and 2.0. For example, 3.5 gives A15A, 3.49
                // gives A15B and 0 gives A15C. The comparisons are exact decimal comparisons, so
                // no floating-point rounding can push a value across a cut.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "A15A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "A15B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "A15C";

                }


            }
            else if (((frm.ADRG == "A40")))
            {

                // The A40 group ignores every grading field and is always A40Z.
                frm.DRG = "A40Z";



            }
            else if (((frm.ADRG == "B01")))
            {

                // The B01 group has no split, so B01Z is assigned directly.
                frm.DRG = "B01Z";



            }
            else if (((frm.ADRG == "B02")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.75 falls in the middle band and gives
                // B02B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "B02A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "B02B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "B02C";

                }


            }
            else if (((frm.ADRG == "B03")))
            {
                // The cuts are 4.0 and 2.0. For example, 3.9 gives B03B and 4.0 gives B03A.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "B03A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "B03B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "B03C";

                }


            }
            else if (((frm.ADRG == "B04")))
            {
                // Uses the higher pair of cuts, 4.5 and 3.0. For example, 4.4 gives B04B, 3.0
                // still gives B04B, and 2.9 drops to B04C.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "B04A";

                }
                else if ((((frm.ECCS_RND >= 3.0m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "B04B";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "B04C";

                }


            }
            else if (((frm.ADRG == "B05")))
            {

                // The B05 group has no split and always gets Z.
                frm.DRG = "B05Z";



            }
            else if (((frm.ADRG == "B06")))
            {
                // The cuts are 4.0 and 2.5. For example, 2.5 gives B06B and 2.4 gives B06C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "B06A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "B06B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B06C";

                }


            }
            else if (((frm.ADRG == "B07")))
            {
                // A single cut at 3.0. For example, 3.0 gives B07A and 2.99 gives B07B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "B07A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "B07B";

                }


            }
            else if (((frm.ADRG == "B40")))
            {

                // The B40 group is not graded and is always B40Z.
                frm.DRG = "B40Z";



            }
            else if (((frm.ADRG == "B41")))
            {
                // A single cut at 2.0. For example, 2.0 gives B41A and 1.5 gives B41B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "B41A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "B41B";

                }


            }
            else if (((frm.ADRG == "B42")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.6 gives B42A, 2.1 gives B42B and 1.0
                // gives B42C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "B42A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "B42B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "B42C";

                }


            }
            else if (((frm.ADRG == "B62")))
            {

                // The B62 group has no split and always gets Z.
                frm.DRG = "B62Z";



            }
            else if (((frm.ADRG == "B63")))
            {
                // A single cut at 2.5. For example, 2.5 gives B63A and 2.49 gives B63B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B63B";

                }


            }
            else if (((frm.ADRG == "B64")))
            {
                // A single cut at 2.5 that includes its lower end. For example, 3.0 gives B64A and
                // 2.0 gives B64B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B64A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B64B";

                }


            }
            else if (((frm.ADRG == "B65")))
            {

                // The B65 group is assigned Z whatever the other fields hold.
                frm.DRG = "B65Z";



            }
            else if (((frm.ADRG == "B66")))
            {
                // A single cut at 2.5. For example, 2.6 gives B66A and 0 gives B66B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B66A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B66B";

                }


            }
            else if (((frm.ADRG == "B67")))
            {
                // The widest top band in this file starts at 5.0; the lower cut is 2.5. For
                // example, 4.9 gives B67B, 5.0 gives B67A and 2.4 gives B67C.
                if ((((frm.ECCS_RND >= 5.0m))))
                {

                    frm.DRG = "B67A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 5.0m))))
                {

                    frm.DRG = "B67B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B67C";

                }


            }
            else if ((frm.ADRG == "B68"))
            {
                // A single cut at 4.0. For example, 4.0 gives B68A and 3.5 gives B68B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "B68A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "B68B";

                }


            }
            else if (((frm.ADRG == "B69")))
            {
                // A single cut at 3.5. For example, 3.5 gives B69A and 3.4 gives B69B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "B69A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "B69B";

                }


            }
            else if (((frm.ADRG == "B70")))
            {
                // B70 is split on two axes. When U_LOS is 5 or more, or SEP_MODE is anything other
                // than 1, ECCS_RND grades the record into B70A (4.0 and up), B70B (2.5 up to 4.0)
                // or B70C (below 2.5). Each of those three branches returns immediately. Only a
                // record with U_LOS below 5 and SEP_MODE exactly 1 reaches B70D, and in that case
                // ECCS_RND is never looked at.
                if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    // Example: U_LOS 7, SEP_MODE 1 and ECCS_RND 4.2. The outer test passes on
                    // U_LOS alone, and 4.2 is at least 4.0, so the result is B70A.
                    if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "B70A";

                        // Returning here ends the method with B70A. The tests below would all fail
                        // for this record anyway: the ECCS_RND bands do not overlap, and the B70D
                        // test is the exact negation of the outer test.
                        return frm;

                    }
                }
                    // The length-of-stay and separation-mode test is written out again before each
                    // band, because each band sits in its own if instead of an else-if. Any edit
                    // to that condition has to be made in all three copies and matched by the
                    // negated form in the B70D test.
                    if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    // Example: U_LOS 1, SEP_MODE 2 and ECCS_RND 2.5. The separation mode alone
                    // opens the outer test, and 2.5 meets the inclusive lower bound of this band,
                    // so the result is B70B.
                    if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "B70B";

                        return frm;

                    }
                }
                    if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    // Below 2.5 includes zero and negative scores. Together with the two bands
                    // above, every ECCS_RND value is caught once the outer test has passed.
                    if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B70C";

                        return frm;

                    }
                }
                    // This is the negation of the outer test: U_LOS < 5 and SEP_MODE == 1, against
                    // U_LOS >= 5 or SEP_MODE != 1. So every B70 record ends with exactly one of
                    // the four codes. Example: U_LOS 4, SEP_MODE 1 and ECCS_RND 6.0 still gives
                    // B70D.
                    if ((((frm.U_LOS < 5)) && (frm.SEP_MODE == 1)))
                {

                    frm.DRG = "B70D";

                }


            }
            else if (((frm.ADRG == "B71")))
            {
                // A single cut at 2.5. For example, 2.5 gives B71A and 1.8 gives B71B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B71A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B71B";

                }


            }
            else if (((frm.ADRG == "B72")))
            {
                // A single cut at 2.5. For example, 3.1 gives B72A and 2.4 gives B72B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B72A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B72B";

                }


            }
            else if (((frm.ADRG == "B73")))
            {
                // A single cut at 4.0. For example, 3.99 gives B73B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "B73A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "B73B";

                }


            }
            else if (((frm.ADRG == "B74")))
            {
                // A single cut at 2.5. For example, 2.5 gives B74A and 2.0 gives B74B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B74A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B74B";

                }


            }
            else if (((frm.ADRG == "B75")))
            {

                // The B75 group has no split and always gets Z.
                frm.DRG = "B75Z";


            }
            else if (((frm.ADRG == "B76")))
            {
                // A single cut at 2.5. For example, 2.49 gives B76B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B76A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B76B";

                }


            }
            else if (((frm.ADRG == "B77")))
            {
                // A single cut at 2.5. For example, 2.7 gives B77A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B77A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B77B";

                }


            }
            else if (((frm.ADRG == "B78")))
            {
                // B78 works like B70 but has only two severity bands, split at 3.0. While U_LOS is
                // at least 5 or SEP_MODE is not 1, the record gets B78A or B78B and returns at
                // once. The remaining case, a short stay with SEP_MODE 1, gets B78C whatever its
                // ECCS_RND.
                if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    // Example: U_LOS 10, SEP_MODE 1 and ECCS_RND 3.0. The stay length opens the
                    // outer test and 3.0 meets the cut, so the result is B78A.
                    if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "B78A";

                        // Leaves the method with B78A. Neither the B78B test below nor the
                        // short-stay test can match this record.
                        return frm;
                    }
                }
                    if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    // Example: U_LOS 2, SEP_MODE 4 and ECCS_RND 1.0. The separation mode opens the
                    // test and 1.0 is under 3.0, so the result is B78B.
                    if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "B78B";

                        return frm;

                    }
                }
                    // This is the exact negation of the repeated outer test, so it catches every
                    // B78 record not already returned above. Example: U_LOS 0, SEP_MODE 1 and
                    // ECCS_RND 5.0 gives B78C.
                    if ((((frm.U_LOS < 5)) && (frm.SEP_MODE == 1)))
                {

                    frm.DRG = "B78C";

                }


            }
            else if (((frm.ADRG == "B79")))
            {
                // A single cut at 2.5. For example, 2.5 gives B79A and 2.3 gives B79B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B79A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B79B";

                }


            }
            else if (((frm.ADRG == "B80")))
            {
                // A single cut at 3.5. For example, 3.4 gives B80B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "B80A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "B80B";

                }


            }
            else if (((frm.ADRG == "B81")))
            {
                // A single cut at 2.5. For example, 2.9 gives B81A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "B81A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B81B";

                }


            }
            else if (((frm.ADRG == "B82")))
            {
                // The cuts are 4.0 and 2.5. For example, 4.0 gives B82A, 3.0 gives B82B and 2.0
                // gives B82C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "B82A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "B82B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "B82C";

                }


            }
            else if (((frm.ADRG == "B83")))
            {
                // The cuts are 3.0 and 2.0, a narrow middle band. For example, 2.5 gives B83B and
                // 3.0 gives B83A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "B83A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "B83B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "B83C";

                }


            }
            else if (((frm.ADRG == "C01")))
            {

                // The C01 group has no split; it always becomes C01Z.
                frm.DRG = "C01Z";



            }
            else if (((frm.ADRG == "C02")))
            {
                // A single cut at 2.0. For example, 2.0 gives C02A and 1.99 gives C02B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "C02A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "C02B";

                }


            }
            else if (((frm.ADRG == "C03")))
            {
                // A single cut at 2.5. For example, 2.5 gives C03A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "C03A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "C03B";

                }


            }
            else if (((frm.ADRG == "C04")))
            {
                // A single cut at 2.5. For example, 1.0 gives C04B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "C04A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "C04B";

                }


            }
            else if (((frm.ADRG == "C05")))
            {

                // The C05 group is assigned Z without any test.
                frm.DRG = "C05Z";



            }
            else if (((frm.ADRG == "C10")))
            {

                // The C10 group has no split.
                frm.DRG = "C10Z";


            }
            else if (((frm.ADRG == "C11")))
            {

                // The C11 group has no split.
                frm.DRG = "C11Z";



            }
            else if (((frm.ADRG == "C12")))
            {
                // A single cut at 2.0. For example, 2.4 gives C12A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "C12A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "C12B";

                }


            }
            else if (((frm.ADRG == "C13")))
            {

                // The C13 group always gets Z.
                frm.DRG = "C13Z";



            }
            else if (((frm.ADRG == "C14")))
            {
                // A single cut at 2.5. For example, 2.5 gives C14A and 2.4 gives C14B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "C14A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "C14B";

                }


            }
            else if (((frm.ADRG == "C15")))
            {
                // A single cut at 3.5. For example, 3.5 gives C15A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "C15A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "C15B";

                }


            }
            else if (((frm.ADRG == "C16")))
            {

                // The C16 group always gets Z.
                frm.DRG = "C16Z";



            }
            else if (((frm.ADRG == "C60")))
            {
                // A single cut at 3.0. For example, 2.9 gives C60B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "C60A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "C60B";

                }


            }
            else if (((frm.ADRG == "C61")))
            {
                // A single cut at 2.5. For example, 2.6 gives C61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "C61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "C61B";

                }


            }
            else if (((frm.ADRG == "C62")))
            {
                // A single cut at 2.5. For example, 2.5 gives C62A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "C62A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "C62B";

                }


            }
            else if (((frm.ADRG == "C63")))
            {
                // A single cut at 2.5. For example, 0.5 gives C63B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "C63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "C63B";

                }


            }
            else if (((frm.ADRG == "D01")))
            {

                // The D01 group has no split and always gets Z.
                frm.DRG = "D01Z";



            }
            else if (((frm.ADRG == "D02")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.5 gives D02A, 2.0 gives D02B and 1.9
                // gives D02C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "D02A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "D02B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "D02C";

                }


            }
            else if (((frm.ADRG == "D03")))
            {
                // A single cut at 3.5. For example, 3.49 gives D03B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "D03A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "D03B";

                }


            }
            else if (((frm.ADRG == "D04")))
            {
                // A single cut at 3.5. For example, 4.0 gives D04A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "D04A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "D04B";

                }


            }
            else if (((frm.ADRG == "D05")))
            {

                // The D05 group has no split.
                frm.DRG = "D05Z";



            }
            else if (((frm.ADRG == "D06")))
            {

                // The D06 group has no split.
                frm.DRG = "D06Z";


            }
            else if (((frm.ADRG == "D10")))
            {

                // The D10 group always gets Z.
                frm.DRG = "D10Z";



            }
            else if (((frm.ADRG == "D11")))
            {

                // The D11 group always gets Z.
                frm.DRG = "D11Z";


            }
            else if (((frm.ADRG == "D12")))
            {
                // A single cut at 3.5. For example, 3.5 gives D12A and 3.0 gives D12B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "D12A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "D12B";

                }


            }
            else if (((frm.ADRG == "D13")))
            {

                // The D13 group always gets Z.
                frm.DRG = "D13Z";


            }
            else if (((frm.ADRG == "D14")))
            {
                // A single cut at 2.5. For example, 2.5 gives D14A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "D14A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "D14B";

                }


            }
            else if (((frm.ADRG == "D15")))
            {

                // The D15 group has no split.
                frm.DRG = "D15Z";



            }
            else if (((frm.ADRG == "D40")))
            {

                // The D40 group has no split.
                frm.DRG = "D40Z";



            }
            else if (((frm.ADRG == "D60")))
            {
                // A single cut at 2.5. For example, 2.0 gives D60B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "D60A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "D60B";

                }


            }
            else if (((frm.ADRG == "D61")))
            {
                // A single cut at 2.5. For example, 2.5 gives D61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "D61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "D61B";

                }


            }
            else if (((frm.ADRG == "D62")))
            {
                // A single cut at 3.5. For example, 3.6 gives D62A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "D62A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "D62B";

                }


            }
            else if (((frm.ADRG == "D63")))
            {
                // A single cut at 2.5. For example, 2.49 gives D63B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "D63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "D63B";

                }


            }
            else if (((frm.ADRG == "D64")))
            {
                // A single cut at 4.0. For example, 4.0 gives D64A and 3.5 gives D64B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "D64A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "D64B";

                }


            }
            else if (((frm.ADRG == "D65")))
            {
                // A single cut at 3.0. For example, 3.0 gives D65A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "D65A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "D65B";

                }


            }
            else if (((frm.ADRG == "D66")))
            {
                // A single cut at 3.0. For example, 2.5 gives D66B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "D66A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "D66B";

                }


            }
            else if (((frm.ADRG == "D67")))
            {
                // A single cut at 2.5. For example, 2.5 gives D67A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "D67A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "D67B";

                }


            }
            else if (((frm.ADRG == "E01")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.5 gives E01A, 4.4 gives E01B and 2.4
                // gives E01C.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "E01A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "E01B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E01C";

                }


            }
            else if (((frm.ADRG == "E02")))
            {
                // The middle band reaches down to 1.0, lower than most three-way splits here. For
                // example, 1.0 gives E02B and only values below 1.0 reach E02C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "E02A";

                }
                else if ((((frm.ECCS_RND >= 1.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "E02B";

                }
                else if (((frm.ECCS_RND < 1.0m)))
                {

                    frm.DRG = "E02C";

                }


            }
            else if (((frm.ADRG == "E03")))
            {

                // The E03 group always gets Z.
                frm.DRG = "E03Z";


            }
            else if (((frm.ADRG == "E40")))
            {
                // A single cut at 2.5. For example, 2.5 gives E40A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E40A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E40B";

                }


            }
            else if (((frm.ADRG == "E41")))
            {
                // A single cut at 2.5. For example, 2.2 gives E41B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E41A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E41B";

                }


            }
            else if (((frm.ADRG == "E42")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.0 gives E42B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "E42A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "E42B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "E42C";

                }


            }
            else if (((frm.ADRG == "E60")))
            {
                // A single cut at 3.0. For example, 3.0 gives E60A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "E60A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "E60B";

                }


            }
            else if (((frm.ADRG == "E61")))
            {
                // A single cut at 2.5. For example, 2.4 gives E61B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E61B";

                }


            }
            else if (((frm.ADRG == "E62")))
            {
                // A single cut at 2.5. For example, 2.5 gives E62A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E62A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E62B";

                }


            }
            else if (((frm.ADRG == "E63")))
            {
                // A single cut at 3.5. For example, 3.4 gives E63B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "E63A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "E63B";

                }


            }
            else if (((frm.ADRG == "E64")))
            {
                // A single cut at 3.0. For example, 3.2 gives E64A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "E64A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "E64B";

                }


            }
            else if (((frm.ADRG == "E65")))
            {
                // A single cut at 2.5. For example, 2.5 gives E65A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E65A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E65B";

                }


            }
            else if (((frm.ADRG == "E66")))
            {
                // A single cut at 2.5. For example, 2.0 gives E66B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E66A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E66B";

                }


            }
            else if (((frm.ADRG == "E67")))
            {
                // A single cut at 2.0. For example, 2.0 gives E67A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "E67A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "E67B";

                }


            }
            else if (((frm.ADRG == "E68")))
            {
                // A single cut at 2.5. For example, 2.5 gives E68A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E68A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E68B";

                }


            }
            else if (((frm.ADRG == "E69")))
            {
                // A single cut at 3.5. For example, 3.5 gives E69A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "E69A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "E69B";

                }


            }
            else if (((frm.ADRG == "E70")))
            {
                // A single cut at 3.5. For example, 3.0 gives E70B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "E70A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "E70B";

                }


            }
            else if (((frm.ADRG == "E71")))
            {
                // A single cut at 2.5. For example, 2.5 gives E71A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E71A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E71B";

                }


            }
            else if (((frm.ADRG == "E72")))
            {

                // The E72 group has no split and always gets Z.
                frm.DRG = "E72Z";



            }
            else if (((frm.ADRG == "E73")))
            {
                // The cuts are 3.0 and 2.0. For example, 3.0 gives E73A, 2.5 gives E73B and 1.5
                // gives E73C.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "E73A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "E73B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "E73C";

                }


            }
            else if (((frm.ADRG == "E74")))
            {
                // A single cut at 2.5. For example, 2.49 gives E74B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E74A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E74B";

                }


            }
            else if (((frm.ADRG == "E75")))
            {
                // A single cut at 2.5. For example, 2.5 gives E75A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E75A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E75B";

                }


            }
            else if (((frm.ADRG == "E76")))
            {
                // A single cut at 2.5. For example, 1.0 gives E76B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E76A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E76B";

                }


            }
            else if (((frm.ADRG == "E77")))
            {
                // A single cut at 2.5. For example, 3.0 gives E77A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "E77A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "E77B";

                }


            }
            else if (((frm.ADRG == "F01")))
            {
                // A single cut at 2.5. For example, 2.5 gives F01A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F01A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F01B";

                }


            }
            else if (((frm.ADRG == "F02")))
            {

                // The F02 group always gets Z.
                frm.DRG = "F02Z";



            }
            else if (((frm.ADRG == "F03")))
            {
                // A single cut at 2.5. For example, 2.4 gives F03B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F03A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F03B";

                }


            }
            else if (((frm.ADRG == "F04")))
            {
                // The cuts are 4.0 and 2.0. For example, 4.0 gives F04A, 3.9 gives F04B and 1.9
                // gives F04C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "F04A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "F04B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F04C";

                }


            }
            else if (((frm.ADRG == "F05")))
            {
                // A single cut at 2.5. For example, 2.5 gives F05A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F05A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F05B";

                }


            }
            else if (((frm.ADRG == "F06")))
            {
                // The cuts are 4.0 and 2.0. For example, 2.0 gives F06B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "F06A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "F06B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F06C";

                }


            }
            else if (((frm.ADRG == "F07")))
            {
                // The cuts are 3.0 and 2.0. For example, 2.99 gives F07B and 3.0 gives F07A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "F07A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "F07B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F07C";

                }


            }
            else if (((frm.ADRG == "F08")))
            {
                // The cuts are 4.0 and 2.0. For example, 1.0 gives F08C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "F08A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "F08B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F08C";

                }


            }
            else if (((frm.ADRG == "F09")))
            {
                // A single cut at 2.0. For example, 2.0 gives F09A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "F09A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F09B";

                }


            }
            else if (((frm.ADRG == "F10")))
            {
                // A single cut at 4.0. For example, 3.9 gives F10B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "F10A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "F10B";

                }


            }
            else if (((frm.ADRG == "F11")))
            {
                // A single cut at 2.5. For example, 2.5 gives F11A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F11A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F11B";

                }


            }
            else if (((frm.ADRG == "F12")))
            {
                // A single cut at 2.5. For example, 2.4 gives F12B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F12A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F12B";

                }


            }
            else if (((frm.ADRG == "F13")))
            {
                // A single cut at 2.5. For example, 2.6 gives F13A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F13A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F13B";

                }


            }
            else if (((frm.ADRG == "F14")))
            {
                // The cuts are 4.0 and 2.0. For example, 3.0 gives F14B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "F14A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "F14B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F14C";

                }


            }
            else if (((frm.ADRG == "F17")))
            {
                // A single cut at 3.0. For example, 3.0 gives F17A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "F17A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "F17B";

                }


            }
            else if (((frm.ADRG == "F18")))
            {

                // The F18 group has no split.
                frm.DRG = "F18Z";



            }
            else if (((frm.ADRG == "F19")))
            {
                // A single cut at 2.5. For example, 2.5 gives F19A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F19A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F19B";

                }


            }
            else if (((frm.ADRG == "F20")))
            {

                // The F20 group has no split.
                frm.DRG = "F20Z";



            }
            else if (((frm.ADRG == "F21")))
            {
                // The cuts are 4.0 and 2.0. For example, 4.1 gives F21A and 1.5 gives F21C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "F21A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "F21B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F21C";

                }


            }
            else if (((frm.ADRG == "F22")))
            {

                // The F22 group always gets Z.
                frm.DRG = "F22Z";



            }
            else if (((frm.ADRG == "F23")))
            {

                // The F23 group always gets Z.
                frm.DRG = "F23Z";



            }
            else if (((frm.ADRG == "F24")))
            {
                // A single cut at 3.5. For example, 3.5 gives F24A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "F24A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "F24B";

                }


            }
            else if (((frm.ADRG == "F40")))
            {
                // A single cut at 2.5. For example, 2.0 gives F40B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F40A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F40B";

                }


            }
            else if (((frm.ADRG == "F41")))
            {
                // A single cut at 3.5. For example, 3.49 gives F41B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "F41A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "F41B";

                }


            }
            else if (((frm.ADRG == "F42")))
            {
                // A single cut at 2.5. For example, 2.5 gives F42A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F42A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F42B";

                }


            }
            else if (((frm.ADRG == "F43")))
            {
                // A single cut at 2.5. For example, 2.4 gives F43B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F43A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F43B";

                }


            }
            else if (((frm.ADRG == "F60")))
            {
                // F60 ignores ECCS_RND entirely and is split only on stay and separation. U_LOS of
                // 5 or more, or any SEP_MODE other than 1, gives F60A. The else-if is its exact
                // negation, so one of the two always runs. For example, U_LOS 3 with SEP_MODE 1
                // gives F60B.
                if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    frm.DRG = "F60A";

                }
                else if ((((frm.U_LOS < 5)) && (frm.SEP_MODE == 1)))
                {

                    frm.DRG = "F60B";

                }


            }
            else if (((frm.ADRG == "F61")))
            {
                // A single cut at 2.5. For example, 2.5 gives F61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F61B";

                }


            }
            else if (((frm.ADRG == "F62")))
            {
                // Same shape as B78, with its severity cut at 3.0. Long stays and any SEP_MODE
                // other than 1 are graded into F62A or F62B and return at once; short stays with
                // SEP_MODE 1 fall through to F62C.
                if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    // Example: U_LOS 6, SEP_MODE 1 and ECCS_RND 3.5 gives F62A.
                    if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "F62A";

                        // Leaves with F62A. None of the later tests can match this record.
                        return frm;

                    }
                }
                    if((((frm.U_LOS >= 5)) || (frm.SEP_MODE != 1)))
                {
                    // Example: U_LOS 1, SEP_MODE 2 and ECCS_RND 2.0 gives F62B.
                    if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "F62B";

                        return frm;

                    }
                }
                    // The negation of the repeated outer test. Example: U_LOS 2, SEP_MODE 1 and
                    // ECCS_RND 4.0 gives F62C, because ECCS_RND is not consulted here.
                    if ((((frm.U_LOS < 5)) && (frm.SEP_MODE == 1)))
                {

                    frm.DRG = "F62C";

                }


            }
            else if (((frm.ADRG == "F63")))
            {
                // A single cut at 2.5. For example, 2.5 gives F63A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F63B";

                }


            }
            else if (((frm.ADRG == "F64")))
            {
                // The cuts are 3.0 and 2.0. For example, 2.0 gives F64B and 1.9 gives F64C.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "F64A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "F64B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "F64C";

                }


            }
            else if (((frm.ADRG == "F65")))
            {
                // A single cut at 2.5. For example, 2.4 gives F65B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F65A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F65B";

                }


            }
            else if (((frm.ADRG == "F66")))
            {
                // A single cut at 3.5. For example, 3.5 gives F66A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "F66A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "F66B";

                }


            }
            else if (((frm.ADRG == "F67")))
            {
                // A single cut at 2.5. For example, 2.5 gives F67A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F67A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F67B";

                }


            }
            else if (((frm.ADRG == "F68")))
            {

                // The F68 group has no split.
                frm.DRG = "F68Z";



            }
            else if (((frm.ADRG == "F69")))
            {
                // A single cut at 2.5. For example, 2.0 gives F69B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F69A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F69B";

                }


            }
            else if (((frm.ADRG == "F72")))
            {
                // A single cut at 3.0. For example, 3.0 gives F72A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "F72A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "F72B";

                }


            }
            else if (((frm.ADRG == "F73")))
            {
                // A single cut at 2.5. For example, 2.5 gives F73A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F73A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F73B";

                }


            }
            else if (((frm.ADRG == "F74")))
            {
                // A single cut at 2.5. For example, 2.4 gives F74B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F74A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F74B";

                }


            }
            else if (((frm.ADRG == "F75")))
            {
                // A single cut at 2.5. For example, 2.9 gives F75A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F75A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F75B";

                }


            }
            else if (((frm.ADRG == "F76")))
            {
                // A single cut at 2.5. For example, 2.5 gives F76A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "F76A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "F76B";

                }


            }
            else if (((frm.ADRG == "G01")))
            {
                // The cuts are 4.0 and 2.5. For example, 4.0 gives G01A, 2.5 gives G01B and 2.4
                // gives G01C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "G01A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "G01B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "G01C";

                }


            }
            else if (((frm.ADRG == "G02")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.4 gives G02B.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "G02A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "G02B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "G02C";

                }


            }
            else if (((frm.ADRG == "G03")))
            {
                // The cuts are 3.5 and 2.0. For example, 1.9 gives G03C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "G03A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "G03B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "G03C";

                }


            }
            else if (((frm.ADRG == "G04")))
            {
                // The cuts are 4.0 and 2.0. For example, 2.0 gives G04B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "G04A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "G04B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "G04C";

                }


            }
            else if (((frm.ADRG == "G05")))
            {
                // A single cut at 2.5. For example, 2.5 gives G05A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "G05A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "G05B";

                }


            }
            else if (((frm.ADRG == "G06")))
            {

                // The G06 group always gets Z.
                frm.DRG = "G06Z";



            }
            else if (((frm.ADRG == "G07")))
            {
                // A single cut at 3.5. For example, 3.4 gives G07B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "G07A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "G07B";

                }


            }
            else if (((frm.ADRG == "G10")))
            {
                // A single cut at 4.0. For example, 4.0 gives G10A.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "G10A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "G10B";

                }


            }
            else if (((frm.ADRG == "G11")))
            {
                // A single cut at 3.5. For example, 3.5 gives G11A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "G11A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "G11B";

                }


            }
            else if (((frm.ADRG == "G12")))
            {
                // The cuts are 4.0 and 2.0. For example, 3.99 gives G12B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "G12A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "G12B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "G12C";

                }


            }
            else if (((frm.ADRG == "G46")))
            {
                // A single cut at 3.0. For example, 2.9 gives G46B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "G46A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "G46B";

                }


            }
            else if (((frm.ADRG == "G47")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.5 gives G47A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "G47A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "G47B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "G47C";

                }


            }
            else if (((frm.ADRG == "G48")))
            {
                // A single cut at 3.0. For example, 3.0 gives G48A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "G48A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "G48B";

                }


            }
            else if (((frm.ADRG == "G60")))
            {
                // A single cut at 2.0. For example, 1.9 gives G60B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "G60A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "G60B";

                }


            }
            else if (((frm.ADRG == "G61")))
            {
                // A single cut at 2.5. For example, 2.5 gives G61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "G61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "G61B";

                }


            }
            else if (((frm.ADRG == "G64")))
            {

                // The G64 group has no split.
                frm.DRG = "G64Z";



            }
            else if (((frm.ADRG == "G65")))
            {
                // A single cut at 2.5. For example, 2.4 gives G65B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "G65A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "G65B";

                }


            }
            else if (((frm.ADRG == "G66")))
            {
                // A single cut at 2.0. For example, 2.0 gives G66A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "G66A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "G66B";

                }


            }
            else if (((frm.ADRG == "G67")))
            {
                // A single cut at 2.5. For example, 2.5 gives G67A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "G67A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "G67B";

                }


            }
            else if (((frm.ADRG == "G70")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.5 gives G70B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "G70A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "G70B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "G70C";

                }


            }
            else if (((frm.ADRG == "H01")))
            {
                // The cuts are 5.0 and 2.5. For example, 5.0 gives H01A, 4.9 gives H01B and 2.4
                // gives H01C.
                if ((((frm.ECCS_RND >= 5.0m))))
                {

                    frm.DRG = "H01A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 5.0m))))
                {

                    frm.DRG = "H01B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "H01C";

                }


            }
            else if (((frm.ADRG == "H02")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.5 gives H02A.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "H02A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "H02B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "H02C";

                }


            }
            else if (((frm.ADRG == "H05")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.0 gives H05B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "H05A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "H05B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "H05C";

                }


            }
            else if (((frm.ADRG == "H06")))
            {
                // The cuts are 4.0 and 2.0. For example, 1.0 gives H06C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "H06A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "H06B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "H06C";

                }


            }
            else if (((frm.ADRG == "H07")))
            {
                // The cuts are 3.0 and 2.0. For example, 3.0 gives H07A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "H07A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "H07B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "H07C";

                }


            }
            else if (((frm.ADRG == "H08")))
            {
                // A single cut at 3.5. For example, 3.0 gives H08B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "H08A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "H08B";

                }


            }
            else if (((frm.ADRG == "H09")))
            {

                // The H09 group always gets Z.
                frm.DRG = "H09Z";



            }
            else if (((frm.ADRG == "H60")))
            {
                // The cuts are 5.0 and 3.0, so the lowest band here takes everything under 3.0.
                // For example, 2.9 gives H60C and 3.0 gives H60B.
                if ((((frm.ECCS_RND >= 5.0m))))
                {

                    frm.DRG = "H60A";

                }
                else if ((((frm.ECCS_RND >= 3.0m)) && ((frm.ECCS_RND < 5.0m))))
                {

                    frm.DRG = "H60B";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "H60C";

                }


            }
            else if (((frm.ADRG == "H61")))
            {
                // A single cut at 2.5. For example, 2.5 gives H61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "H61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "H61B";

                }


            }
            else if (((frm.ADRG == "H62")))
            {
                // A single cut at 2.5. For example, 2.4 gives H62B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "H62A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "H62B";

                }


            }
            else if (((frm.ADRG == "H63")))
            {
                // The cuts are 2.5 and 1.0, both low. For example, 1.0 gives H63B and 0.9 gives
                // H63C.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "H63A";

                }
                else if ((((frm.ECCS_RND >= 1.0m)) && ((frm.ECCS_RND < 2.5m))))
                {

                    frm.DRG = "H63B";

                }
                else if (((frm.ECCS_RND < 1.0m)))
                {

                    frm.DRG = "H63C";

                }


            }
            else if (((frm.ADRG == "H64")))
            {
                // A single cut at 3.5. For example, 3.5 gives H64A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "H64A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "H64B";

                }


            }
            else if (((frm.ADRG == "H65")))
            {
                // The cuts are 4.0 and 2.5. For example, 2.5 gives H65B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "H65A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "H65B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "H65C";

                }


            }
            else if (((frm.ADRG == "I01")))
            {
                // A single cut at 2.0. For example, 2.0 gives I01A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "I01A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I01B";

                }


            }
            else if (((frm.ADRG == "I02")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.5 gives I02A and 2.4 gives I02C.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "I02A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "I02B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I02C";

                }


            }
            else if (((frm.ADRG == "I03")))
            {
                // A single cut at 3.5. For example, 3.4 gives I03B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "I03A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "I03B";

                }


            }
            else if (((frm.ADRG == "I04")))
            {
                // A single cut at 2.5. For example, 2.5 gives I04A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I04A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I04B";

                }


            }
            else if (((frm.ADRG == "I05")))
            {
                // A single cut at 2.5. For example, 2.4 gives I05B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I05A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I05B";

                }


            }
            else if (((frm.ADRG == "I06")))
            {

                // The I06 group has no split.
                frm.DRG = "I06Z";



            }
            else if (((frm.ADRG == "I07")))
            {

                // The I07 group has no split.
                frm.DRG = "I07Z";


            }
            else if (((frm.ADRG == "I08")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.5 gives I08A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "I08A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "I08B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I08C";

                }


            }
            else if (((frm.ADRG == "I09")))
            {
                // The cuts are 4.0 and 2.0. For example, 3.0 gives I09B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "I09A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "I09B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I09C";

                }


            }
            else if (((frm.ADRG == "I10")))
            {
                // A single cut at 3.0. For example, 3.0 gives I10A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "I10A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "I10B";

                }


            }
            else if (((frm.ADRG == "I11")))
            {

                // The I11 group always gets Z.
                frm.DRG = "I11Z";



            }
            else if (((frm.ADRG == "I12")))
            {
                // The cuts are 4.0 and 2.5. For example, 2.4 gives I12C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "I12A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "I12B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I12C";

                }


            }
            else if (((frm.ADRG == "I13")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.4 gives I13B.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "I13A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "I13B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I13C";

                }


            }
            else if (((frm.ADRG == "I15")))
            {

                // The I15 group always gets Z.
                frm.DRG = "I15Z";



            }
            else if (((frm.ADRG == "I16")))
            {

                // The I16 group always gets Z.
                frm.DRG = "I16Z";



            }
            else if (((frm.ADRG == "I17")))
            {
                // A single cut at 2.0. For example, 2.0 gives I17A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "I17A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I17B";

                }


            }
            else if (((frm.ADRG == "I18")))
            {
                // A single cut at 2.0. For example, 1.5 gives I18B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "I18A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I18B";

                }


            }
            else if (((frm.ADRG == "I19")))
            {
                // A single cut at 2.5. For example, 2.5 gives I19A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I19A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I19B";

                }


            }
            else if (((frm.ADRG == "I20")))
            {
                // A single cut at 3.5. For example, 3.5 gives I20A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "I20A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "I20B";

                }


            }
            else if (((frm.ADRG == "I21")))
            {
                // A single cut at 2.0. For example, 1.99 gives I21B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "I21A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I21B";

                }


            }
            else if (((frm.ADRG == "I23")))
            {
                // A single cut at 2.5. For example, 2.5 gives I23A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I23A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I23B";

                }


            }
            else if (((frm.ADRG == "I24")))
            {
                // A single cut at 2.0. For example, 2.0 gives I24A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "I24A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I24B";

                }


            }
            else if (((frm.ADRG == "I25")))
            {
                // A single cut at 2.0. For example, 1.0 gives I25B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "I25A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I25B";

                }


            }
            else if (((frm.ADRG == "I27")))
            {
                // A single cut at 3.5. For example, 3.5 gives I27A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "I27A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "I27B";

                }


            }
            else if (((frm.ADRG == "I28")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.0 gives I28B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "I28A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "I28B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I28C";

                }


            }
            else if (((frm.ADRG == "I29")))
            {

                // The I29 group has no split.
                frm.DRG = "I29Z";



            }
            else if (((frm.ADRG == "I30")))
            {

                // The I30 group has no split.
                frm.DRG = "I30Z";



            }
            else if (((frm.ADRG == "I31")))
            {
                // The cuts are 3.0 and 2.0. For example, 2.9 gives I31B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "I31A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "I31B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I31C";

                }


            }
            else if (((frm.ADRG == "I32")))
            {
                // A single cut at 2.5. For example, 2.5 gives I32A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I32A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I32B";

                }


            }
            else if (((frm.ADRG == "I33")))
            {
                // A single cut at 2.5. For example, 2.4 gives I33B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I33A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I33B";

                }


            }
            else if (((frm.ADRG == "I60")))
            {

                // The I60 group always gets Z.
                frm.DRG = "I60Z";



            }
            else if (((frm.ADRG == "I61")))
            {

                // The I61 group always gets Z.
                frm.DRG = "I61Z";


            }
            else if (((frm.ADRG == "I63")))
            {
                // A single cut at 2.5. For example, 2.5 gives I63A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I63B";

                }


            }
            else if (((frm.ADRG == "I64")))
            {
                // A single cut at 2.5. For example, 2.0 gives I64B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I64A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I64B";

                }


            }
            else if (((frm.ADRG == "I65")))
            {
                // A single cut at 2.5. For example, 2.5 gives I65A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I65A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I65B";

                }


            }
            else if (((frm.ADRG == "I66")))
            {
                // A single cut at 3.5. For example, 3.4 gives I66B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "I66A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "I66B";

                }


            }
            else if (((frm.ADRG == "I67")))
            {
                // A single cut at 2.5. For example, 2.5 gives I67A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I67A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I67B";

                }


            }
            else if (((frm.ADRG == "I68")))
            {
                // A single cut at 2.5. For example, 2.4 gives I68B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I68A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I68B";

                }


            }
            else if (((frm.ADRG == "I69")))
            {
                // A single cut at 2.5. For example, 2.5 gives I69A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I69A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I69B";

                }


            }
            else if (((frm.ADRG == "I71")))
            {
                // A single cut at 2.5. For example, 1.0 gives I71B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I71A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I71B";

                }


            }
            else if (((frm.ADRG == "I72")))
            {
                // A single cut at 2.5. For example, 2.5 gives I72A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I72A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I72B";

                }


            }
            else if (((frm.ADRG == "I73")))
            {
                // A single cut at 2.5. For example, 2.4 gives I73B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I73A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I73B";

                }


            }
            else if (((frm.ADRG == "I74")))
            {
                // A single cut at 2.0. For example, 2.0 gives I74A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "I74A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I74B";

                }


            }
            else if (((frm.ADRG == "I75")))
            {
                // The cuts are 3.5 and 2.0. For example, 1.9 gives I75C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "I75A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "I75B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "I75C";

                }


            }
            else if (((frm.ADRG == "I76")))
            {
                // A single cut at 2.5. For example, 2.5 gives I76A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I76A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I76B";

                }


            }
            else if (((frm.ADRG == "I77")))
            {
                // A single cut at 2.5. For example, 2.4 gives I77B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I77A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I77B";

                }


            }
            else if (((frm.ADRG == "I78")))
            {
                // A single cut at 2.5. For example, 2.5 gives I78A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I78A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I78B";

                }


            }
            else if (((frm.ADRG == "I79")))
            {
                // A single cut at 2.5. For example, 0 gives I79B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "I79A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "I79B";

                }


            }
            else if (((frm.ADRG == "I80")))
            {

                // The I80 group has no split.
                frm.DRG = "I80Z";



            }
            else if (((frm.ADRG == "J01")))
            {
                // A single cut at 2.5. For example, 2.5 gives J01A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J01A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J01B";

                }


            }
            else if (((frm.ADRG == "J06")))
            {
                // A single cut at 4.0. For example, 3.9 gives J06B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "J06A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "J06B";

                }


            }
            else if (((frm.ADRG == "J07")))
            {

                // The J07 group always gets Z.
                frm.DRG = "J07Z";



            }
            else if (((frm.ADRG == "J08")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.5 gives J08A and 1.9 gives J08C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "J08A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "J08B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "J08C";

                }


            }
            else if (((frm.ADRG == "J09")))
            {

                // The J09 group always gets Z.
                frm.DRG = "J09Z";



            }
            else if (((frm.ADRG == "J10")))
            {
                // A single cut at 3.0. For example, 3.0 gives J10A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "J10A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "J10B";

                }


            }
            else if (((frm.ADRG == "J11")))
            {
                // A single cut at 3.0. For example, 2.9 gives J11B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "J11A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "J11B";

                }


            }
            else if (((frm.ADRG == "J12")))
            {
                // A single cut at 2.5. For example, 2.5 gives J12A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J12A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J12B";

                }


            }
            else if (((frm.ADRG == "J13")))
            {
                // A single cut at 2.5. For example, 2.4 gives J13B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J13A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J13B";

                }


            }
            else if (((frm.ADRG == "J14")))
            {

                // The J14 group has no split.
                frm.DRG = "J14Z";



            }
            else if (((frm.ADRG == "J60")))
            {
                // The cuts are 3.0 and 2.0. For example, 2.0 gives J60B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "J60A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "J60B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "J60C";

                }


            }
            else if (((frm.ADRG == "J62")))
            {
                // A single cut at 2.5. For example, 2.5 gives J62A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J62A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J62B";

                }


            }
            else if (((frm.ADRG == "J63")))
            {

                // The J63 group always gets Z.
                frm.DRG = "J63Z";



            }
            else if (((frm.ADRG == "J64")))
            {
                // A single cut at 2.5. For example, 2.4 gives J64B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J64A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J64B";

                }


            }
            else if (((frm.ADRG == "J65")))
            {
                // A single cut at 2.5. For example, 2.5 gives J65A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J65A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J65B";

                }


            }
            else if (((frm.ADRG == "J67")))
            {
                // A single cut at 2.5. For example, 2.0 gives J67B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J67A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J67B";

                }


            }
            else if (((frm.ADRG == "J68")))
            {
                // A single cut at 3.0. For example, 3.0 gives J68A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "J68A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "J68B";

                }


            }
            else if (((frm.ADRG == "J69")))
            {
                // A single cut at 2.5. For example, 2.4 gives J69B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "J69A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "J69B";

                }


            }
            else if (((frm.ADRG == "K01")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.4 gives K01B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "K01A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "K01B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "K01C";

                }


            }
            else if (((frm.ADRG == "K02")))
            {

                // The K02 group has no split.
                frm.DRG = "K02Z";



            }
            else if (((frm.ADRG == "K03")))
            {

                // The K03 group has no split.
                frm.DRG = "K03Z";



            }
            else if (((frm.ADRG == "K05")))
            {
                // A single cut at 2.0. For example, 2.0 gives K05A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "K05A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "K05B";

                }


            }
            else if (((frm.ADRG == "K06")))
            {
                // A single cut at 4.0. For example, 4.0 gives K06A.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "K06A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "K06B";

                }


            }
            else if (((frm.ADRG == "K08")))
            {

                // The K08 group always gets Z.
                frm.DRG = "K08Z";


            }
            else if (((frm.ADRG == "K09")))
            {
                // A single cut at 2.0. For example, 1.9 gives K09B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "K09A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "K09B";

                }


            }
            else if (((frm.ADRG == "K10")))
            {

                // The K10 group always gets Z.
                frm.DRG = "K10Z";



            }
            else if (((frm.ADRG == "K11")))
            {
                // A single cut at 2.5. For example, 2.5 gives K11A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "K11A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "K11B";

                }


            }
            else if (((frm.ADRG == "K12")))
            {

                // The K12 group has no split.
                frm.DRG = "K12Z";



            }
            else if (((frm.ADRG == "K13")))
            {

                // The K13 group has no split.
                frm.DRG = "K13Z";


            }
            else if (((frm.ADRG == "K40")))
            {
                // A single cut at 2.5. For example, 2.4 gives K40B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "K40A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "K40B";

                }


            }
            else if (((frm.ADRG == "K60")))
            {
                // A single cut at 2.5. For example, 2.5 gives K60A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "K60A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "K60B";

                }


            }
            else if (((frm.ADRG == "K61")))
            {
                // A single cut at 2.5. For example, 2.0 gives K61B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "K61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "K61B";

                }


            }
            else if (((frm.ADRG == "K62")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.0 gives K62B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "K62A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "K62B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "K62C";

                }


            }
            else if (((frm.ADRG == "K63")))
            {
                // A single cut at 2.5. For example, 2.5 gives K63A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "K63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "K63B";

                }


            }
            else if (((frm.ADRG == "K64")))
            {
                // A single cut at 2.5. For example, 2.4 gives K64B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "K64A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "K64B";

                }


            }
            else if (((frm.ADRG == "L02")))
            {
                // A single cut at 2.0. For example, 2.0 gives L02A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "L02A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "L02B";

                }


            }
            else if (((frm.ADRG == "L03")))
            {
                // The cuts are 3.5 and 2.0. For example, 1.5 gives L03C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "L03A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "L03B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "L03C";

                }


            }
            else if (((frm.ADRG == "L04")))
            {
                // The cuts are 4.0 and 2.0. For example, 4.0 gives L04A.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "L04A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "L04B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "L04C";

                }


            }
            else if (((frm.ADRG == "L05")))
            {
                // A single cut at 3.0. For example, 2.9 gives L05B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "L05A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "L05B";

                }


            }
            else if (((frm.ADRG == "L06")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.0 gives L06B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "L06A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "L06B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "L06C";

                }


            }
            else if (((frm.ADRG == "L07")))
            {
                // A single cut at 3.5. For example, 3.5 gives L07A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "L07A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "L07B";

                }


            }
            else if (((frm.ADRG == "L08")))
            {

                // The L08 group always gets Z.
                frm.DRG = "L08Z";



            }
            else if (((frm.ADRG == "L09")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.0 gives L09B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "L09A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "L09B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "L09C";

                }


            }
            else if (((frm.ADRG == "L10")))
            {
                // L10 mixes severity with age. An ECCS_RND of 2.0 or more, or a U_AGEY of 16 or
                // less, gives L10A. L10B needs both a score under 2.0 and an age of 17 or more.
                // For whole-number ages these two tests are complementary. For example, age 12
                // with ECCS_RND 0.5 gives L10A, while age 40 with 1.5 gives L10B.
                if ((((frm.ECCS_RND >= 2.0m)) || ((frm.U_AGEY <= 16))))
                {

                    frm.DRG = "L10A";

                }
                else if ((((frm.ECCS_RND < 2.0m)) && ((frm.U_AGEY >= 17))))
                {

                    // A U_AGEY value above 16 but below 17 would match neither test and leave DRG
                    // unchanged. With whole-number ages no such value exists.
                    frm.DRG = "L10B";

                }


            }
            else if (((frm.ADRG == "L43")))
            {
                // A single cut at 2.5. For example, 2.5 gives L43A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "L43A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "L43B";

                }


            }
            else if (((frm.ADRG == "L44")))
            {
                // A single cut at 2.5. For example, 2.4 gives L44B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "L44A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "L44B";

                }


            }
            else if (((frm.ADRG == "L60")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.5 gives L60A and 2.5 gives L60B.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "L60A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "L60B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "L60C";

                }


            }
            else if (((frm.ADRG == "L61")))
            {

                // The L61 group has no split.
                frm.DRG = "L61Z";



            }
            else if (((frm.ADRG == "L62")))
            {
                // The cuts are 3.5 and 2.0. For example, 1.9 gives L62C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "L62A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "L62B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "L62C";

                }


            }
            else if (((frm.ADRG == "L63")))
            {
                // A single cut at 2.5. For example, 2.5 gives L63A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "L63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "L63B";

                }


            }
            else if (((frm.ADRG == "L64")))
            {
                // A single cut at 2.5. For example, 2.4 gives L64B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "L64A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "L64B";

                }


            }
            else if (((frm.ADRG == "L65")))
            {
                // A single cut at 2.5. For example, 2.5 gives L65A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "L65A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "L65B";

                }


            }
            else if (((frm.ADRG == "L66")))
            {

                // The L66 group always gets Z.
                frm.DRG = "L66Z";



            }
            else if (((frm.ADRG == "L67")))
            {
                // A wide middle band, from 2.0 up to 4.5. For example, 4.4 gives L67B, 2.0 gives
                // L67B and 1.9 gives L67C.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "L67A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "L67B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "L67C";

                }


            }
            else if (((frm.ADRG == "L68")))
            {

                // The L68 group always gets Z.
                frm.DRG = "L68Z";



            }
            else if (((frm.ADRG == "M01")))
            {
                // A single cut at 2.5. For example, 2.5 gives M01A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "M01A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "M01B";

                }


            }
            else if (((frm.ADRG == "M02")))
            {
                // A single cut at 3.5. For example, 3.4 gives M02B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "M02A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "M02B";

                }


            }
            else if (((frm.ADRG == "M03")))
            {
                // A single high cut at 4.5. For example, 4.5 gives M03A and 4.4 gives M03B.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "M03A";

                }
                else if (((frm.ECCS_RND < 4.5m)))
                {

                    frm.DRG = "M03B";

                }


            }
            else if (((frm.ADRG == "M04")))
            {

                // The M04 group has no split.
                frm.DRG = "M04Z";



            }
            else if (((frm.ADRG == "M05")))
            {

                // The M05 group has no split.
                frm.DRG = "M05Z";



            }
            else if (((frm.ADRG == "M06")))
            {
                // A single cut at 2.0. For example, 2.0 gives M06A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "M06A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "M06B";

                }


            }
            else if (((frm.ADRG == "M40")))
            {

                // The M40 group always gets Z.
                frm.DRG = "M40Z";



            }
            else if (((frm.ADRG == "M60")))
            {
                // A single cut at 2.5. For example, 2.4 gives M60B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "M60A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "M60B";

                }


            }
            else if (((frm.ADRG == "M61")))
            {
                // A single cut at 2.5. For example, 2.5 gives M61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "M61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "M61B";

                }


            }
            else if (((frm.ADRG == "M62")))
            {
                // A single cut at 3.5. For example, 3.5 gives M62A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "M62A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "M62B";

                }


            }
            else if (((frm.ADRG == "M63")))
            {

                // The M63 group always gets Z.
                frm.DRG = "M63Z";



            }
            else if (((frm.ADRG == "M64")))
            {
                // A single cut at 3.5. For example, 3.0 gives M64B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "M64A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "M64B";
                }


            }
            else if (((frm.ADRG == "N01")))
            {

                // The N01 group has no split.
                frm.DRG = "N01Z";



            }
            else if (((frm.ADRG == "N04")))
            {
                // A single cut at 3.0. For example, 3.0 gives N04A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "N04A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "N04B";

                }


            }
            else if (((frm.ADRG == "N05")))
            {
                // A single cut at 3.0. For example, 2.9 gives N05B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "N05A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "N05B";

                }


            }
            else if (((frm.ADRG == "N06")))
            {
                // A single cut at 3.5. For example, 3.5 gives N06A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "N06A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "N06B";

                }


            }
            else if (((frm.ADRG == "N07")))
            {
                // The lowest single cut in this file, 1.0. For example, 1.0 gives N07A and only a
                // score below 1.0, such as 0, gives N07B.
                if ((((frm.ECCS_RND >= 1.0m))))
                {

                    frm.DRG = "N07A";

                }
                else if (((frm.ECCS_RND < 1.0m)))
                {

                    frm.DRG = "N07B";

                }


            }
            else if (((frm.ADRG == "N08")))
            {

                // The N08 group always gets Z.
                frm.DRG = "N08Z";



            }
            else if (((frm.ADRG == "N09")))
            {
                // A single cut at 3.5. For example, 3.4 gives N09B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "N09A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "N09B";

                }


            }
            else if (((frm.ADRG == "N10")))
            {

                // The N10 group always gets Z.
                frm.DRG = "N10Z";



            }
            else if (((frm.ADRG == "N11")))
            {
                // A single cut at 2.0. For example, 2.0 gives N11A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "N11A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "N11B";

                }


            }
            else if (((frm.ADRG == "N12")))
            {
                // The cuts are 4.0 and 2.0. For example, 3.0 gives N12B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "N12A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "N12B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "N12C";

                }


            }
            else if (((frm.ADRG == "N60")))
            {
                // A single cut at 2.5. For example, 2.5 gives N60A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "N60A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "N60B";

                }


            }
            else if (((frm.ADRG == "N61")))
            {
                // A single cut at 3.5. For example, 3.4 gives N61B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "N61A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "N61B";

                }


            }
            else if (((frm.ADRG == "N62")))
            {
                // A single cut at 3.5. For example, 3.5 gives N62A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "N62A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "N62B";

                }


            }
            else if (((frm.ADRG == "O01")))
            {
                // The cuts are 4.5 and 2.0. For example, 4.5 gives O01A, 2.0 gives O01B and 1.9
                // gives O01C.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "O01A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "O01B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "O01C";

                }


            }
            else if (((frm.ADRG == "O02")))
            {
                // A single cut at 3.5. For example, 3.5 gives O02A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "O02A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "O02B";

                }


            }
            else if (((frm.ADRG == "O03")))
            {

                // The O03 group has no split.
                frm.DRG = "O03Z";



            }
            else if (((frm.ADRG == "O04")))
            {
                // A single cut at 2.5. For example, 2.4 gives O04B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "O04A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "O04B";

                }


            }
            else if (((frm.ADRG == "O05")))
            {

                // The O05 group has no split.
                frm.DRG = "O05Z";



            }
            else if (((frm.ADRG == "O60")))
            {
                // The cuts are 4.0 and 2.0. For example, 2.0 gives O60B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "O60A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "O60B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "O60C";

                }


            }
            else if (((frm.ADRG == "O61")))
            {
                // A single cut at 3.5. For example, 3.4 gives O61B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "O61A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "O61B";

                }


            }
            else if (((frm.ADRG == "O63")))
            {
                // A single cut at 3.5. For example, 3.5 gives O63A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "O63A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "O63B";

                }


            }
            else if (((frm.ADRG == "O66")))
            {
                // The cuts are 4.0 and 2.0. For example, 1.0 gives O66C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "O66A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "O66B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "O66C";

                }


            }
            else if (((frm.ADRG == "P01")))
            {

                // The P01 group always gets Z.
                frm.DRG = "P01Z";



            }
            else if (((frm.ADRG == "P02")))
            {

                // The P02 group always gets Z.
                frm.DRG = "P02Z";



            }
            else if (((frm.ADRG == "P03")))
            {
                // A single cut at 2.5. For example, 2.5 gives P03A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "P03A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "P03B";

                }


            }
            else if (((frm.ADRG == "P04")))
            {
                // A single cut at 3.0. For example, 2.9 gives P04B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "P04A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "P04B";

                }


            }
            else if (((frm.ADRG == "P05")))
            {
                // A single cut at 3.0. For example, 3.0 gives P05A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "P05A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "P05B";

                }


            }
            else if (((frm.ADRG == "P06")))
            {
                // A single cut at 2.5. For example, 2.4 gives P06B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "P06A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "P06B";

                }


            }
            else if (((frm.ADRG == "P07")))
            {

                // The P07 group has no split.
                frm.DRG = "P07Z";


            }
            else if (((frm.ADRG == "P08")))
            {

                // The P08 group has no split.
                frm.DRG = "P08Z";



            }
            else if (((frm.ADRG == "P60")))
            {
                // A single cut at 3.5. For example, 3.5 gives P60A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "P60A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "P60B";

                }


            }
            else if (((frm.ADRG == "P61")))
            {

                // The P61 group always gets Z.
                frm.DRG = "P61Z";



            }
            else if (((frm.ADRG == "P62")))
            {
                // A single cut at 4.0. For example, 3.9 gives P62B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "P62A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "P62B";

                }


            }
            else if (((frm.ADRG == "P63")))
            {
                // A single cut at 4.0. For example, 4.0 gives P63A.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "P63A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "P63B";

                }


            }
            else if (((frm.ADRG == "P64")))
            {
                // A single cut at 3.0. For example, 3.0 gives P64A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "P64A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "P64B";

                }


            }
            else if (((frm.ADRG == "P65")))
            {
                // P65 is one of the four-way splits, with cuts at 4.5, 3.5 and 2.5, each inclusive
                // at its lower end. For example, 4.5 gives P65A, 4.0 gives P65B, 3.0 gives P65C
                // and 2.4 gives P65D. Because every middle band repeats its neighbour's cut,
                // moving one boundary means editing two tests.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "P65A";

                }
                else if ((((frm.ECCS_RND >= 3.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "P65B";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "P65C";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    // Scores below 2.5, including zero and negatives, close off the chain, so
                    // every P65 record gets one of the four codes.
                    frm.DRG = "P65D";

                }


            }
            else if (((frm.ADRG == "P66")))
            {
                // A four-way split with cuts at 4.0, 3.0 and 2.0. For example, 4.0 gives P66A, 3.5
                // gives P66B, 2.0 gives P66C and 1.5 gives P66D.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "P66A";

                }
                else if ((((frm.ECCS_RND >= 3.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "P66B";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "P66C";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "P66D";

                }


            }
            else if (((frm.ADRG == "P67")))
            {
                // A four-way split, but with its lowest cut at 2.5 rather than 2.0. For example,
                // 3.0 gives P67B, 2.5 gives P67C and 2.4 gives P67D.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "P67A";

                }
                else if ((((frm.ECCS_RND >= 3.0m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "P67B";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "P67C";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "P67D";

                }


            }
            else if (((frm.ADRG == "P68")))
            {
                // A four-way split with cuts at 4.5, 3.0 and 2.0. For example, 4.4 gives P68B, 2.9
                // gives P68C and 1.9 gives P68D.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "P68A";

                }
                else if ((((frm.ECCS_RND >= 3.0m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "P68B";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.0m))))
                {

                    frm.DRG = "P68C";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "P68D";

                }


            }
            else if (((frm.ADRG == "Q01")))
            {

                // The Q01 group always gets Z.
                frm.DRG = "Q01Z";



            }
            else if (((frm.ADRG == "Q02")))
            {
                // A single cut at 2.5. For example, 2.5 gives Q02A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "Q02A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "Q02B";

                }


            }
            else if (((frm.ADRG == "Q60")))
            {
                // A single cut at 3.0. For example, 2.9 gives Q60B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "Q60A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "Q60B";

                }


            }
            else if (((frm.ADRG == "Q61")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.5 gives Q61A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "Q61A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "Q61B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "Q61C";

                }


            }
            else if (((frm.ADRG == "Q62")))
            {
                // A single cut at 2.5. For example, 2.4 gives Q62B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "Q62A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "Q62B";

                }


            }
            else if (((frm.ADRG == "R01")))
            {
                // A single cut at 2.5. For example, 2.5 gives R01A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "R01A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "R01B";

                }


            }
            else if (((frm.ADRG == "R02")))
            {
                // The cuts are 4.0 and 2.5. For example, 3.9 gives R02B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "R02A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "R02B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "R02C";

                }


            }
            else if (((frm.ADRG == "R03")))
            {
                // The cuts are 4.0 and 2.5. For example, 2.4 gives R03C.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "R03A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "R03B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "R03C";

                }


            }
            else if (((frm.ADRG == "R04")))
            {
                // A single cut at 2.5. For example, 2.5 gives R04A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "R04A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "R04B";

                }


            }
            else if (((frm.ADRG == "R05")))
            {
                // Like L10, R05 lets age override severity, here with a 4.0 cut. A U_AGEY of 16 or
                // less gives R05A whatever the score. An adult needs ECCS_RND of at least 4.0 for
                // R05A, so age 30 with 3.0 gives R05B and age 30 with 4.0 gives R05A.
                if ((((frm.ECCS_RND >= 4.0m)) || ((frm.U_AGEY <= 16))))
                {

                    frm.DRG = "R05A";

                }
                else if ((((frm.ECCS_RND < 4.0m)) && ((frm.U_AGEY >= 17))))
                {

                    frm.DRG = "R05B";

                }


            }
            else if (((frm.ADRG == "R06")))
            {
                // The cuts are 4.5 and 3.0. For example, 3.0 gives R06B and 2.9 gives R06C.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "R06A";

                }
                else if ((((frm.ECCS_RND >= 3.0m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "R06B";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "R06C";

                }


            }
            else if (((frm.ADRG == "R60")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.0 gives R60B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "R60A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "R60B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "R60C";

                }


            }
            else if (((frm.ADRG == "R61")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.5 gives R61A.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "R61A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "R61B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "R61C";

                }


            }
            else if (((frm.ADRG == "R62")))
            {
                // The cuts are 3.5 and 2.0. For example, 1.9 gives R62C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "R62A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "R62B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "R62C";

                }


            }
            else if (((frm.ADRG == "R63")))
            {

                // The R63 group has no split.
                frm.DRG = "R63Z";



            }
            else if (((frm.ADRG == "T01")))
            {
                // The cuts are 4.0 and 2.5. For example, 2.5 gives T01B.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "T01A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.0m))))
                {

                    frm.DRG = "T01B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "T01C";

                }


            }
            else if (((frm.ADRG == "T40")))
            {

                // The T40 group always gets Z.
                frm.DRG = "T40Z";


            }
            else if (((frm.ADRG == "T60")))
            {
                // The cuts are 3.5 and 2.0. For example, 3.4 gives T60B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "T60A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "T60B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "T60C";

                }


            }
            else if (((frm.ADRG == "T61")))
            {
                // A single cut at 2.5. For example, 2.5 gives T61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "T61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "T61B";

                }


            }
            else if (((frm.ADRG == "T62")))
            {
                // A single cut at 2.5. For example, 2.4 gives T62B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "T62A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "T62B";

                }


            }
            else if (((frm.ADRG == "T63")))
            {
                // A single cut at 3.5. For example, 3.5 gives T63A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "T63A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "T63B";

                }


            }
            else if (((frm.ADRG == "T64")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.4 gives T64B.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "T64A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "T64B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "T64C";

                }


            }
            else if (((frm.ADRG == "U40")))
            {

                // The U40 group has no split.
                frm.DRG = "U40Z";



            }
            else if (((frm.ADRG == "U60")))
            {

                // The U60 group has no split.
                frm.DRG = "U60Z";


            }
            else if (((frm.ADRG == "U61")))
            {
                // A single cut at 2.5. For example, 2.5 gives U61A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "U61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "U61B";

                }


            }
            else if (((frm.ADRG == "U62")))
            {
                // A single cut at 3.5. For example, 3.4 gives U62B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "U62A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "U62B";

                }


            }
            else if (((frm.ADRG == "U63")))
            {
                // A single cut at 2.5. For example, 2.5 gives U63A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "U63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "U63B";

                }


            }
            else if (((frm.ADRG == "U64")))
            {
                // A single cut at 3.5. For example, 3.5 gives U64A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "U64A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "U64B";

                }


            }
            else if (((frm.ADRG == "U65")))
            {
                // A single cut at 2.5. For example, 2.4 gives U65B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "U65A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "U65B";

                }


            }
            else if (((frm.ADRG == "U66")))
            {
                // A single cut at 2.5. For example, 2.5 gives U66A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "U66A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "U66B";

                }


            }
            else if (((frm.ADRG == "U67")))
            {
                // A single cut at 3.5. For example, 3.4 gives U67B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "U67A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "U67B";

                }


            }
            else if (((frm.ADRG == "U68")))
            {
                // A single cut at 2.5. For example, 2.5 gives U68A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "U68A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "U68B";

                }


            }
            else if (((frm.ADRG == "V60")))
            {
                // A single cut at 2.5. For example, 2.4 gives V60B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "V60A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "V60B";

                }


            }
            else if (((frm.ADRG == "V61")))
            {
                // A single cut at 3.0. For example, 3.0 gives V61A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "V61A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "V61B";

                }


            }
            else if (((frm.ADRG == "V62")))
            {
                // A single cut at 3.5. For example, 3.4 gives V62B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "V62A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "V62B";

                }


            }
            else if (((frm.ADRG == "V63")))
            {

                // The V63 group always gets Z.
                frm.DRG = "V63Z";


            }
            else if (((frm.ADRG == "V64")))
            {
                // A single cut at 4.0. For example, 4.0 gives V64A.
                if ((((frm.ECCS_RND >= 4.0m))))
                {

                    frm.DRG = "V64A";

                }
                else if (((frm.ECCS_RND < 4.0m)))
                {

                    frm.DRG = "V64B";

                }


            }
            else if (((frm.ADRG == "W01")))
            {
                // The cuts are 4.5 and 2.5. For example, 4.5 gives W01A and 2.4 gives W01C.
                if ((((frm.ECCS_RND >= 4.5m))))
                {

                    frm.DRG = "W01A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 4.5m))))
                {

                    frm.DRG = "W01B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "W01C";

                }


            }
            else if (((frm.ADRG == "W02")))
            {
                // A single cut at 3.0. For example, 2.9 gives W02B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "W02A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "W02B";

                }


            }
            else if (((frm.ADRG == "W03")))
            {

                // The W03 group has no split.
                frm.DRG = "W03Z";



            }
            else if (((frm.ADRG == "W04")))
            {
                // A single cut at 2.5. For example, 2.5 gives W04A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "W04A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "W04B";

                }


            }
            else if (((frm.ADRG == "W60")))
            {

                // The W60 group always gets Z.
                frm.DRG = "W60Z";



            }
            else if (((frm.ADRG == "W61")))
            {
                // A single cut at 2.5. For example, 2.4 gives W61B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "W61A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "W61B";

                }


            }
            else if (((frm.ADRG == "X02")))
            {
                // A single cut at 3.5. For example, 3.5 gives X02A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "X02A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "X02B";

                }


            }
            else if (((frm.ADRG == "X04")))
            {
                // A single cut at 3.5. For example, 3.4 gives X04B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "X04A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "X04B";

                }


            }
            else if (((frm.ADRG == "X05")))
            {
                // A single cut at 3.5. For example, 3.5 gives X05A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "X05A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "X05B";

                }


            }
            else if (((frm.ADRG == "X06")))
            {
                // The cuts are 3.5 and 2.0. For example, 2.0 gives X06B.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "X06A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "X06B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "X06C";

                }


            }
            else if (((frm.ADRG == "X07")))
            {
                // The cuts are 3.5 and 2.0. For example, 1.9 gives X07C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "X07A";

                }
                else if ((((frm.ECCS_RND >= 2.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "X07B";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "X07C";

                }


            }
            else if (((frm.ADRG == "X40")))
            {
                // A single cut at 2.5. For example, 2.5 gives X40A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "X40A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "X40B";

                }


            }
            else if (((frm.ADRG == "X60")))
            {
                // A single cut at 2.5. For example, 2.4 gives X60B.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "X60A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "X60B";

                }


            }
            else if (((frm.ADRG == "X61")))
            {
                // A single cut at 3.5. For example, 3.5 gives X61A.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "X61A";

                }
                else if (((frm.ECCS_RND < 3.5m)))
                {

                    frm.DRG = "X61B";

                }


            }
            else if (((frm.ADRG == "X62")))
            {
                // A single cut at 3.0. For example, 2.9 gives X62B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "X62A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "X62B";

                }


            }
            else if (((frm.ADRG == "X63")))
            {
                // A single cut at 2.5. For example, 2.5 gives X63A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "X63A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "X63B";

                }


            }
            else if (((frm.ADRG == "X64")))
            {
                // Like E02, the middle band reaches down to 1.0. For example, 3.5 gives X64A, 1.0
                // gives X64B and 0.5 gives X64C.
                if ((((frm.ECCS_RND >= 3.5m))))
                {

                    frm.DRG = "X64A";

                }
                else if ((((frm.ECCS_RND >= 1.0m)) && ((frm.ECCS_RND < 3.5m))))
                {

                    frm.DRG = "X64B";

                }
                else if (((frm.ECCS_RND < 1.0m)))
                {

                    frm.DRG = "X64C";

                }


            }
            else if (((frm.ADRG == "Y01")))
            {

                // The Y01 group has no split.
                frm.DRG = "Y01Z";



            }
            else if (((frm.ADRG == "Y02")))
            {
                // The cuts are 5.0 and 2.5. For example, 4.9 gives Y02B and 5.0 gives Y02A.
                if ((((frm.ECCS_RND >= 5.0m))))
                {

                    frm.DRG = "Y02A";

                }
                else if ((((frm.ECCS_RND >= 2.5m)) && ((frm.ECCS_RND < 5.0m))))
                {

                    frm.DRG = "Y02B";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "Y02C";

                }


            }
            else if (((frm.ADRG == "Y03")))
            {
                // A single cut at 2.5. For example, 2.5 gives Y03A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "Y03A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "Y03B";

                }


            }
            else if (((frm.ADRG == "Y60")))
            {

                // The Y60 group always gets Z.
                frm.DRG = "Y60Z";



            }
            else if (((frm.ADRG == "Y61")))
            {

                // The Y61 group always gets Z.
                frm.DRG = "Y61Z";



            }
            else if (((frm.ADRG == "Y62")))
            {
                // A single cut at 3.0. For example, 3.0 gives Y62A.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "Y62A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "Y62B";

                }


            }
            else if (((frm.ADRG == "Z01")))
            {
                // A single cut at 3.0. For example, 2.9 gives Z01B.
                if ((((frm.ECCS_RND >= 3.0m))))
                {

                    frm.DRG = "Z01A";

                }
                else if (((frm.ECCS_RND < 3.0m)))
                {

                    frm.DRG = "Z01B";

                }


            }
            else if (((frm.ADRG == "Z40")))
            {

                // The Z40 group has no split.
                frm.DRG = "Z40Z";


            }
            else if (((frm.ADRG == "Z61")))
            {
                // A single cut at 2.0. For example, 2.0 gives Z61A.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "Z61A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "Z61B";

                }


            }
            else if (((frm.ADRG == "Z63")))
            {
                // A single cut at 2.0. For example, 1.9 gives Z63B.
                if ((((frm.ECCS_RND >= 2.0m))))
                {

                    frm.DRG = "Z63A";

                }
                else if (((frm.ECCS_RND < 2.0m)))
                {

                    frm.DRG = "Z63B";

                }


            }
            else if (((frm.ADRG == "Z64")))
            {
                // A single cut at 2.5. For example, 2.5 gives Z64A.
                if ((((frm.ECCS_RND >= 2.5m))))
                {

                    frm.DRG = "Z64A";

                }
                else if (((frm.ECCS_RND < 2.5m)))
                {

                    frm.DRG = "Z64B";

                }


            }
            else if (((frm.ADRG == "Z65")))
            {

                // The Z65 group always gets Z.
                frm.DRG = "Z65Z";



            }
            else if (((frm.ADRG == "Z66")))
            {

                // The Z66 group always gets Z.
                frm.DRG = "Z66Z";



            }


            // Every path that does not return early inside B70, B78 or F62 ends here, including an
            // unmatched ADRG. The caller gets back the object it passed in, so the returned value
            // and the caller's own reference both show the new DRG.
            return frm;

        }
    }

}
