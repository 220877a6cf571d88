/*
 * Validates and normalises one patient record's demographic fields in place, marking failures in
 * status fields rather than rejecting the record. Age, length of stay, same-day flag, hours of
 * ventilation, admission weight, separation mode and sex are checked in turn, mostly writing 2
 * into the matching G_ field on failure. For infants the weight steps choose a value for U_ADMW
 * and build a two-character G_ADMW code, and each later step reads characters written by earlier
 * ones, so their order matters. Weights of 100 to 399 pass only with a diagnosis code in the
 * LOWADMWT list.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System;
using System.Linq;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    public class DemographicEdit
    {
        
        /// <summary>
        /// The checks only ever set status fields and never clear them, so values already set on p
        /// survive. G_ADMW must hold at least two characters, both digits, because Substring and
        /// Convert.ToInt32 read them; otherwise this throws.
        /// </summary>
        public static PatientData ExecuteDemographicEdit(PatientData p, AllReferenceValues referenceValues)
        {

            // && binds tighter than ||, so only the pairs (-1,-1) and (0,0) are flagged here;
            // mixed pairs such as years -1 with days 0 fall through to the next checks.
            if (p.U_AGEY == -1 && p.U_AGED == -1 || p.U_AGEY == 0 && p.U_AGED == 0)
            {
                p.G_AGE = 2;
            }


            // This and the next two checks run only while G_AGE is still 0, so the first failure
            // skips the rest. When days are absent (0 or -1), years must lie in 0..124; years -1
            // with days 0 fails because -1 < 0.
            if (p.G_AGE == 0)
            {
                if (p.U_AGED == 0 || p.U_AGED == -1)
                {
                    if (p.U_AGEY < 0 || p.U_AGEY > 124)
                    {
                        p.G_AGE = 2;
                    }
                }
            }

            // When years are absent, days must lie in 0..365; for example years 0 with days 400 is
            // flagged.
            if (p.G_AGE == 0)
            {
                if (p.U_AGEY == 0 || p.U_AGEY == -1)
                {
                    if (p.U_AGED < 0 || p.U_AGED > 365)
                    {
                        p.G_AGE = 2;
                    }
                }
            }


            // Both units carrying a value (neither 0 nor -1) is flagged, so only one of years or
            // days may hold the age; for example years 2 with days 10 fails.
            if (p.G_AGE == 0)
            {
                if (p.U_AGED != -1 && p.U_AGED != 0)
                {
                    if (p.U_AGEY != -1 && p.U_AGEY != 0)
                    {
                        p.G_AGE = 2;
                    }
                }
            }


            // Length of stay must lie in 1..99999; 0 and any negative value fail the first test.
            if (p.U_LOS < 1)
            {
                p.G_LOS = 2;
            }
            else if (p.U_LOS > 99999)
            {
                p.G_LOS = 2;
            }
            else if (p.U_LOS == -1)
            {
                p.G_LOS = 2;
            }


            // The same-day flag may only be 0 or 1; any other value, such as 2 or -1, sets G_SDF
            // to 2.
            if (p.U_SDF != 0)
            {
                if (p.U_SDF != 1)
                {
                    p.G_SDF = 2;
                }
            }


            // Unlike the other checks, this writes 1 when hours of ventilation lie in 1..9999; 0,
            // negatives and larger values leave G_HMV unchanged.
            if (p.HMV > 0)
            {
                if (p.HMV <= 9999)
                {
                    p.G_HMV = 1;
                }
            }


            // The weight steps apply to infants, meaning years 0 or -1 and days 1..365. A recorded
            // weight of 400..9999 is accepted outright; 100..399 is accepted only if any of the
            // thirty diagnosis codes is in the LOWADMWT list.
            if (p.U_AGEY == 0 || p.U_AGEY == -1)
            {
                if (p.U_AGED > 0)
                {
                    if (p.U_AGED < 366)
                    {
                        if (p.ADM_WT >= 400 && p.ADM_WT <= 9999 ||
                            p.ADM_WT >= 100 && p.ADM_WT <= 399 && (
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX1) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX2) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX3) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX4) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX5) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX6) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX7) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX8) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX9) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX10) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX11) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX12) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX13) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX14) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX15) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX16) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX17) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX18) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX19) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX20) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX21) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX22) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX23) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX24) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX25) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX26) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX27) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX28) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX29) ||
                                referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX30))
                        )
                        {
                            p.U_ADMW = p.ADM_WT;
                            // The first character becomes 1 while the second is kept; this
                            // non-zero first character stops both fallback steps below.
                            p.G_ADMW = "1" + p.G_ADMW.Substring(1, 1);
                        }
                    }
                }
            }


            // Fallback when no weight was recorded (0 or -1): weight defaults to 2500 and the
            // first character becomes 2. For example, a 30-day-old with ADM_WT 0 ends with U_ADMW
            // 2500.
            if (Convert.ToInt32(p.G_ADMW.Substring(0, 1)) == 0)
            {
                if (p.U_AGEY == 0 || p.U_AGEY == -1)
                {
                    if (p.U_AGED > 0)
                    {
                        if (p.U_AGED < 366)
                        {
                            if (p.ADM_WT == -1 || p.ADM_WT == 0)
                            {
                                p.U_ADMW = 2500;
                                p.G_ADMW = "2" + p.G_ADMW.Substring(1, 1);
                            }
                        }
                    }
                }
            }


            // Last fallback for an infant whose recorded weight was neither accepted nor missing,
            // such as 50, or 300 with no listed diagnosis. U_ADMW is zeroed and the first
            // character becomes 1, so an infant whose first character started at 0 always leaves
            // these three steps with it non-zero.
            if (Convert.ToInt32(p.G_ADMW.Substring(0, 1)) == 0)
            {
                if (p.U_AGEY == 0 || p.U_AGEY == -1)
                {
                    if (p.U_AGED > 0)
                    {
                        if (p.U_AGED < 366)
                        {
                            p.U_ADMW = 0;
                            p.G_ADMW = "1" + p.G_ADMW.Substring(1, 1);
                        }
                    }
                }
            }


            // Range check on the chosen weight, writing 1 into the second character when it is
            // below 100, above 9999, or 100..399 with none of the diagnosis codes listed. A zeroed
            // weight always fails here (0 < 100), while the 2500 default never does.
            if (p.U_AGEY == 0 || p.U_AGEY == -1)
            {
                if (p.U_AGED > 0)
                {
                    if (p.U_AGED < 366)
                    {
                        if (p.U_ADMW < 100 || p.U_ADMW > 9999 ||
                            p.U_ADMW >= 100 && p.U_ADMW <= 399 && (
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX1) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX2) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX3) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX4) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX5) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX6) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX7) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX8) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX9) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX10) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX11) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX12) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX13) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX14) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX15) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX16) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX17) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX18) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX19) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX20) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX21) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX22) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX23) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX24) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX25) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX26) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX27) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX28) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX29) &&
                                !referenceValues.Edit["LOWADMWT"].Contains(p.X11DDX30))
                        )
                        {
                            p.G_ADMW = p.G_ADMW.Substring(0, 1) + "1";
                        }
                    }
                }
            }


            // Runs only if the range check left the second character at 0. A weight of 400..2499
            // with days 101..365 sets it to 2; for example days 120 and weight 2000 gives a second
            // character of 2. Unlike the steps above, years are not tested here.
            if (Convert.ToInt32(p.G_ADMW.Substring(1, 1)) == 0)
            {
                if (p.U_ADMW >= 400 && p.U_ADMW < 2500)
                {
                    if (p.U_AGED > 100)
                    {
                        if (p.U_AGED < 366)
                        {
                            p.G_ADMW = p.G_ADMW.Substring(0, 1) + "2";
                        }
                    }
                }
            }


            // Separation mode is compared as text against the strings 1 to 9, so only those
            // single-digit values pass; 0, 10 or any negative value sets G_SEP_MODE to 2.
            if (!"1,2,3,4,5,6,7,8,9".Split(',').ToList().Contains(p.SEP_MODE.ToString()))
            {
                p.G_SEP_MODE = 2;
            }


            if (p.SEX == "M" || p.SEX == "m")
            {
                p.SEX = "1";
            }
            if (p.SEX == "F" || p.SEX == "f")
            {
                p.SEX = "2";
            }
            if (p.SEX == "I" || p.SEX == "i")
            {
                p.SEX = "3";
            }
            if (p.SEX == "U" || p.SEX == "u")
            {
                p.SEX = "9";
            }
            // Anything left outside 1, 2, 3 and 9, such as an empty string or another letter, sets
            // G_SEX to 2. A null SEX throws here because ToString is called on it.
            if (!"1,2,3,9".Split(',').ToList().Contains(p.SEX.ToString()))
            {
                p.G_SEX = 2;
            }



            // The same instance that was passed in is returned, so a caller holding p already sees
            // every change.
            return p;

        }


    }

}
