/*
 * Marks problem entries in one patient record by testing its thirty X11DDX strings, thirty X11SRG
 * strings and X11DDX1 against named sets in referenceValues.Edit, often together with a U_AGED,
 * U_AGEY or SEX condition. One static method runs a long fixed series of independent if
 * statements, and each one writes a numeric marker into the matching G_DDX, G_INT or G_PDX field.
 * No marker is ever cleared, read or compared, so when several rules hit one field the last one in
 * source order wins. The order is U_AGED/U_AGEY rules, then SEX rules, then the comparison with
 * X11DDX1, then the VALIDINT and VALIDDDX misses, so 1 outranks 2, which outranks 3, which
 * outranks 4.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System.Linq;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    /// <summary>
    /// ClinicalEdit declares only the static ExecuteClinicalEdit and no fields. It keeps nothing
    /// between calls, so two calls with equal patient values and the same referenceValues write the
    /// same markers.
    /// </summary>
    public class ClinicalEdit
    {
        /// <summary>
        /// Applies every rule in sequence and returns patientData. Only G_DDX1 to G_DDX30, G_INT1
        /// to G_INT30 and G_PDX are written, and no G_ field is ever read, so a marker affects no
        /// later rule. U_AGED, U_AGEY, SEX and the X11 strings are only read. No block has an else
        /// and none returns early, so every rule runs on every call. A field that no rule hits
        /// keeps its value from entry. Each Edit lookup uses a fixed key string, and nothing checks
        /// first that referenceValues, Edit or that key is present.
        /// </summary>
        public static PatientData ExecuteClinicalEdit(PatientData patientData, AllReferenceValues referenceValues)
        {
            // The && chain is evaluated left to right and stops at the first false term. The
            // Edit["EINFTDDX"] lookup therefore runs only when U_AGED is below 1 and X11DDX1 is
            // neither null nor empty. Example: U_AGED 0 with X11DDX1 listed in EINFTDDX sets
            // G_DDX1 to 4, while U_AGED 1 skips the block whatever X11DDX1 holds. A negative
            // U_AGED also satisfies the comparison. No U_AGEY term appears in this pass.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX1))
            {
                // Every X11DDX rule gated on U_AGED or U_AGEY writes the marker 4, and these are
                // the earliest writes in the method. For slot 1, a later SEX-set match replaces
                // this 4 with 3, and a miss in VALIDDDX replaces it with 1. Slot 1 is never
                // compared with itself, so it never receives 2.
                patientData.G_DDX1 = 4;
            }
            // Every later stage can rewrite slot 2. Trace: U_AGED 0, and X11DDX2 is listed in
            // EINFTDDX and holds the same string as X11DDX1. This block writes 4, the comparison
            // with X11DDX1 near the end writes 2, and if the string is also missing from VALIDDDX
            // the last pass writes 1. That 1 is what the caller receives.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX2))
            {
                // The assignment does not read the old G_DDX2, so any marker the caller set before
                // the call is replaced. Nowhere does the method keep a marker because it is higher
                // or lower; a marker stays only because it was written last.
                patientData.G_DDX2 = 4;
            }
            // Each slot has its own block of the same shape, and a hit in one slot does not stop
            // the others being tested. With U_AGED 0 and both X11DDX2 and X11DDX3 in EINFTDDX,
            // G_DDX2 and G_DDX3 both become 4 in the same call.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 4;
            }
            // An empty or null X11DDX4 fails the IsNullOrEmpty term, so EINFTDDX is not consulted
            // and G_DDX4 stays as it was. No block in the method writes a reset value for an empty
            // slot.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 4;
            }
            // Every block repeats the U_AGED test, so the thirty EINFTDDX blocks all pass or all
            // fail that term together. Only the slot's value decides the outcome between them.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 4;
            }
            // Example for slot 9: U_AGED 0, X11DDX9 is in EINFTDDX and in VALIDDDX, X11DDX1 holds
            // a different string, and SEX's string form is "3". A "3" blocks both SEX passes, so
            // this is the only block that fires for slot 9 and G_DDX9 ends at 4.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 4;
            }
            // Suppose X11DDX13 holds the same string as X11DDX1, that string is in EINFTDDX and
            // U_AGED is 0. Both G_DDX13 and G_DDX1 get 4 in this pass. Later only G_DDX13 drops to
            // 2, because X11DDX1 is never compared with itself.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 4;
            }
            // Suppose U_AGED is 0 and X11DDX20 is in EINFTDDX but missing from VALIDDDX. This
            // block writes 4 and the VALIDDDX pass later writes 1. No block reads the intermediate
            // 4, so only the final 1 reaches the caller.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 4;
            }
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 4;
            }
            // Slot 30 closes the EINFTDDX pass. The same thirty-block pattern, in slot order 1 to
            // 30, repeats for each later rule set. Because position alone decides precedence, a
            // new block placed after the VALIDDDX pass would replace that pass's 1, and one placed
            // before the SEX passes would be overridden by them.
            if (patientData.U_AGED < 1 && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EINFTDDX"].Contains(patientData.X11DDX30))
            {
                // G_DDX30 is the last field the EINFTDDX pass touches. The next rule set starts
                // again at slot 1, so the method walks slots 1 to 30 once for each rule set rather
                // than once in total.
                patientData.G_DDX30 = 4;
            }
            // Starts the EYCHDDDX pass, whose gate is nested in two levels. The outer level needs
            // U_AGED below 1. The inner level needs U_AGEY below 1 or above 2. Only then is
            // X11DDX1 checked for content and looked up. Example with U_AGED 0: U_AGEY 0 passes,
            // U_AGEY 2 skips because it is neither below 1 nor above 2, and U_AGEY 3 passes. The
            // nesting behaves like a single && chain.
            if (patientData.U_AGED < 1)
            {
                // Both comparisons are strict, so the band that skips the lookup is U_AGEY from 1
                // to 2, with both end points included. Any U_AGEY outside that band passes once
                // U_AGED is below 1.
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    // The membership test runs only after both the U_AGED and U_AGEY levels pass.
                    // With U_AGED 1, none of the thirty EYCHDDDX lookups is made in this call.
                    if (!string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX1))
                    {
                        // If EINFTDDX already gave G_DDX1 a 4, this write stores 4 again.
                        // Overlapping hits across the U_AGED passes therefore give the same result
                        // as a single hit.
                        patientData.G_DDX1 = 4;
                    }
                }
            }
            // Trace for slot 2 with U_AGED 0 and U_AGEY 5: U_AGEY is above 2, so X11DDX2 is looked
            // up in EYCHDDDX. A hit sets G_DDX2 to 4 even when EINFTDDX does not list the value.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX2))
                    {
                        // If only EYCHDDDX lists X11DDX2, this write is where its 4 first appears.
                        // If EINFTDDX also listed it, G_DDX2 already holds 4 and keeps it.
                        patientData.G_DDX2 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX3))
                    {
                        patientData.G_DDX3 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX4))
                    {
                        patientData.G_DDX4 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX5))
                    {
                        patientData.G_DDX5 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX6))
                    {
                        patientData.G_DDX6 = 4;
                    }
                }
            }
            // U_AGED 0 with U_AGEY 1 lies in the skipped band, so X11DDX7 is not looked up here
            // even when EYCHDDDX lists it. G_DDX7 can still hold 4 from the EINFTDDX pass, which
            // tests U_AGED alone.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX7))
                    {
                        patientData.G_DDX7 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX8))
                    {
                        patientData.G_DDX8 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX9))
                    {
                        patientData.G_DDX9 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX10))
                    {
                        patientData.G_DDX10 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX11))
                    {
                        patientData.G_DDX11 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX12))
                    {
                        patientData.G_DDX12 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX13))
                    {
                        patientData.G_DDX13 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX14))
                    {
                        patientData.G_DDX14 = 4;
                    }
                }
            }
            // The method tests U_AGED and U_AGEY separately and never relates one to the other. So
            // U_AGED 0 with U_AGEY 40 passes both levels, because only U_AGEY 1 to 2 is excluded,
            // and X11DDX15 is looked up in EYCHDDDX.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX15))
                    {
                        patientData.G_DDX15 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX16))
                    {
                        patientData.G_DDX16 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX17))
                    {
                        patientData.G_DDX17 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX18))
                    {
                        patientData.G_DDX18 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX19))
                    {
                        patientData.G_DDX19 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX20))
                    {
                        patientData.G_DDX20 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX21))
                    {
                        patientData.G_DDX21 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX22))
                    {
                        patientData.G_DDX22 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX23))
                    {
                        patientData.G_DDX23 = 4;
                    }
                }
            }
            // With U_AGED 0, a U_AGEY of 0 or below also passes the range, so X11DDX24 is looked
            // up whenever it has content.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX24))
                    {
                        patientData.G_DDX24 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX25))
                    {
                        patientData.G_DDX25 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX26))
                    {
                        patientData.G_DDX26 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX27))
                    {
                        patientData.G_DDX27 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX28))
                    {
                        patientData.G_DDX28 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX29))
                    {
                        patientData.G_DDX29 = 4;
                    }
                }
            }
            // Last EYCHDDDX block. The same two-level gate is reused next with wider U_AGEY bands,
            // for ECHDHDDX and then EPAADDDX.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 2))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EYCHDDDX"].Contains(patientData.X11DDX30))
                    {
                        // G_DDX30 may already hold 4 from the EINFTDDX pass. All these passes
                        // write the same number, so the final value does not show which rule set
                        // produced it.
                        patientData.G_DDX30 = 4;
                    }
                }
            }
            // Starts the ECHDHDDX pass. It uses the same two-level gate as EYCHDDDX, but the band
            // that skips the lookup is U_AGEY 1 to 10. Example with U_AGED 0: U_AGEY 0 passes,
            // U_AGEY 10 skips because 10 is neither below 1 nor above 10, and U_AGEY 11 passes.
            if (patientData.U_AGED < 1)
            {
                // Both bounds are strict, so the end points 1 and 10 are in the skipped band.
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    // X11DDX1 is looked up in ECHDHDDX only when it has content. A 4 written here
                    // can still be replaced by 3 from a SEX pass or by 1 from the final VALIDDDX
                    // test.
                    if (!string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX1))
                    {
                        // G_DDX1 is written only by the U_AGED/U_AGEY passes, the two SEX passes
                        // and the final block. Its possible outcomes from this method are
                        // therefore 4, 3, 1 or its entry value.
                        patientData.G_DDX1 = 4;
                    }
                }
            }
            // Compared with the EYCHDDDX pass, U_AGEY 3 to 10 now falls inside the skipped band.
            // With U_AGED 0 and U_AGEY 5, X11DDX2 is looked up in EYCHDDDX but not in ECHDHDDX.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX2))
                    {
                        patientData.G_DDX2 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX3))
                    {
                        patientData.G_DDX3 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX4))
                    {
                        patientData.G_DDX4 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX5))
                    {
                        patientData.G_DDX5 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX6))
                    {
                        patientData.G_DDX6 = 4;
                    }
                }
            }
            // Trace: U_AGED 0, U_AGEY 0, X11DDX7 in ECHDHDDX, so G_DDX7 becomes 4. If X11DDX7 is
            // also in EFEMLDDX and SEX's string form is "1", the later EFEMLDDX pass turns that 4
            // into 3.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX7))
                    {
                        patientData.G_DDX7 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX8))
                    {
                        patientData.G_DDX8 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX9))
                    {
                        patientData.G_DDX9 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX10))
                    {
                        patientData.G_DDX10 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX11))
                    {
                        patientData.G_DDX11 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX12))
                    {
                        patientData.G_DDX12 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX13))
                    {
                        patientData.G_DDX13 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX14))
                    {
                        patientData.G_DDX14 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX15))
                    {
                        patientData.G_DDX15 = 4;
                    }
                }
            }
            // The outer U_AGED block wraps a single slot's test, so U_AGED is re-evaluated thirty
            // times in this pass. No result is carried from one slot to the next.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX16))
                    {
                        patientData.G_DDX16 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX17))
                    {
                        patientData.G_DDX17 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX18))
                    {
                        patientData.G_DDX18 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX19))
                    {
                        patientData.G_DDX19 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX20))
                    {
                        patientData.G_DDX20 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX21))
                    {
                        patientData.G_DDX21 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX22))
                    {
                        patientData.G_DDX22 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX23))
                    {
                        patientData.G_DDX23 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX24))
                    {
                        patientData.G_DDX24 = 4;
                    }
                }
            }
            // With U_AGED 0 and U_AGEY 10, X11DDX25 is still looked up in EYCHDDDX, because 10 is
            // above 2, but not in ECHDHDDX, because 10 is not above 10. A value listed only in
            // ECHDHDDX therefore stays unmarked by this pass.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX25))
                    {
                        patientData.G_DDX25 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX26))
                    {
                        patientData.G_DDX26 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX27))
                    {
                        patientData.G_DDX27 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX28))
                    {
                        patientData.G_DDX28 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX29))
                    {
                        patientData.G_DDX29 = 4;
                    }
                }
            }
            // Last ECHDHDDX block. The next pass keeps this gate but moves the upper U_AGEY bound
            // from 10 to 19.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 10))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["ECHDHDDX"].Contains(patientData.X11DDX30))
                    {
                        patientData.G_DDX30 = 4;
                    }
                }
            }
            // Starts the EPAADDDX pass, the third with the U_AGED-then-U_AGEY gate. It skips
            // U_AGEY 1 to 19. Example with U_AGED 0: U_AGEY 19 skips and U_AGEY 20 passes, so
            // X11DDX1 is looked up in EPAADDDX only in the second case.
            if (patientData.U_AGED < 1)
            {
                // This pass has the widest skipped band of the three nested passes. Any U_AGEY
                // that passes it, meaning below 1 or above 19, also passes the ECHDHDDX and
                // EYCHDDDX ranges, though each pass looks in a different set.
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    // The lookup is skipped for an empty X11DDX1, so an empty slot 1 is never
                    // marked 4 here. The final block still sets G_PDX to 1 for such a record.
                    if (!string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX1))
                    {
                        // A 4 written to G_DDX1 here reaches the caller only if neither SEX pass
                        // marks X11DDX1 and X11DDX1 is in VALIDDDX.
                        patientData.G_DDX1 = 4;
                    }
                }
            }
            // With U_AGED 0 and U_AGEY 15, X11DDX2 is looked up in EYCHDDDX and ECHDHDDX, since 15
            // is above 2 and above 10. It is not looked up here, since 15 is not above 19.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX2))
                    {
                        patientData.G_DDX2 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX3))
                    {
                        patientData.G_DDX3 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX4))
                    {
                        patientData.G_DDX4 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX5))
                    {
                        patientData.G_DDX5 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX6))
                    {
                        patientData.G_DDX6 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX7))
                    {
                        patientData.G_DDX7 = 4;
                    }
                }
            }
            // U_AGED 0 with U_AGEY 25 passes this gate, because each value is tested on its own,
            // so X11DDX8 is looked up in EPAADDDX.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX8))
                    {
                        patientData.G_DDX8 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX9))
                    {
                        patientData.G_DDX9 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX10))
                    {
                        patientData.G_DDX10 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX11))
                    {
                        patientData.G_DDX11 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX12))
                    {
                        patientData.G_DDX12 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX13))
                    {
                        patientData.G_DDX13 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX14))
                    {
                        patientData.G_DDX14 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX15))
                    {
                        patientData.G_DDX15 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX16))
                    {
                        patientData.G_DDX16 = 4;
                    }
                }
            }
            // Suppose a value is in EPAADDDX, EYCHDDDX and EINFTDDX at once, with U_AGED 0 and
            // U_AGEY 0. Slot 17 is then written with 4 three times, and the result equals a single
            // write.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX17))
                    {
                        patientData.G_DDX17 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX18))
                    {
                        patientData.G_DDX18 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX19))
                    {
                        patientData.G_DDX19 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX20))
                    {
                        patientData.G_DDX20 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX21))
                    {
                        patientData.G_DDX21 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX22))
                    {
                        patientData.G_DDX22 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX23))
                    {
                        patientData.G_DDX23 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX24))
                    {
                        patientData.G_DDX24 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX25))
                    {
                        patientData.G_DDX25 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX26))
                    {
                        patientData.G_DDX26 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX27))
                    {
                        patientData.G_DDX27 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX28))
                    {
                        patientData.G_DDX28 = 4;
                    }
                }
            }
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX29))
                    {
                        patientData.G_DDX29 = 4;
                    }
                }
            }
            // Final EPAADDDX block. Among the later rules, only the EPNEODDX pass still tests
            // U_AGED, and it uses a bound of 28 rather than 1.
            if (patientData.U_AGED < 1)
            {
                if (
                    (patientData.U_AGEY < 1
                        || patientData.U_AGEY > 19))
                {
                    if (!string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EPAADDDX"].Contains(patientData.X11DDX30))
                    {
                        patientData.G_DDX30 = 4;
                    }
                }
            }
            // Starts the EPNEODDX pass, a flat && chain with two numeric terms. U_AGED must be
            // below 28 and U_AGEY below 1; then X11DDX1 must have content and be in EPNEODDX.
            // Example: U_AGED 27 with U_AGEY 0 passes, U_AGED 28 fails, and U_AGED 5 with U_AGEY 1
            // fails on the second term.
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX1))
            {
                // Here U_AGED can be anything below 28. A record with U_AGED 10 and U_AGEY 0 can
                // be marked by EPNEODDX but by none of the earlier passes that need U_AGED below
                // 1.
                patientData.G_DDX1 = 4;
            }
            // The terms run left to right. For a record with U_AGED 30, neither the U_AGEY test
            // nor the EPNEODDX lookup runs for any of the thirty slots.
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX2))
            {
                patientData.G_DDX2 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 4;
            }
            // With U_AGED 3, U_AGEY 0 and X11DDX12 in EPNEODDX, G_DDX12 becomes 4. If X11DDX12
            // holds the same string as X11DDX1, the comparison pass later replaces that 4 with 2.
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 4;
            }
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 4;
            }
            // Last EPNEODDX block. From the next pass on, the rules use U_AGEY alone.
            if (patientData.U_AGED < 28 && patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EPNEODDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 4;
            }
            // Starts the EPINFDDX pass, which tests only U_AGEY. A value below 1 lets X11DDX1 be
            // looked up in EPINFDDX whatever U_AGED holds. Example: U_AGEY 0 passes even with
            // U_AGED 200, while U_AGEY 1 fails.
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX1))
            {
                // With U_AGEY below 1, a value can be marked 4 here even when every U_AGED-gated
                // pass above was skipped, for example at U_AGED 40 and U_AGEY 0.
                patientData.G_DDX1 = 4;
            }
            // An empty X11DDX2 stops the chain before the EPINFDDX lookup, as in every pass, so
            // G_DDX2 keeps its entry value unless a later rule writes it.
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX2))
            {
                patientData.G_DDX2 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 4;
            }
            // For U_AGEY 0 and X11DDX10 in EPINFDDX, G_DDX10 becomes 4. If SEX's string form is
            // "1" and X11DDX10 is in EFEMLDDX, it becomes 3. If X11DDX10 is missing from VALIDDDX,
            // it ends at 1.
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 4;
            }
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 4;
            }
            // Last EPINFDDX block. The next passes switch to U_AGEY bands with a lower and an
            // upper bound but no U_AGED term.
            if (patientData.U_AGEY < 1 && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EPINFDDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 4;
            }
            // Starts the EPUBEDDX pass, the first with no U_AGED level and a skipped band in the
            // middle of the U_AGEY range. U_AGEY 8 to 19 skips the lookup; anything below 8 or
            // above 19 allows it. Example: U_AGEY 7 and 20 pass, while 8 and 19 skip.
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                // X11DDX1 is checked for content before the EPUBEDDX lookup, so an empty slot 1
                // costs no lookup and gets no marker here.
                if (!string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX1))
                {
                    // This 4 is replaced later if X11DDX1 is in a SEX set that SEX's string form
                    // allows, or if X11DDX1 is missing from VALIDDDX.
                    patientData.G_DDX1 = 4;
                }
            }
            // The outer if holds only the U_AGEY test, with no U_AGED level. A record with any
            // U_AGED reaches the lookup whenever U_AGEY lies outside 8 to 19.
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX2))
                {
                    patientData.G_DDX2 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX3))
                {
                    patientData.G_DDX3 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX4))
                {
                    patientData.G_DDX4 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX5))
                {
                    patientData.G_DDX5 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX6))
                {
                    patientData.G_DDX6 = 4;
                }
            }
            // Suppose U_AGEY is 30 and X11DDX7 is in both EPUBEDDX and EMATYDDX. This pass writes
            // 4 because 30 is above 19. The EMATYDDX pass skips, because 30 lies in its band of 10
            // to 60. G_DDX7 still ends at 4 from this block.
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX7))
                {
                    patientData.G_DDX7 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX8))
                {
                    patientData.G_DDX8 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX9))
                {
                    patientData.G_DDX9 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX10))
                {
                    patientData.G_DDX10 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX11))
                {
                    patientData.G_DDX11 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX12))
                {
                    patientData.G_DDX12 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX13))
                {
                    patientData.G_DDX13 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX14))
                {
                    patientData.G_DDX14 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX15))
                {
                    patientData.G_DDX15 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX16))
                {
                    patientData.G_DDX16 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX17))
                {
                    patientData.G_DDX17 = 4;
                }
            }
            // A negative U_AGEY counts as below 8 and passes, like any value under 8.
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX18))
                {
                    patientData.G_DDX18 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX19))
                {
                    patientData.G_DDX19 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX20))
                {
                    patientData.G_DDX20 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX21))
                {
                    patientData.G_DDX21 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX22))
                {
                    patientData.G_DDX22 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX23))
                {
                    patientData.G_DDX23 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX24))
                {
                    patientData.G_DDX24 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX25))
                {
                    patientData.G_DDX25 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX26))
                {
                    patientData.G_DDX26 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX27))
                {
                    patientData.G_DDX27 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX28))
                {
                    patientData.G_DDX28 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX29))
                {
                    patientData.G_DDX29 = 4;
                }
            }
            // Last EPUBEDDX block. The EMATYDDX pass that follows uses a wider middle band.
            if (
                (patientData.U_AGEY < 8
                    || patientData.U_AGEY > 19))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EPUBEDDX"].Contains(patientData.X11DDX30))
                {
                    patientData.G_DDX30 = 4;
                }
            }
            // Starts the EMATYDDX pass, with a skipped band of U_AGEY 10 to 60. A value below 10
            // or above 60 lets X11DDX1 be looked up in EMATYDDX. Example: U_AGEY 9 and 61 pass,
            // while 10 and 60 skip. There is no U_AGED term.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                // The lookup happens only for a non-empty X11DDX1; an empty slot 1 skips it even
                // when U_AGEY is outside the band.
                if (!string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX1))
                {
                    // G_DDX1 may already hold 4 from an earlier pass; writing 4 again leaves it
                    // unchanged.
                    patientData.G_DDX1 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX2))
                {
                    patientData.G_DDX2 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX3))
                {
                    patientData.G_DDX3 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX4))
                {
                    patientData.G_DDX4 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX5))
                {
                    patientData.G_DDX5 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX6))
                {
                    patientData.G_DDX6 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX7))
                {
                    patientData.G_DDX7 = 4;
                }
            }
            // With U_AGEY 5, both this band and the EPUBEDDX band pass, so X11DDX8 is looked up in
            // both sets. A hit in either gives G_DDX8 the same 4.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX8))
                {
                    patientData.G_DDX8 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX9))
                {
                    patientData.G_DDX9 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX10))
                {
                    patientData.G_DDX10 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX11))
                {
                    patientData.G_DDX11 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX12))
                {
                    patientData.G_DDX12 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX13))
                {
                    patientData.G_DDX13 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX14))
                {
                    patientData.G_DDX14 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX15))
                {
                    patientData.G_DDX15 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX16))
                {
                    patientData.G_DDX16 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX17))
                {
                    patientData.G_DDX17 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX18))
                {
                    patientData.G_DDX18 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX19))
                {
                    patientData.G_DDX19 = 4;
                }
            }
            // With U_AGEY 60, X11DDX20 is not looked up here because 60 is not above 60. It is
            // still looked up in EPUBEDDX, because 60 is above 19.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX20))
                {
                    patientData.G_DDX20 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX21))
                {
                    patientData.G_DDX21 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX22))
                {
                    patientData.G_DDX22 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX23))
                {
                    patientData.G_DDX23 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX24))
                {
                    patientData.G_DDX24 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX25))
                {
                    patientData.G_DDX25 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX26))
                {
                    patientData.G_DDX26 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX27))
                {
                    patientData.G_DDX27 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX28))
                {
                    patientData.G_DDX28 = 4;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX29))
                {
                    patientData.G_DDX29 = 4;
                }
            }
            // Last EMATYDDX block. The same band now applies to the X11SRG slots.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EMATYDDX"].Contains(patientData.X11DDX30))
                {
                    patientData.G_DDX30 = 4;
                }
            }
            // Starts the EMATYINT pass. It uses the EMATYDDX band but tests X11SRG1 against
            // EMATYINT, and it writes 3 into G_INT1 rather than 4 into a G_DDX field. Example:
            // U_AGEY 65 with X11SRG1 in EMATYINT sets G_INT1 to 3, while U_AGEY 30 skips.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                // An empty X11SRG1 is not looked up, and G_INT1 keeps its entry value unless a
                // later rule writes it.
                if (!string.IsNullOrEmpty(patientData.X11SRG1) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG1))
                {
                    // 3 is the lowest-ranked G_INT marker. The EFEMLINT and EMALEINT passes can
                    // replace it with 2, and the VALIDINT pass with 1. A 3 reaches the caller only
                    // when X11SRG1 is in VALIDINT and neither SEX pass marked it.
                    patientData.G_INT1 = 3;
                }
            }
            // Only four passes write the G_INT fields: this one, the two SEX passes over X11SRG
            // and the VALIDINT pass. None of the X11DDX rules touch them.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG2) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG2))
                {
                    patientData.G_INT2 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG3) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG3))
                {
                    patientData.G_INT3 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG4) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG4))
                {
                    patientData.G_INT4 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG5) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG5))
                {
                    patientData.G_INT5 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG6) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG6))
                {
                    patientData.G_INT6 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG7) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG7))
                {
                    patientData.G_INT7 = 3;
                }
            }
            // Each X11SRG slot pairs with the G_INT field of the same number, so X11SRG8 goes with
            // G_INT8. X11SRG1 gets no special handling, unlike X11DDX1, and X11SRG slots are never
            // compared with one another.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG8) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG8))
                {
                    patientData.G_INT8 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG9) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG9))
                {
                    patientData.G_INT9 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG10) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG10))
                {
                    patientData.G_INT10 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG11) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG11))
                {
                    patientData.G_INT11 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG12) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG12))
                {
                    patientData.G_INT12 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG13) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG13))
                {
                    patientData.G_INT13 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG14) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG14))
                {
                    patientData.G_INT14 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG15) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG15))
                {
                    patientData.G_INT15 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG16) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG16))
                {
                    patientData.G_INT16 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG17) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG17))
                {
                    patientData.G_INT17 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG18) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG18))
                {
                    patientData.G_INT18 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG19) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG19))
                {
                    patientData.G_INT19 = 3;
                }
            }
            // Trace: U_AGEY 5, X11SRG20 in EMATYINT but absent from VALIDINT. This block writes 3
            // and the VALIDINT pass later writes 1.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG20) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG20))
                {
                    patientData.G_INT20 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG21) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG21))
                {
                    patientData.G_INT21 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG22) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG22))
                {
                    patientData.G_INT22 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG23) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG23))
                {
                    patientData.G_INT23 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG24) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG24))
                {
                    patientData.G_INT24 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG25) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG25))
                {
                    patientData.G_INT25 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG26) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG26))
                {
                    patientData.G_INT26 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG27) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG27))
                {
                    patientData.G_INT27 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG28) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG28))
                {
                    patientData.G_INT28 = 3;
                }
            }
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG29) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG29))
                {
                    patientData.G_INT29 = 3;
                }
            }
            // Last EMATYINT block. The method returns to the X11DDX slots with three passes that
            // set only an upper limit on U_AGEY.
            if (
                (patientData.U_AGEY < 10
                    || patientData.U_AGEY > 60))
            {
                if (!string.IsNullOrEmpty(patientData.X11SRG30) && referenceValues.Edit["EMATYINT"].Contains(patientData.X11SRG30))
                {
                    patientData.G_INT30 = 3;
                }
            }
            // Starts the EADULDDX pass, a one-sided test. U_AGEY below 15 allows the lookup, with
            // no lower bound and no U_AGED term. Example: U_AGEY 14 passes and 15 fails.
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX1))
            {
                // This pass and the two after it give three cut-offs on U_AGEY: 15, 18 and 30. For
                // a value in all three sets with U_AGEY 16, only the EAD18DDX and EMATUDDX passes
                // mark it.
                patientData.G_DDX1 = 4;
            }
            // A U_AGEY of 0 or below also passes, so every record that passed the EPINFDDX pass
            // passes this one too.
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX2))
            {
                patientData.G_DDX2 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 4;
            }
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 4;
            }
            // Last EADULDDX block. The next cut-off is 18.
            if (patientData.U_AGEY < 15 && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EADULDDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 4;
            }
            // Starts the EAD18DDX pass. U_AGEY below 18 allows the lookup: 17 passes, 18 fails.
            // Every record that passes the EADULDDX cut-off of 15 also passes this one.
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX1))
            {
                // A hit writes the same 4 as the earlier passes, so it adds no new outcome for a
                // slot that an earlier pass already marked.
                patientData.G_DDX1 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX2))
            {
                patientData.G_DDX2 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 4;
            }
            // Trace: U_AGEY 17, and X11DDX16 is in EAD18DDX and equal to X11DDX1. This block
            // writes 4, the comparison pass then writes 2, and the VALIDDDX pass writes 1 only if
            // X11DDX16 is missing from VALIDDDX.
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 4;
            }
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 4;
            }
            // Last EAD18DDX block. The next cut-off is 30.
            if (patientData.U_AGEY < 18 && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EAD18DDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 4;
            }
            // Starts the EMATUDDX pass. U_AGEY below 30 allows the lookup: 29 passes, 30 fails.
            // This is the last rule gated on U_AGEY; the SEX passes follow.
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX1))
            {
                // After this block, slot 2 can still change only through the SEX passes, the
                // comparison with X11DDX1 and the VALIDDDX miss.
                patientData.G_DDX1 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX2))
            {
                patientData.G_DDX2 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 4;
            }
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 4;
            }
            // This pass ends the U_AGEY-gated writes to the G_DDX fields. Every 4 this method
            // writes comes from one of the eleven X11DDX passes above.
            if (patientData.U_AGEY < 30 && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EMATUDDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 4;
            }
            // Starts the EFEMLDDX pass, beginning at slot 2. The literal "2,3" is split on commas
            // into the strings "2" and "3", and the string form of SEX is searched for in that
            // list. The rule runs only when SEX is not found. So a SEX whose string form is "1"
            // allows the EFEMLDDX lookup for X11DDX2, while "2" or "3" blocks it. Split and ToList
            // rebuild the list in every block.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX2))
            {
                // This pass writes 3, which replaces any 4 from the U_AGEY-gated passes. The
                // comparison with X11DDX1 can replace it with 2, and the VALIDDDX pass with 1.
                patientData.G_DDX2 = 3;
            }
            // The SEX test gives the same answer in every block of this pass, so either all thirty
            // EFEMLDDX lookups can happen or none can. Each slot's own value then decides its
            // result.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 3;
            }
            // A SEX whose string form is "0" is in neither "2,3" nor "1,3", so both this pass and
            // the EMALEDDX pass can mark X11DDX7. Both write 3, so the result is the same
            // whichever pass matched.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 3;
            }
            // Trace: SEX string "1", U_AGEY 5, and X11DDX18 is in EMATYDDX and EFEMLDDX. G_DDX18
            // goes 4, then 3 here, and ends at 3 if X11DDX18 is in VALIDDDX and differs from
            // X11DDX1.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 3;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 3;
            }
            // Slot 30 here is followed by slot 1, not preceded by it, unlike the earlier passes.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 3;
            }
            // X11DDX1 is tested after slot 30 rather than first. Each block writes a different
            // field and no block reads a G_ field, so a block's position within the pass changes
            // no result.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EFEMLDDX"].Contains(patientData.X11DDX1))
            {
                // G_DDX1 can receive 3 here. The comparison pass never writes G_DDX1, so this 3 is
                // replaced only by 1, when X11DDX1 is missing from VALIDDDX.
                patientData.G_DDX1 = 3;
            }
            // Starts the EFEMLINT pass. It uses the same SEX gate as EFEMLDDX, tests X11SRG1
            // against EFEMLINT, and writes 2 into G_INT1. Example: SEX string "1" with X11SRG1 in
            // EFEMLINT sets G_INT1 to 2.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG1) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG1))
            {
                // A 2 here replaces a 3 from the EMATYINT pass. It is replaced in turn by 1 if
                // X11SRG1 is missing from VALIDINT.
                patientData.G_INT1 = 2;
            }
            // SEX's string form "2" or "3" blocks this whole pass, so no X11SRG slot can get 2
            // from EFEMLINT for such a record.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG2) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG2))
            {
                patientData.G_INT2 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG3) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG3))
            {
                patientData.G_INT3 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG4) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG4))
            {
                patientData.G_INT4 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG5) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG5))
            {
                patientData.G_INT5 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG6) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG6))
            {
                patientData.G_INT6 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG7) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG7))
            {
                patientData.G_INT7 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG8) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG8))
            {
                patientData.G_INT8 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG9) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG9))
            {
                patientData.G_INT9 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG10) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG10))
            {
                patientData.G_INT10 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG11) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG11))
            {
                patientData.G_INT11 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG12) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG12))
            {
                patientData.G_INT12 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG13) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG13))
            {
                patientData.G_INT13 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG14) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG14))
            {
                patientData.G_INT14 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG15) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG15))
            {
                patientData.G_INT15 = 2;
            }
            // Trace: SEX string "1", U_AGEY 70, and X11SRG16 is in both EMATYINT and EFEMLINT and
            // in VALIDINT. G_INT16 goes 3, then 2 here, and keeps the 2.
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG16) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG16))
            {
                patientData.G_INT16 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG17) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG17))
            {
                patientData.G_INT17 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG18) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG18))
            {
                patientData.G_INT18 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG19) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG19))
            {
                patientData.G_INT19 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG20) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG20))
            {
                patientData.G_INT20 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG21) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG21))
            {
                patientData.G_INT21 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG22) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG22))
            {
                patientData.G_INT22 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG23) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG23))
            {
                patientData.G_INT23 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG24) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG24))
            {
                patientData.G_INT24 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG25) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG25))
            {
                patientData.G_INT25 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG26) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG26))
            {
                patientData.G_INT26 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG27) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG27))
            {
                patientData.G_INT27 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG28) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG28))
            {
                patientData.G_INT28 = 2;
            }
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG29) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG29))
            {
                patientData.G_INT29 = 2;
            }
            // Last EFEMLINT block. The EMALEDDX and EMALEINT passes repeat this structure with the
            // list "1,3".
            if (!"2,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG30) && referenceValues.Edit["EFEMLINT"].Contains(patientData.X11SRG30))
            {
                patientData.G_INT30 = 2;
            }
            // Starts the EMALEDDX pass, which mirrors EFEMLDDX with the list "1,3". The EMALEDDX
            // lookup is allowed only when SEX's string form is neither "1" nor "3": "2" allows it,
            // while "1" and "3" block it. SEX "3" blocks both sexed passes, so neither EFEMLDDX
            // nor EMALEDDX can mark any slot for that record.
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX2) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX2))
            {
                // This pass writes the same 3 as EFEMLDDX. A slot matched by both passes, which
                // needs SEX's string form to be outside "1", "2" and "3", ends with the same value
                // as a slot matched by one.
                patientData.G_DDX2 = 3;
            }
            // As in the EFEMLDDX pass, the SEX test gives one answer for every block here, and
            // only membership of each slot's value in EMALEDDX varies.
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX3) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX4) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX5) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX6) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX7) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX8) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX9) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX10) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX11) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX12) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX13) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX14) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX15) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX15))
            {
                // Trace: SEX string "2", and X11DDX15 is in EMALEDDX and in VALIDDDX but differs
                // from X11DDX1. G_DDX15 ends at 3 whatever the U_AGEY passes wrote.
                patientData.G_DDX15 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX16) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX17) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX18) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX19) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX20) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX21) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX22) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX23) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX24) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX25) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX26) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX27) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX28) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX29) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 3;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX30) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 3;
            }
            // Slot 1 is again checked last in the pass, which has no effect on results because
            // each block writes its own field.
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["EMALEDDX"].Contains(patientData.X11DDX1))
            {
                // Same reasoning as for EFEMLDDX: only a VALIDDDX miss on X11DDX1 can still
                // replace this 3.
                patientData.G_DDX1 = 3;
            }
            // Starts the EMALEINT pass. It applies the "1,3" gate to X11SRG1 against EMALEINT and
            // writes 2. Example: SEX string "2" with X11SRG1 in EMALEINT sets G_INT1 to 2.
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG1) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG1))
            {
                // After this block, G_INT1 can change only through the VALIDINT pass.
                patientData.G_INT1 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG2) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG2))
            {
                patientData.G_INT2 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG3) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG3))
            {
                patientData.G_INT3 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG4) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG4))
            {
                patientData.G_INT4 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG5) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG5))
            {
                patientData.G_INT5 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG6) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG6))
            {
                patientData.G_INT6 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG7) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG7))
            {
                patientData.G_INT7 = 2;
            }
            // Trace: SEX string "2", and X11SRG8 is in EMALEINT but missing from VALIDINT. G_INT8
            // is 2 after this block and 1 at the end.
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG8) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG8))
            {
                patientData.G_INT8 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG9) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG9))
            {
                patientData.G_INT9 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG10) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG10))
            {
                patientData.G_INT10 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG11) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG11))
            {
                patientData.G_INT11 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG12) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG12))
            {
                patientData.G_INT12 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG13) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG13))
            {
                patientData.G_INT13 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG14) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG14))
            {
                patientData.G_INT14 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG15) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG15))
            {
                patientData.G_INT15 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG16) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG16))
            {
                patientData.G_INT16 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG17) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG17))
            {
                patientData.G_INT17 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG18) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG18))
            {
                patientData.G_INT18 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG19) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG19))
            {
                patientData.G_INT19 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG20) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG20))
            {
                patientData.G_INT20 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG21) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG21))
            {
                patientData.G_INT21 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG22) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG22))
            {
                patientData.G_INT22 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG23) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG23))
            {
                patientData.G_INT23 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG24) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG24))
            {
                patientData.G_INT24 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG25) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG25))
            {
                patientData.G_INT25 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG26) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG26))
            {
                patientData.G_INT26 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG27) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG27))
            {
                patientData.G_INT27 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG28) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG28))
            {
                patientData.G_INT28 = 2;
            }
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG29) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG29))
            {
                patientData.G_INT29 = 2;
            }
            // Last EMALEINT block. The SEX-gated rules end here.
            if (!"1,3".Split(new char[]
            {
                ','
            }).ToList().Contains(patientData.SEX.ToString()) && !string.IsNullOrEmpty(patientData.X11SRG30) && referenceValues.Edit["EMALEINT"].Contains(patientData.X11SRG30))
            {
                patientData.G_INT30 = 2;
            }
            // Starts the comparison pass. It compares X11DDX2 with X11DDX1 using C# string ==, an
            // ordinal, case-sensitive comparison. "A1" and "a1" do not match, and neither do
            // strings that differ only by spaces. An empty X11DDX2 is skipped, and a null or empty
            // X11DDX1 cannot equal a non-empty X11DDX2.
            if (!string.IsNullOrEmpty(patientData.X11DDX2) && patientData.X11DDX1 == patientData.X11DDX2)
            {
                // 2 replaces any 3 or 4 already in G_DDX2, and only a VALIDDDX miss on X11DDX2
                // replaces it with 1. A value repeating X11DDX1 therefore ends as 2 whenever
                // VALIDDDX contains it.
                patientData.G_DDX2 = 2;
            }
            // Each slot is compared only with X11DDX1. Two slots that match each other but not
            // X11DDX1, such as X11DDX3 and X11DDX4 both holding "B", are not marked by this pass.
            if (!string.IsNullOrEmpty(patientData.X11DDX3) && patientData.X11DDX1 == patientData.X11DDX3)
            {
                patientData.G_DDX3 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX4) && patientData.X11DDX1 == patientData.X11DDX4)
            {
                patientData.G_DDX4 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX5) && patientData.X11DDX1 == patientData.X11DDX5)
            {
                patientData.G_DDX5 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX6) && patientData.X11DDX1 == patientData.X11DDX6)
            {
                patientData.G_DDX6 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX7) && patientData.X11DDX1 == patientData.X11DDX7)
            {
                patientData.G_DDX7 = 2;
            }
            // If X11DDX1 is itself missing from VALIDDDX, a slot repeating it is marked 2 here and
            // then 1 by the VALIDDDX pass, because the same string fails the same lookup.
            if (!string.IsNullOrEmpty(patientData.X11DDX8) && patientData.X11DDX1 == patientData.X11DDX8)
            {
                patientData.G_DDX8 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX9) && patientData.X11DDX1 == patientData.X11DDX9)
            {
                patientData.G_DDX9 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX10) && patientData.X11DDX1 == patientData.X11DDX10)
            {
                patientData.G_DDX10 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX11) && patientData.X11DDX1 == patientData.X11DDX11)
            {
                patientData.G_DDX11 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX12) && patientData.X11DDX1 == patientData.X11DDX12)
            {
                patientData.G_DDX12 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX13) && patientData.X11DDX1 == patientData.X11DDX13)
            {
                patientData.G_DDX13 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX14) && patientData.X11DDX1 == patientData.X11DDX14)
            {
                patientData.G_DDX14 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX15) && patientData.X11DDX1 == patientData.X11DDX15)
            {
                patientData.G_DDX15 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX16) && patientData.X11DDX1 == patientData.X11DDX16)
            {
                patientData.G_DDX16 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX17) && patientData.X11DDX1 == patientData.X11DDX17)
            {
                patientData.G_DDX17 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX18) && patientData.X11DDX1 == patientData.X11DDX18)
            {
                patientData.G_DDX18 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX19) && patientData.X11DDX1 == patientData.X11DDX19)
            {
                patientData.G_DDX19 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX20) && patientData.X11DDX1 == patientData.X11DDX20)
            {
                patientData.G_DDX20 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX21) && patientData.X11DDX1 == patientData.X11DDX21)
            {
                patientData.G_DDX21 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX22) && patientData.X11DDX1 == patientData.X11DDX22)
            {
                patientData.G_DDX22 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX23) && patientData.X11DDX1 == patientData.X11DDX23)
            {
                patientData.G_DDX23 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX24) && patientData.X11DDX1 == patientData.X11DDX24)
            {
                patientData.G_DDX24 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX25) && patientData.X11DDX1 == patientData.X11DDX25)
            {
                patientData.G_DDX25 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX26) && patientData.X11DDX1 == patientData.X11DDX26)
            {
                patientData.G_DDX26 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX27) && patientData.X11DDX1 == patientData.X11DDX27)
            {
                patientData.G_DDX27 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX28) && patientData.X11DDX1 == patientData.X11DDX28)
            {
                patientData.G_DDX28 = 2;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX29) && patientData.X11DDX1 == patientData.X11DDX29)
            {
                patientData.G_DDX29 = 2;
            }
            // Last comparison block. There is no comparison block for slot 1, so G_DDX1 never
            // receives 2.
            if (!string.IsNullOrEmpty(patientData.X11DDX30) && patientData.X11DDX1 == patientData.X11DDX30)
            {
                patientData.G_DDX30 = 2;
            }
            // X11DDX1 found in UNACCPDX sets G_PDX to 2. This is the only write of 2 to G_PDX, and
            // the final block replaces it with 1 if X11DDX1 is also absent from VALIDDDX.
            if (!string.IsNullOrEmpty(patientData.X11DDX1) && referenceValues.Edit["UNACCPDX"].Contains(patientData.X11DDX1))
            {
                // This method never sets G_PDX to 3 or 4. Its outcomes are 2, 1 or its entry
                // value.
                patientData.G_PDX = 2;
            }
            // Starts the VALIDINT pass, a negated membership test. A non-empty X11SRG1 that
            // VALIDINT does not contain sets G_INT1 to 1, and an empty slot is left alone. No
            // later block writes G_INT fields, so a 1 written here is final.
            if (!string.IsNullOrEmpty(patientData.X11SRG1) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG1))
            {
                // Example: X11SRG1 listed in EFEMLINT, so G_INT1 was set to 2 earlier. If VALIDINT
                // lacks X11SRG1, G_INT1 ends at 1; if VALIDINT contains it, G_INT1 keeps the 2.
                patientData.G_INT1 = 1;
            }
            // As in every pass, slots are independent, so a miss in X11SRG2 does not affect G_INT1
            // or G_INT3.
            if (!string.IsNullOrEmpty(patientData.X11SRG2) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG2))
            {
                patientData.G_INT2 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG3) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG3))
            {
                patientData.G_INT3 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG4) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG4))
            {
                patientData.G_INT4 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG5) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG5))
            {
                patientData.G_INT5 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG6) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG6))
            {
                patientData.G_INT6 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG7) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG7))
            {
                patientData.G_INT7 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG8) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG8))
            {
                patientData.G_INT8 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG9) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG9))
            {
                patientData.G_INT9 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG10) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG10))
            {
                patientData.G_INT10 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG11) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG11))
            {
                patientData.G_INT11 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG12) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG12))
            {
                patientData.G_INT12 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG13) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG13))
            {
                patientData.G_INT13 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG14) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG14))
            {
                patientData.G_INT14 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG15) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG15))
            {
                patientData.G_INT15 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG16) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG16))
            {
                patientData.G_INT16 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG17) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG17))
            {
                patientData.G_INT17 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG18) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG18))
            {
                patientData.G_INT18 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG19) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG19))
            {
                patientData.G_INT19 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG20) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG20))
            {
                patientData.G_INT20 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG21) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG21))
            {
                patientData.G_INT21 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG22) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG22))
            {
                patientData.G_INT22 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG23) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG23))
            {
                patientData.G_INT23 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG24) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG24))
            {
                patientData.G_INT24 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG25) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG25))
            {
                patientData.G_INT25 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG26) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG26))
            {
                patientData.G_INT26 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG27) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG27))
            {
                patientData.G_INT27 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG28) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG28))
            {
                patientData.G_INT28 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11SRG29) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG29))
            {
                patientData.G_INT29 = 1;
            }
            // Last VALIDINT block. The X11DDX slots get the same test next.
            if (!string.IsNullOrEmpty(patientData.X11SRG30) && !referenceValues.Edit["VALIDINT"].Contains(patientData.X11SRG30))
            {
                patientData.G_INT30 = 1;
            }
            // Starts the VALIDDDX pass over X11DDX2 to X11DDX30. Slot 1 is left to the final
            // block, which also sets G_PDX. These are the last writes to these fields, so a 1 here
            // overrides every earlier marker.
            if (!string.IsNullOrEmpty(patientData.X11DDX2) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX2))
            {
                // Example: G_DDX2 holds 2 from the comparison pass, but X11DDX2 is missing from
                // VALIDDDX, so it ends at 1.
                patientData.G_DDX2 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX3) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX3))
            {
                patientData.G_DDX3 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX4) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX4))
            {
                patientData.G_DDX4 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX5) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX5))
            {
                patientData.G_DDX5 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX6) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX6))
            {
                patientData.G_DDX6 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX7) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX7))
            {
                patientData.G_DDX7 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX8) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX8))
            {
                patientData.G_DDX8 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX9) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX9))
            {
                patientData.G_DDX9 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX10) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX10))
            {
                patientData.G_DDX10 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX11) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX11))
            {
                patientData.G_DDX11 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX12) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX12))
            {
                patientData.G_DDX12 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX13) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX13))
            {
                patientData.G_DDX13 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX14) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX14))
            {
                patientData.G_DDX14 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX15) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX15))
            {
                patientData.G_DDX15 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX16) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX16))
            {
                patientData.G_DDX16 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX17) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX17))
            {
                patientData.G_DDX17 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX18) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX18))
            {
                patientData.G_DDX18 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX19) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX19))
            {
                patientData.G_DDX19 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX20) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX20))
            {
                patientData.G_DDX20 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX21) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX21))
            {
                patientData.G_DDX21 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX22) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX22))
            {
                patientData.G_DDX22 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX23) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX23))
            {
                patientData.G_DDX23 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX24) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX24))
            {
                patientData.G_DDX24 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX25) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX25))
            {
                patientData.G_DDX25 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX26) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX26))
            {
                patientData.G_DDX26 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX27) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX27))
            {
                patientData.G_DDX27 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX28) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX28))
            {
                patientData.G_DDX28 = 1;
            }
            if (!string.IsNullOrEmpty(patientData.X11DDX29) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX29))
            {
                patientData.G_DDX29 = 1;
            }
            // Last VALIDDDX block for the numbered slots. Slot 1 follows, with separate handling.
            if (!string.IsNullOrEmpty(patientData.X11DDX30) && !referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX30))
            {
                patientData.G_DDX30 = 1;
            }
            // Sets G_PDX to 1 when X11DDX1 is missing from VALIDDDX or is null or empty. The
            // lookup is the left operand of ||, so it runs for every record, including one whose
            // X11DDX1 is empty. The emptiness test adds only records the lookup did not already
            // select.
            if (!referenceValues.Edit["VALIDDDX"].Contains(patientData.X11DDX1) || string.IsNullOrEmpty(patientData.X11DDX1))
            {
                // This 1 replaces a 2 that the UNACCPDX block may have written.
                patientData.G_PDX = 1;
                // G_DDX1 is set only when X11DDX1 has content. An empty X11DDX1 gives G_PDX 1 and
                // leaves G_DDX1 at its entry value, while a non-empty value missing from VALIDDDX
                // gives 1 in both fields.
                if (!string.IsNullOrEmpty(patientData.X11DDX1))
                {
                    patientData.G_DDX1 = 1;
                }
            }
            // Returns patientData after every rule has run. No exception handling surrounds the
            // rules, so an exception from any lookup propagates to the caller before this return.
            return patientData;
        }
    }
}
