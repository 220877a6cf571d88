using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.Logic
{
    /// <summary>
    /// Calculations class
    /// </summary>
    public class Calculations
    {
        /// <summary>
        /// IsLeapYear
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static bool IsLeapYear(DateTime date)
        {
            // For a date on or before 28 February, the year being checked is the one before,
            // because the span back to the same day a year earlier crosses that year's February;
            // after that it is the date's own year.
            DateTime yearBefore = date.AddYears(-1);

            // The bound is midnight on 28 February, so a date on that day with a time of day falls
            // into the later branch.
            if ((date <= new DateTime(date.Year, 2, 28)))
            {
                if (DateTime.DaysInMonth(yearBefore.Year, 2) == 29)
                {
                    return true;
                }
                return false;
            }

            if (DateTime.DaysInMonth(date.Year, 2) == 29)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// CalculateVariables
        /// </summary>
        /// <param name="s"></param>
        /// <param name="referenceValues"></param>
        /// <returns></returns>
        public static PatientData CalculateVariables(PatientData s, AllReferenceValues referenceValues)
        {
            // This is the same object as the input, so every field set below changes the caller's
            // record as well.
            PatientData local_record = s;
            DateTime local_AUFNDAT;

            // DateTime's default value marks a date that was not supplied; -1 marks a length of
            // stay that could not be derived.
            if (local_record.ADM_DATE == new DateTime(1, 1, 1) || local_record.SEP_DATE == new DateTime(1, 1, 1))
            {
                local_record.C_LOS = -1;
            }
            else if (local_record.ADM_DATE > local_record.SEP_DATE)
            {
                local_record.C_LOS = -1;
            }
            else if (local_record.SEP_DATE > local_record.ADM_DATE && (local_record.LEAVEDAYS_enteredEmpty || (!local_record.LEAVEDAYS_enteredEmpty && local_record.LEAVEDAYS >= 0 && local_record.LEAVEDAYS < (local_record.SEP_DATE - local_record.ADM_DATE).Days)))
            {
                if (local_record.LEAVEDAYS_enteredEmpty)
                {
                    local_record.C_LOS = (local_record.SEP_DATE - local_record.ADM_DATE).Days;
                }
                else
                {
                    // Leave days are subtracted only when they are from 0 to strictly fewer than
                    // the span; -1 (unknown) and other negative values go to the branches below.
                    // Example: admitted 1 March, separated 11 March, 3 leave days gives 10 - 3 =
                    // 7.
                    local_record.C_LOS = (local_record.SEP_DATE - local_record.ADM_DATE).Days - local_record.LEAVEDAYS;

                }
            }

            else if (local_record.SEP_DATE > local_record.ADM_DATE && local_record.LEAVEDAYS == (local_record.SEP_DATE - local_record.ADM_DATE).Days)
            {
                // Leave equal to the whole span counts as one day rather than zero.
                local_record.C_LOS = 1;
            }
            else if (local_record.SEP_DATE > local_record.ADM_DATE && local_record.LEAVEDAYS == -1)
            {
                local_record.C_LOS = (local_record.SEP_DATE - local_record.ADM_DATE).Days;

            }
            else if (local_record.SEP_DATE > local_record.ADM_DATE && (local_record.LEAVEDAYS < 0 || local_record.LEAVEDAYS > 9999))
            {
                local_record.C_LOS = -1;
            }
            else if (local_record.SEP_DATE == local_record.ADM_DATE)
            {
                // A same-day episode counts as one day.
                local_record.C_LOS = 1;
            }


            // If both the computed and the supplied stay fall within 1 to 99999, the shorter one
            // is kept; otherwise whichever one is in range is used, or -1 when neither is.
            if (((local_record.C_LOS >= 1 && local_record.C_LOS <= 99999) && (local_record.LOS >= 1 && local_record.LOS <= 99999)))
            {
                local_record.U_LOS = local_record.C_LOS <= local_record.LOS ? local_record.C_LOS : local_record.LOS;
            }
            else if (local_record.C_LOS >= 1 && local_record.C_LOS <= 99999)
            {
                local_record.U_LOS = local_record.C_LOS;
            }
            else if ((local_record.C_LOS < 1 || local_record.C_LOS > 99999) && (local_record.LOS >= 1 && local_record.LOS <= 99999))
            {
                local_record.U_LOS = local_record.LOS;
            }
            else if ((local_record.C_LOS < 1 || local_record.C_LOS > 99999) && (local_record.LOS < 1 || local_record.LOS > 99999))
            {
                local_record.U_LOS = -1;
            }


            if ((local_record.SEP_DATE != new DateTime(1, 1, 1) && local_record.ADM_DATE != new DateTime(1, 1, 1)) || local_record.U_LOS != -1)
            {
                // A usable stay above one day marks the episode as not same-day, even when the
                // dates are equal.
                if (local_record.SEP_DATE > local_record.ADM_DATE || local_record.U_LOS > 1)
                {
                    local_record.C_SDF = 0;
                }
                else if (local_record.SEP_DATE == local_record.ADM_DATE)
                {
                    local_record.C_SDF = 1;
                }
                else
                {
                    local_record.C_SDF = -1;
                }
            }
            else
            {
                local_record.C_SDF = -1;
            }


            if ((local_record.C_SDF == 0 || local_record.C_SDF == 1) && (local_record.SDF == 0 || local_record.SDF == 1))
            {
                // With two valid flags, 1 wins, so either source can mark the episode as same-day.
                local_record.U_SDF = Math.Max(local_record.C_SDF, local_record.SDF);
            }
            else if ((local_record.C_SDF == 0 || local_record.C_SDF == 1) && (local_record.SDF != 0 && local_record.SDF != 1))
            {
                local_record.U_SDF = local_record.C_SDF;
            }
            else if ((local_record.C_SDF != 0 && local_record.C_SDF != 1) && (local_record.SDF == 0 || local_record.SDF == 1))
            {
                local_record.U_SDF = local_record.SDF;
            }
            else
            {
                local_record.U_SDF = -1;
            }

            local_AUFNDAT = local_record.ADM_DATE;

            if (local_record.ADM_DATE == new DateTime(1, 1, 1) && (local_record.SEP_DATE != new DateTime(1, 1, 1)) && local_record.LOS != -1)
            {
                if (local_record.LEAVEDAYS != -1)
                {
                    // With no admission date, one is estimated by going back from separation by
                    // the stay, and by the leave days unless they are -1. Example: separated 20
                    // May, stay 5, leave 2 gives 13 May.
                    local_AUFNDAT = local_record.SEP_DATE.AddDays(Convert.ToDouble((local_record.LOS * -1))).AddDays(Convert.ToDouble((local_record.LEAVEDAYS * -1)));
                }
                else
                {
                    local_AUFNDAT = local_record.SEP_DATE.AddDays(Convert.ToDouble(local_record.LOS * -1));
                }
            }
            if (local_record.BIR_DATE == new DateTime(1, 1, 1))
            {
                local_record.C_AGED = -1;
                local_record.C_AGEY = -1;
            }
            else
            {
                // Age is counted in whole years once more than 365 days have passed, or more than
                // 364 days when the year's February has 29 days; below that it is counted in days.
                if (local_AUFNDAT > local_record.BIR_DATE && ((IsLeapYear(local_AUFNDAT) && (local_AUFNDAT - local_record.BIR_DATE).Days > 365) || (!IsLeapYear(local_AUFNDAT) && ((local_AUFNDAT - local_record.BIR_DATE).Days > 364))))
                {
                    // Year difference minus one when the birthday has not yet been reached.
                    // Example: born 10 June 2000, admitted 9 June 2020 gives 19.
                    int yearsOffset = local_AUFNDAT.Year - local_record.BIR_DATE.Year - (local_AUFNDAT.AddYears(-(local_AUFNDAT.Year - local_record.BIR_DATE.Year)) >= local_record.BIR_DATE ? 0 : 1);
                    local_record.C_AGEY = yearsOffset;
                    local_record.C_AGED = 0;
                }
                else
                {
                    if (local_AUFNDAT > local_record.BIR_DATE && ((IsLeapYear(local_AUFNDAT) && (local_AUFNDAT - local_record.BIR_DATE).Days <= 365) || (!IsLeapYear(local_AUFNDAT) && ((local_AUFNDAT - local_record.BIR_DATE).Days <= 364))))
                    {
                        local_record.C_AGEY = 0;
                        local_record.C_AGED = (local_AUFNDAT - local_record.BIR_DATE).Days;
                    }
                    else if (local_AUFNDAT == local_record.BIR_DATE)
                    {
                        local_record.C_AGEY = 0;
                        // Admission on the day of birth counts as one day of age, not zero.
                        local_record.C_AGED = 1;
                    }
                    else if (local_AUFNDAT < local_record.BIR_DATE)
                    {
                        local_record.C_AGEY = -1;
                        local_record.C_AGED = -1;
                    }
                }
            }

            // Computed ages take priority; supplied ages are used only when both computed values
            // are -1 and they pass the same year and day range checks.
            if (local_record.C_AGEY != -1 || local_record.C_AGED != -1)
            {
                local_record.U_AGED = local_record.C_AGED;
                local_record.U_AGEY = local_record.C_AGEY;
            }
            else if ((local_record.AGEYEARS >= 1 && local_record.AGEYEARS <= 124 && (local_record.AGEDAYS == 0 || local_record.AGEDAYS == -1)) || (local_record.AGEYEARS == 0 && ((IsLeapYear(local_AUFNDAT) && local_record.AGEDAYS >= 1 && local_record.AGEDAYS <= 365) || (!IsLeapYear(local_AUFNDAT) && local_record.AGEDAYS >= 1 && local_record.AGEDAYS <= 364))))
            {
                local_record.U_AGEY = local_record.AGEYEARS;
                local_record.U_AGED = local_record.AGEDAYS;

            }
            else
            {
                local_record.U_AGED = -1;
                local_record.U_AGEY = -1;
            }

            if (local_record.U_AGEY > 0)
            {
                local_record.C_ADMW = 0;
            }
            else if ((local_record.U_AGEY == 0) && (local_record.U_AGED > -1))
            {
                // Weights from 100 to 399 count only when a diagnosis is in LOWADMWT. If the age
                // is unknown, C_ADMW keeps whatever value it had before this call.
                if ((local_record.ADM_WT >= 400 && local_record.ADM_WT <= 9999) || (local_record.ADM_WT >= 100 && local_record.ADM_WT <= 399 && (CheckDiags(local_record, referenceValues))))
                {
                    local_record.C_ADMW = local_record.ADM_WT;
                }
                else if (local_record.ADM_WT == 0)
                {
                    // A zero weight is replaced by 2500.
                    local_record.C_ADMW = 2500;
                }
                else
                {
                    local_record.C_ADMW = 0;
                }
            }

            local_record.U_ADMW = local_record.C_ADMW;

            // An HMV value outside 0 to 9999 is reset to 0.
            if (local_record.HMV < 0 || local_record.HMV > 9999)
            {
                local_record.HMV = 0;
            }
            return local_record;
        }

        /// <summary>
        /// CheckDiags
        /// </summary>
        /// <param name="record"></param>
        /// <param name="referenceValues"></param>
        /// <returns></returns>
        public static bool CheckDiags(PatientData record, AllReferenceValues referenceValues)
        {
            // Null or empty diagnosis slots are passed to Contains as they are, so the outcome for
            // them depends on what the LOWADMWT set holds.
            bool local_check = false;
            //Zentrale Referenztabelle "LOWADMWT"
            if (referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX1) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX2) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX3) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX4) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX5) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX6) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX7) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX8) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX9) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX10) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX11) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX12) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX13) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX14) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX15) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX16) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX17) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX18) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX19) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX20) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX21) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX22) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX23) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX24) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX25) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX26) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX27) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX28) ||
                referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX29) || referenceValues.Edit["LOWADMWT"].Contains(record.X11DDX30)
                )
            {
                local_check = true;
            }
            return local_check;
        }

        /// <summary>
        /// Calculate ECCS
        /// </summary>
        /// <param name="p"></param>
        /// <param name="referenceValues"></param>
        /// <returns></returns>
        public static PatientData CalculateECCS(PatientData p, AllReferenceValues referenceValues)
        {
            PatientData local_rec = p;
            List<string> duplicates = local_rec.diags.GroupBy(x => x.Code).Where(g => g.Count() > 1).Select(y => y.Key).ToList();
            List<DiagData> diags_hilf;
            for (int i = 0; i < duplicates.Count(); i++)
            {
                // Among repeated codes, the first entry still at -1 keeps that value and the rest
                // are set to 0, so each code is scored once.
                diags_hilf = local_rec.diags.Where(x => x.Code == duplicates[i] && x.Dclvalue == -1).Skip(1).ToList();
                diags_hilf.ForEach(x =>
                {
                    x.Dclvalue = 0;
                });
            }

            foreach (var entry in referenceValues.DCLCondExcl)
            {
                int count1 = local_rec.diags.Where(x => x.Code == entry.Key).Select(x => x).Count();
                int count2 = local_rec.diags.Where(x => x.Code == entry.Value).Select(x => x).Count();
                if (count1 > 0 && count2 > 0)
                {
                    // When both codes of an exclusion pair are present, only the first entry with
                    // the second code is set to 0; any later duplicates of it are left unchanged.
                    local_rec.diags.Find(x => x.Code == entry.Value).Dclvalue = 0;
                }
            }

            DCL_Matrix rules;
            // Without a matrix for the ADRG, every diagnosis still at -1 scores 0; with one, codes
            // that are not in it also score 0.
            bool found = referenceValues.DCLMatrix.TryGetValue(local_rec.ADRG, out rules);
            if (found)
            {
                for (int i = 0; i < local_rec.diags.Count(); i++)
                {
                    if (local_rec.diags[i].Dclvalue == -1)
                    {
                        int currentValue;
                        bool found2 = rules.TryGetValue(local_rec.diags[i].Code, out currentValue);
                        if (found2)
                        {
                            local_rec.diags[i].Dclvalue = currentValue;
                        }
                        else
                        {
                            local_rec.diags[i].Dclvalue = 0;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < local_rec.diags.Count(); i++)
                {
                    if (local_rec.diags[i].Dclvalue == -1)
                    {
                        local_rec.diags[i].Dclvalue = 0;
                    }
                }
            }
            // Sorting from highest to lowest value makes the largest values get the largest
            // weights in the decaying sum that follows.
            local_rec.diags = local_rec.diags.OrderByDescending(x => x.Dclvalue).ToList();
            decimal calculatedECCS = 0;
            for (int i = 0; i < local_rec.diags.Count(); i++)
            {
                // Each value is weighted by 0.86 raised to its rank. Example: values 3, 2, 1 give
                // 3 + 1.72 + 0.7396 = 5.4596.
                calculatedECCS += (Convert.ToDecimal(((local_rec.diags[i].Dclvalue) * Math.Pow(0.86, (double)i))));
            }
            local_rec.ECCS_RAW = Math.Round(calculatedECCS, 6, MidpointRounding.AwayFromZero);
            // Rounded to the nearest half, with midpoints rounded away from zero. Example: 5.4596
            // becomes 5.5, and 5.25 becomes 5.5.
            local_rec.ECCS_RND = Math.Round(calculatedECCS * 2, MidpointRounding.AwayFromZero) / 2;
            return local_rec;
        }
    }
}
