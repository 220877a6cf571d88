/*
 * Derives values for a patient record from its entered data and reference tables.
 * CalculateVariables fills stay, same-day flag, age and admission weight. Each gets a computed C_
 * value and a used U_ value that combines it with the entered figure, with -1 marking unknown. It
 * relies on IsLeapYear for age limits and on CheckDiags for weights of 100 to 399. CalculateECCS
 * separately weights each diagnosis from tables keyed by the record's ADRG, so ADRG must be set
 * first. It then sums the weights with a factor that falls by 0.86 per position.
 */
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
            // Up to 28 February the previous year's February is checked, after that the current
            // one. Example: 10 January 2024 checks 2023 and gives false; 1 March 2024 checks 2024
            // and gives true; 28 February 2025 checks 2024 and gives true.
            DateTime yearBefore = date.AddYears(-1);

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
        /// <param name="record"></param>
        /// <param name="referenceValues"></param>
        /// <returns></returns>
        public static PatientData CalculateVariables(PatientData record, AllReferenceValues referenceValues)
        {
            // Every field set below changes the caller's record, which is also returned.
            DateTime admissionDate;

            // A missing date is held as DateTime.MinValue, and either one missing makes the
            // computed stay -1.
            if (record.ADM_DATE == DateTime.MinValue || record.SEP_DATE == DateTime.MinValue)
            {
                record.C_LOS = -1;
            }
            else if (record.ADM_DATE > record.SEP_DATE)
            {
                record.C_LOS = -1;
            }
            else if (record.SEP_DATE > record.ADM_DATE && (record.LEAVEDAYS_enteredEmpty || (!record.LEAVEDAYS_enteredEmpty && record.LEAVEDAYS >= 0 && record.LEAVEDAYS < (record.SEP_DATE - record.ADM_DATE).Days)))
            {
                if (record.LEAVEDAYS_enteredEmpty)
                {
                    record.C_LOS = (record.SEP_DATE - record.ADM_DATE).Days;
                }
                else
                {
                    // Leave days are subtracted only when they are from 0 to strictly fewer than
                    // the span; -1 (unknown) and other negative values go to the branches below.
                    // Example: admitted 1 March, separated 11 March, 3 leave days gives 10 - 3 =
                    // 7.
                    record.C_LOS = (record.SEP_DATE - record.ADM_DATE).Days - record.LEAVEDAYS;

                }
            }

            else if (record.SEP_DATE > record.ADM_DATE && record.LEAVEDAYS == (record.SEP_DATE - record.ADM_DATE).Days)
            {
                // All of the span is leave, so the stay is set to 1 rather than 0. Example: 5 days
                // between the dates with 5 leave days gives 1.
                record.C_LOS = 1;
            }
            else if (record.SEP_DATE > record.ADM_DATE && record.LEAVEDAYS == -1)
            {
                // Reached only when leave days were entered as -1, which is ignored as unknown,
                // giving the plain date span.
                record.C_LOS = (record.SEP_DATE - record.ADM_DATE).Days;

            }
            else if (record.SEP_DATE > record.ADM_DATE && (record.LEAVEDAYS < 0 || record.LEAVEDAYS > 9999))
            {
                record.C_LOS = -1;
            }
            else if (record.SEP_DATE == record.ADM_DATE)
            {
                // Every earlier branch needs distinct dates, so this is the only one that matches
                // equal dates.
                record.C_LOS = 1;
            }


            // When both stays are valid (1 to 99999), the smaller wins. Example: computed 7 and
            // entered 9 give 7. A computed -1 always falls through to the entered value.
            if (((record.C_LOS >= 1 && record.C_LOS <= 99999) && (record.LOS >= 1 && record.LOS <= 99999)))
            {
                record.U_LOS = record.C_LOS <= record.LOS ? record.C_LOS : record.LOS;
            }
            else if (record.C_LOS >= 1 && record.C_LOS <= 99999)
            {
                record.U_LOS = record.C_LOS;
            }
            else if ((record.C_LOS < 1 || record.C_LOS > 99999) && (record.LOS >= 1 && record.LOS <= 99999))
            {
                record.U_LOS = record.LOS;
            }
            else if ((record.C_LOS < 1 || record.C_LOS > 99999) && (record.LOS < 1 || record.LOS > 99999))
            {
                record.U_LOS = -1;
            }


            // A stay over one day marks the record as not same-day even without dates. Example: no
            // dates and U_LOS 3 gives 0; no dates and U_LOS 1 compares two equal MinValue dates
            // and gives 1.
            if ((record.SEP_DATE != DateTime.MinValue && record.ADM_DATE != DateTime.MinValue) || record.U_LOS != -1)
            {
                if (record.SEP_DATE > record.ADM_DATE || record.U_LOS > 1)
                {
                    record.C_SDF = 0;
                }
                else if (record.SEP_DATE == record.ADM_DATE)
                {
                    record.C_SDF = 1;
                }
                else
                {
                    record.C_SDF = -1;
                }
            }
            else
            {
                record.C_SDF = -1;
            }


            if ((record.C_SDF == 0 || record.C_SDF == 1) && (record.SDF == 0 || record.SDF == 1))
            {
                // When both flags are valid, Max lets a 1 from either source win: computed 0 and
                // entered 1 give 1.
                record.U_SDF = Math.Max(record.C_SDF, record.SDF);
            }
            else if ((record.C_SDF == 0 || record.C_SDF == 1) && (record.SDF != 0 && record.SDF != 1))
            {
                record.U_SDF = record.C_SDF;
            }
            else if ((record.C_SDF != 0 && record.C_SDF != 1) && (record.SDF == 0 || record.SDF == 1))
            {
                record.U_SDF = record.SDF;
            }
            else
            {
                record.U_SDF = -1;
            }

            // Local copy used only for the age steps; ADM_DATE on the record is not changed here.
            admissionDate = record.ADM_DATE;

            if (record.ADM_DATE == DateTime.MinValue && (record.SEP_DATE != DateTime.MinValue) && record.LOS != -1)
            {
                if (record.LEAVEDAYS != -1)
                {
                    // Rebuilds admission from the entered stay and leave. Example: separated 20
                    // March, LOS 5 and 2 leave days give 13 March.
                    admissionDate = record.SEP_DATE.AddDays(record.LOS * -1).AddDays(record.LEAVEDAYS * -1);
                }
                else
                {
                    admissionDate = record.SEP_DATE.AddDays(record.LOS * -1);
                }
            }
            if (record.BIR_DATE == DateTime.MinValue)
            {
                record.C_AGED = -1;
                record.C_AGEY = -1;
            }
            else
            {
                // Past the first year: older than 365 days when IsLeapYear is true for the
                // admission date, otherwise older than 364.
                if (admissionDate > record.BIR_DATE && ((IsLeapYear(admissionDate) && (admissionDate - record.BIR_DATE).Days > 365) || (!IsLeapYear(admissionDate) && ((admissionDate - record.BIR_DATE).Days > 364))))
                {
                    // Takes the year difference, minus one if the birthday in the admission year
                    // is not yet reached. Example: born 15 June 2000, admitted 10 June 2024; 10
                    // June 2000 is before 15 June 2000, so 24 - 1 = 23.
                    int yearsOffset = admissionDate.Year - record.BIR_DATE.Year - (admissionDate.AddYears(-(admissionDate.Year - record.BIR_DATE.Year)) >= record.BIR_DATE ? 0 : 1);
                    record.C_AGEY = yearsOffset;
                    record.C_AGED = 0;
                }
                else
                {
                    if (admissionDate > record.BIR_DATE && ((IsLeapYear(admissionDate) && (admissionDate - record.BIR_DATE).Days <= 365) || (!IsLeapYear(admissionDate) && ((admissionDate - record.BIR_DATE).Days <= 364))))
                    {
                        record.C_AGEY = 0;
                        // Under one year, age is given in days with years 0. Example: born 1
                        // January, admitted 31 January gives 30.
                        record.C_AGED = (admissionDate - record.BIR_DATE).Days;
                    }
                    else if (admissionDate == record.BIR_DATE)
                    {
                        record.C_AGEY = 0;
                        // Admission on the birth date counts as day 1, not 0.
                        record.C_AGED = 1;
                    }
                    else if (admissionDate < record.BIR_DATE)
                    {
                        // Covers a birth after admission, including an admission date still at
                        // MinValue because none could be derived.
                        record.C_AGEY = -1;
                        record.C_AGED = -1;
                    }
                }
            }

            // The computed age wins whenever either part is known. Entered values are used only
            // for years 1 to 124 with days 0 or -1, or for years 0 with days inside the first
            // year.
            if (record.C_AGEY != -1 || record.C_AGED != -1)
            {
                record.U_AGED = record.C_AGED;
                record.U_AGEY = record.C_AGEY;
            }
            else if ((record.AGEYEARS >= 1 && record.AGEYEARS <= 124 && (record.AGEDAYS == 0 || record.AGEDAYS == -1)) || (record.AGEYEARS == 0 && ((IsLeapYear(admissionDate) && record.AGEDAYS >= 1 && record.AGEDAYS <= 365) || (!IsLeapYear(admissionDate) && record.AGEDAYS >= 1 && record.AGEDAYS <= 364))))
            {
                record.U_AGEY = record.AGEYEARS;
                record.U_AGED = record.AGEDAYS;

            }
            else
            {
                record.U_AGED = -1;
                record.U_AGEY = -1;
            }

            if (record.U_AGEY > 0)
            {
                record.C_ADMW = 0;
            }
            else if ((record.U_AGEY == 0) && (record.U_AGED > -1))
            {
                // Weights of 100 to 399 count only with a diagnosis in the LOWADMWT table. Because
                // && stops at the failed range test, CheckDiags is called only for that range.
                if ((record.ADM_WT >= 400 && record.ADM_WT <= 9999) || (record.ADM_WT >= 100 && record.ADM_WT <= 399 && (CheckDiags(record, referenceValues))))
                {
                    record.C_ADMW = record.ADM_WT;
                }
                else if (record.ADM_WT == 0)
                {
                    // A weight of 0 with an age of 0 years becomes 2500.
                    record.C_ADMW = 2500;
                }
                else
                {
                    record.C_ADMW = 0;
                }
            }

            // When age is unknown (U_AGEY -1), neither branch above sets C_ADMW, so this copies
            // the value it already held.
            record.U_ADMW = record.C_ADMW;

            if (record.HMV < 0 || record.HMV > 9999)
            {
                // Values outside 0 to 9999 are replaced by 0.
                record.HMV = 0;
            }
            return record;
        }

        /// <summary>
        /// CheckDiags
        /// </summary>
        /// <param name="record"></param>
        /// <param name="referenceValues"></param>
        /// <returns></returns>
        public static bool CheckDiags(PatientData record, AllReferenceValues referenceValues)
        {
            // True if any of the thirty diagnosis fields is in Edit["LOWADMWT"]; || stops at the
            // first match.
            bool inLowAdmissionWeightList = false;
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
                inLowAdmissionWeightList = true;
            }
            return inLowAdmissionWeightList;
        }

        /// <summary>
        /// Calculate ECCS
        /// </summary>
        /// <param name="record"></param>
        /// <param name="referenceValues"></param>
        /// <returns></returns>
        public static PatientData CalculateECCS(PatientData record, AllReferenceValues referenceValues)
        {
            // For each repeated code, only the first entry still at -1 keeps -1 and the rest get
            // 0, so a repeated code is weighted once.
            List<string> duplicates = record.diags.GroupBy(x => x.Code).Where(g => g.Count() > 1).Select(y => y.Key).ToList();
            List<DiagData> repeatedDiags;
            for (int i = 0; i < duplicates.Count(); i++)
            {
                repeatedDiags = record.diags.Where(x => x.Code == duplicates[i] && x.Dclvalue == -1).Skip(1).ToList();
                repeatedDiags.ForEach(x =>
                {
                    x.Dclvalue = 0;
                });
            }

            // Each pair maps a code to another; if both occur, the first entry with the second
            // code gets 0, replacing any weight it had.
            foreach (var entry in referenceValues.DCLCondExcl)
            {
                int keyCount = record.diags.Where(x => x.Code == entry.Key).Count();
                int excludedCount = record.diags.Where(x => x.Code == entry.Value).Count();
                if (keyCount > 0 && excludedCount > 0)
                {
                    record.diags.Find(x => x.Code == entry.Value).Dclvalue = 0;
                }
            }

            DCL_Matrix rules;
            // Entries still at -1 take this ADRG's table weight, or 0 if the code is not listed.
            // Without a table for the ADRG, all of them get 0.
            bool found = referenceValues.DCLMatrix.TryGetValue(record.ADRG, out rules);
            if (found)
            {
                for (int i = 0; i < record.diags.Count(); i++)
                {
                    if (record.diags[i].Dclvalue == -1)
                    {
                        int currentValue;
                        bool inMatrix = rules.TryGetValue(record.diags[i].Code, out currentValue);
                        if (inMatrix)
                        {
                            record.diags[i].Dclvalue = currentValue;
                        }
                        else
                        {
                            record.diags[i].Dclvalue = 0;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < record.diags.Count(); i++)
                {
                    if (record.diags[i].Dclvalue == -1)
                    {
                        record.diags[i].Dclvalue = 0;
                    }
                }
            }
            // Highest weights come first so they get the largest factors; ties keep their order
            // because LINQ ordering is stable. A new list replaces record.diags.
            record.diags = record.diags.OrderByDescending(x => x.Dclvalue).ToList();
            decimal calculatedECCS = 0;
            for (int i = 0; i < record.diags.Count(); i++)
            {
                // Position i is scaled by 0.86^i. Example: weights 3, 2 and 1 give 3 + 1.72 +
                // 0.7396 = 5.4596.
                calculatedECCS += Convert.ToDecimal(record.diags[i].Dclvalue * Math.Pow(0.86, i));
            }
            record.ECCS_RAW = Math.Round(calculatedECCS, 6, MidpointRounding.AwayFromZero);
            // Rounds to the nearest half: 5.4596 × 2 = 10.9192 rounds to 11, giving 5.5, while
            // ECCS_RAW keeps 5.4596.
            record.ECCS_RND = Math.Round(calculatedECCS * 2, MidpointRounding.AwayFromZero) / 2;
            return record;
        }
    }
}
