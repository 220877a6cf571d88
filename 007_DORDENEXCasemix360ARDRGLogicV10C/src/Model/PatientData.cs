/*
 * Converts one delimited text line into a PatientData instance, and turns an instance back into a
 * line. Parse reads the first 75 columns, checks the dates and some numeric ranges, and marks each
 * empty X11DDX and X11SRG slot with -1 in the matching G_DDX or G_INT field. ParseTest reads the
 * same 75 columns plus the 83 result columns that OutputLine writes. Both parse methods fill the
 * fields of the instance they are called on and return it, or return null with a message in
 * errorLabel. OutputLine writes all 158 columns in the order ParseTest reads them, and writes the
 * -1 sentinels of most integer fields as empty columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace DORDENEX.Casemix360.ARDRGLogicV10.Common.Model
{
    /// <summary>
    /// Each instance holds one line's values. Parse and ParseTest overwrite the fields of the
    /// instance they run on rather than build a new one. Fields set by an earlier call keep their
    /// values, and so do fields filled from the columns before a failing one. Fields that a parse
    /// method does not read keep their initializer values, such as -1 for C_ADMW and U_ADMW and
    /// "00" for G_ADMW and GST.
    /// </summary>
    public class PatientData
    {
        /// <summary>
        /// Not read or written by Parse, ParseTest or OutputLine, so it is not one of the line's
        /// columns.
        /// </summary>
        public int RowNumber { get; set; }
        /// <summary>
        /// Column 0. Parse and ParseTest store -1 when the column is empty. OutputLine writes ID
        /// with a plain ToString, so an empty ID comes back out as "-1" rather than as an empty
        /// column.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Columns 1 and 2. DateTime.MinValue stands for an empty column, and OutputLine compares
        /// against it to write an empty column again.
        /// </summary>
        public DateTime ADM_DATE { get; set; }
        public DateTime SEP_DATE { get; set; }
        /// <summary>
        /// Column 3 as a number, or -1 when the column was empty. It is set only when the text is
        /// an integer from 0 to 9 or empty. Otherwise it keeps the value it held before the parse,
        /// which is 0 on a new instance.
        /// </summary>
        public int SEP_MODE { get; set; }
        /// <summary>
        /// Raw text of column 3, kept even when it is not a valid number so that OutputLine can
        /// write it back unchanged. OutputLine prefers this text over SEP_MODE whenever it is
        /// non-empty.
        /// </summary>
        public string SEP_MODE_entered { get; set; }
        /// <summary>
        /// Column 4; DateTime.MinValue when empty, like the other dates.
        /// </summary>
        public DateTime BIR_DATE { get; set; }
        /// <summary>
        /// Column 5. Unlike the other numeric columns, an empty value becomes 0 rather than -1. A
        /// stored 0 therefore cannot tell an empty column from a typed zero, and
        /// ADM_WT_enteredEmpty records which one it was.
        /// </summary>
        public int ADM_WT { get; set; }
        /// <summary>
        /// True when column 5 was empty. OutputLine reads this flag, not ADM_WT, to choose between
        /// an empty column and the number. This way an empty column and a typed 0 each come back
        /// out as they were entered.
        /// </summary>
        private Boolean ADM_WT_enteredEmpty { get; set; }
        /// <summary>
        /// Columns 6 and 7, with -1 for empty. Any integer is accepted, negatives included. A typed
        /// -1 is therefore stored the same as an empty column, and OutputLine writes both as empty.
        /// </summary>
        public int AGEYEARS { get; set; }
        public int AGEDAYS { get; set; }
        /// <summary>
        /// Column 8, copied as text with no check.
        /// </summary>
        public string SEX { get; set; }
        /// <summary>
        /// Column 9; -1 when empty, otherwise an integer from 0 to 9999.
        /// </summary>
        public int HMV { get; set; }
        /// <summary>
        /// True when column 9 was empty. OutputLine uses this flag, rather than the -1 in HMV, to
        /// decide whether to write an empty column.
        /// </summary>
        public Boolean HMV_enteredEmpty { get; set; }
        /// <summary>
        /// X11DDX1 to X11DDX30 hold columns 10 to 39 as raw text, empty strings included, in slot
        /// order. G_DDX1 to G_DDX30 hold one matching value per slot.
        /// </summary>
        public string X11DDX1 { get; set; }
        public string X11DDX2 { get; set; }
        public string X11DDX3 { get; set; }
        public string X11DDX4 { get; set; }
        public string X11DDX5 { get; set; }
        public string X11DDX6 { get; set; }
        public string X11DDX7 { get; set; }
        public string X11DDX8 { get; set; }
        public string X11DDX9 { get; set; }
        public string X11DDX10 { get; set; }
        public string X11DDX11 { get; set; }
        public string X11DDX12 { get; set; }
        public string X11DDX13 { get; set; }
        public string X11DDX14 { get; set; }
        public string X11DDX15 { get; set; }
        public string X11DDX16 { get; set; }
        public string X11DDX17 { get; set; }
        public string X11DDX18 { get; set; }
        public string X11DDX19 { get; set; }
        public string X11DDX20 { get; set; }
        public string X11DDX21 { get; set; }
        public string X11DDX22 { get; set; }
        public string X11DDX23 { get; set; }
        public string X11DDX24 { get; set; }
        public string X11DDX25 { get; set; }
        public string X11DDX26 { get; set; }
        public string X11DDX27 { get; set; }
        public string X11DDX28 { get; set; }
        public string X11DDX29 { get; set; }
        public string X11DDX30 { get; set; }
        /// <summary>
        /// Built by Parse from the non-empty values of columns 10 to 39, in slot order, with empty
        /// slots left out. A list position therefore need not match the X11DDX slot number.
        /// </summary>
        public List<DiagData> diags { get; set; }
        /// <summary>
        /// X11SRG1 to X11SRG30 hold columns 40 to 69 as raw text, and no list is built from them.
        /// G_INT1 to G_INT30 hold one matching value per slot.
        /// </summary>
        public string X11SRG1 { get; set; }
        public string X11SRG2 { get; set; }
        public string X11SRG3 { get; set; }
        public string X11SRG4 { get; set; }
        public string X11SRG5 { get; set; }
        public string X11SRG6 { get; set; }
        public string X11SRG7 { get; set; }
        public string X11SRG8 { get; set; }
        public string X11SRG9 { get; set; }
        public string X11SRG10 { get; set; }
        public string X11SRG11 { get; set; }
        public string X11SRG12 { get; set; }
        public string X11SRG13 { get; set; }
        public string X11SRG14 { get; set; }
        public string X11SRG15 { get; set; }
        public string X11SRG16 { get; set; }
        public string X11SRG17 { get; set; }
        public string X11SRG18 { get; set; }
        public string X11SRG19 { get; set; }
        public string X11SRG20 { get; set; }
        public string X11SRG21 { get; set; }
        public string X11SRG22 { get; set; }
        public string X11SRG23 { get; set; }
        public string X11SRG24 { get; set; }
        public string X11SRG25 { get; set; }
        public string X11SRG26 { get; set; }
        public string X11SRG27 { get; set; }
        public string X11SRG28 { get; set; }
        public string X11SRG29 { get; set; }
        public string X11SRG30 { get; set; }
        /// <summary>
        /// Column 70; -1 when empty, otherwise an integer from 0 to 99999.
        /// </summary>
        public int LOS { get; set; }
        /// <summary>
        /// Column 71; -1 when empty, otherwise an integer from 0 to 9999. OutputLine writes it as
        /// an empty column when it is -1.
        /// </summary>
        public int LEAVEDAYS { get; set; }
        /// <summary>
        /// True when column 71 was empty. OutputLine tests LEAVEDAYS == -1 instead of this flag.
        /// </summary>
        public Boolean LEAVEDAYS_enteredEmpty { get; set; }
        /// <summary>
        /// Column 72; -1 when empty, otherwise 0 or 1.
        /// </summary>
        public int SDF { get; set; }
        /// <summary>
        /// Column 73, copied as text with no check.
        /// </summary>
        public string MHLS { get; set; }
        /// <summary>
        /// Column 74; -1 when empty. It has no range check, so text that Convert.ToInt32 cannot
        /// read throws, and the catch block ends the parse.
        /// </summary>
        public int URGADM { get; set; }
        /// <summary>
        /// Column 75, read only by ParseTest. For a line that went only through Parse, OutputLine
        /// writes this empty-string default.
        /// </summary>
        public string DRG { get; set; } = "";
        /// <summary>
        /// Not read by either parse method and not written by OutputLine.
        /// </summary>
        public string ADRG { get; set; } = "";
        /// <summary>
        /// Column 76, read only by ParseTest; empty by default.
        /// </summary>
        public string MDC { get; set; } = "";
        /// <summary>
        /// G_AGE, G_SEX, G_LOS, G_SDF and G_SEP_MODE are columns 77 to 81. ParseTest accepts 0 to 2
        /// or empty, storing -1 for empty. Parse leaves them untouched, so on a new instance they
        /// are written as 0.
        /// </summary>
        public int G_AGE { get; set; }
        public int G_SEX { get; set; }
        public int G_LOS { get; set; }
        public int G_SDF { get; set; }
        public int G_SEP_MODE { get; set; }
        /// <summary>
        /// Column 82, kept as text. OutputLine writes the "00" default when no parse method has set
        /// this field.
        /// </summary>
        public string G_ADMW { get; set; } = "00";
        /// <summary>
        /// Column 83. ParseTest accepts any integer here, with -1 for empty.
        /// </summary>
        public int G_HMV { get; set; }
        /// <summary>
        /// Column 84. ParseTest accepts 0 to 2 or empty, and Parse does not set it, so it stays 0
        /// on a new instance.
        /// </summary>
        public int G_PDX { get; set; }
        /// <summary>
        /// G_DDX1 to G_DDX30 pair with X11DDX1 to X11DDX30 and are columns 85 to 114 of a full
        /// line. Parse sets each to -1 for an empty X11DDX slot and 0 for a filled one. ParseTest
        /// instead reads the stored value, accepting 0 to 4 or empty. OutputLine writes -1 as an
        /// empty column.
        /// </summary>
        public int G_DDX1 { get; set; }
        public int G_DDX2 { get; set; }
        public int G_DDX3 { get; set; }
        public int G_DDX4 { get; set; }
        public int G_DDX5 { get; set; }
        public int G_DDX6 { get; set; }
        public int G_DDX7 { get; set; }
        public int G_DDX8 { get; set; }
        public int G_DDX9 { get; set; }
        public int G_DDX10 { get; set; }
        public int G_DDX11 { get; set; }
        public int G_DDX12 { get; set; }
        public int G_DDX13 { get; set; }
        public int G_DDX14 { get; set; }
        public int G_DDX15 { get; set; }
        public int G_DDX16 { get; set; }
        public int G_DDX17 { get; set; }
        public int G_DDX18 { get; set; }
        public int G_DDX19 { get; set; }
        public int G_DDX20 { get; set; }
        public int G_DDX21 { get; set; }
        public int G_DDX22 { get; set; }
        public int G_DDX23 { get; set; }
        public int G_DDX24 { get; set; }
        public int G_DDX25 { get; set; }
        public int G_DDX26 { get; set; }
        public int G_DDX27 { get; set; }
        public int G_DDX28 { get; set; }
        public int G_DDX29 { get; set; }
        public int G_DDX30 { get; set; }
        /// <summary>
        /// G_INT1 to G_INT30 pair with X11SRG1 to X11SRG30 and are columns 115 to 144. Parse sets
        /// -1 for an empty X11SRG slot and 0 for a filled one. ParseTest reads the stored value,
        /// accepting 0 to 3 or empty.
        /// </summary>
        public int G_INT1 { get; set; }
        public int G_INT2 { get; set; }
        public int G_INT3 { get; set; }
        public int G_INT4 { get; set; }
        public int G_INT5 { get; set; }
        public int G_INT6 { get; set; }
        public int G_INT7 { get; set; }
        public int G_INT8 { get; set; }
        public int G_INT9 { get; set; }
        public int G_INT10 { get; set; }
        public int G_INT11 { get; set; }
        public int G_INT12 { get; set; }
        public int G_INT13 { get; set; }
        public int G_INT14 { get; set; }
        public int G_INT15 { get; set; }
        public int G_INT16 { get; set; }
        public int G_INT17 { get; set; }
        public int G_INT18 { get; set; }
        public int G_INT19 { get; set; }
        public int G_INT20 { get; set; }
        public int G_INT21 { get; set; }
        public int G_INT22 { get; set; }
        public int G_INT23 { get; set; }
        public int G_INT24 { get; set; }
        public int G_INT25 { get; set; }
        public int G_INT26 { get; set; }
        public int G_INT27 { get; set; }
        public int G_INT28 { get; set; }
        public int G_INT29 { get; set; }
        public int G_INT30 { get; set; }
        /// <summary>
        /// Column 145, kept as text; "00" until ParseTest sets it.
        /// </summary>
        public string GST { get; set; } = "00";
        /// <summary>
        /// C_LOS, C_AGED, C_AGEY, C_ADMW and C_SDF are columns 146 to 150. ParseTest accepts any
        /// integer and stores -1 for empty, and OutputLine writes -1 as empty. C_ADMW starts at -1,
        /// so it is written empty until set. The other four start at 0 and are written as 0.
        /// </summary>
        public int C_LOS { get; set; }
        public int C_AGED { get; set; }
        public int C_AGEY { get; set; }
        public int C_ADMW { get; set; } = -1;
        public int C_SDF { get; set; }
        /// <summary>
        /// U_LOS to U_SDF are columns 151 to 155 and follow the same rules as the C_ fields,
        /// including the -1 start value of U_ADMW.
        /// </summary>
        public int U_LOS { get; set; }
        public int U_AGED { get; set; }
        public int U_AGEY { get; set; }
        public int U_ADMW { get; set; } = -1;
        public int U_SDF { get; set; }
        /// <summary>
        /// Columns 156 and 157. ParseTest stores -1 for an empty column. OutputLine has no sentinel
        /// check for these two and formats whatever value is held, with one decimal for ECCS_RND
        /// and six for ECCS_RAW.
        /// </summary>
        public decimal ECCS_RND { get; set; }
        public decimal ECCS_RAW { get; set; }
        public String compareResult = "";
        public bool isGrouped;

        /// <summary>
        /// Tries four day/month/year patterns with slashes and a four-digit year, so a one- or
        /// two-digit day and month both pass. The parsed value comes back through tempDate, which
        /// the callers then store. When parsing fails, tempDate holds DateTime.MinValue.
        /// </summary>
        private static Boolean IsValidDate(String value, out DateTime tempDate)
        {
            // TryParseExact succeeds if any one pattern matches the whole string, so the order
            // does not matter. A day and month written as 7/3 or as 07/03, with the same
            // four-digit year, give the same date.
            String[] formats = { "dd/MM/yyyy", "dd/M/yyyy", "d/MM/yyyy", "d/M/yyyy" };
            // InvariantInfo makes the slash the date separator whatever the current culture is.
            // With DateTimeStyles.None, surrounding spaces make the match fail. An empty string
            // also fails, which is why the callers test for emptiness separately.
            if (DateTime.TryParseExact(value, formats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out tempDate))
                return true;
            return false;
        }

        /// <summary>
        /// Returns true when value is an integer and, if bounds are given, lies within them
        /// inclusive. Callers pass both bounds or neither. With only one bound, the lifted
        /// comparison against a null int? is false, so every value would fail.
        /// </summary>
        private static Boolean IsValidNumber(String value, int? minValue, int? maxValue)
        {
            Int32 tempInt;
            // Example: "9" with bounds 0 and 9 passes, "10" fails the upper bound, and "x" fails
            // TryParse. Int32.TryParse uses the current culture and allows surrounding whitespace
            // and a leading sign, so " 5" passes. Convert.ToInt32 in the callers reads the same
            // text the same way.
            if (Int32.TryParse(value, out tempInt) && ((minValue == null && maxValue == null) || (tempInt >= minValue && tempInt <= maxValue)))
                return true;
            return false;
        }

        /// <summary>
        /// Same bound rules as IsValidNumber, but for doubles: both bounds or neither, inclusive
        /// when given. Double.TryParse here uses the current culture, with no explicit format
        /// provider.
        /// </summary>
        private static Boolean IsValidDouble(String value, double? minValue, double? maxValue)
        {
            Double tempDouble;
            // ParseTest calls this only after replacing every '.' with ','. Whether a value passes
            // therefore depends on how the current culture reads a comma, as a decimal separator
            // or as a group separator.
            if (Double.TryParse(value, out tempDouble) && ((minValue == null && maxValue == null) || (tempDouble >= minValue && tempDouble <= maxValue)))
                return true;
            return false;
        }



        /// <summary>
        /// Reads the 75 input columns of one line into this instance, checking each column in
        /// order. The first invalid column sets errorLabel, sets isValid to false and returns null.
        /// Any exception, such as a line with fewer than 75 columns or an unreadable ID, is caught
        /// and reported the same way with the exception message. On success it returns this same
        /// instance with errorLabel empty, and columns after index 74 are ignored.
        /// </summary>
        public PatientData Parse(string csvLine, Char columnSeparator, out String errorLabel, out Boolean isValid)
        {
            try
            {
                // A plain split on columnSeparator with no quoting, so a separator inside a value
                // shifts every later column. Empty columns stay as empty strings, never null, and
                // the == String.Empty tests below rely on that.
                string[] values = csvLine.Split(columnSeparator);
                // An empty ID becomes -1. Any other text that is not an integer throws here and is
                // reported through the catch block.
                ID = values[0] == String.Empty ? -1 : Convert.ToInt32(values[0]);
                DateTime tmpDate;
                // The date is rejected only when it is non-empty and fails to parse. An empty
                // column passes and becomes DateTime.MinValue below.
                if (!(IsValidDate(values[1], out tmpDate)) && !(String.IsNullOrEmpty(values[1])))
                {
                    errorLabel = "ADM_DATE is not in format dd/mm/yyyy";
                    isValid = false;
                    return null;
                }
                // tmpDate still holds the value parsed just above, so this line uses it directly
                // instead of parsing again.
                ADM_DATE = values[1] == String.Empty ? DateTime.MinValue : tmpDate;

                // Same rule as for ADM_DATE, reusing tmpDate. Nothing checks that this date falls
                // on or after ADM_DATE.
                if (!(IsValidDate(values[2], out tmpDate)) && !(String.IsNullOrEmpty(values[2])))
                {
                    errorLabel = "SEP_DATE is not in format dd/mm/yyyy";
                    isValid = false;
                    return null;
                }
                SEP_DATE = values[2] == String.Empty ? DateTime.MinValue : tmpDate;

                // An integer from 0 to 9, or an empty column, is stored both as text and as a
                // number, with -1 for empty. For example, "3" gives SEP_MODE 3 and
                // SEP_MODE_entered "3", and "" gives -1 and "".
                if ((IsValidNumber(values[3], 0, 9)) || (String.IsNullOrEmpty(values[3])))
                {
                    SEP_MODE_entered = values[3];
                    SEP_MODE = values[3] == String.Empty ? -1 : Convert.ToInt32(values[3]);
                }
                else
                {
                    // Text outside 0 to 9, such as "12" or "x", does not reject the line. Only the
                    // raw text is kept, SEP_MODE keeps its earlier value, and OutputLine writes
                    // the raw text back.
                    SEP_MODE_entered = values[3];
                }
                // Same date rule again; this parse overwrites tmpDate.
                if (!(IsValidDate(values[4], out tmpDate)) && !(String.IsNullOrEmpty(values[4])))
                {
                    errorLabel = "BIR_DATE is not in format dd/mm/yyyy";
                    isValid = false;
                    return null;
                }
                BIR_DATE = values[4] == String.Empty ? DateTime.MinValue : tmpDate;

                // Any integer is accepted here, with no range, and an empty column becomes 0, not
                // -1.
                if (IsValidNumber(values[5], null, null) || String.IsNullOrEmpty(values[5]))
                    ADM_WT = values[5] == String.Empty ? 0 : Convert.ToInt32(values[5]);
                else
                {
                    errorLabel = "ADM_WT is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Set after the value so that OutputLine can tell an empty column from a typed 0.
                ADM_WT_enteredEmpty = (values[5] == String.Empty);
                // Any integer is accepted for both ages, with -1 for empty. Nothing checks a range
                // or agreement with BIR_DATE.
                if (IsValidNumber(values[6], null, null) || String.IsNullOrEmpty(values[6]))
                    AGEYEARS = values[6] == String.Empty ? -1 : Convert.ToInt32(values[6]);
                else
                {
                    errorLabel = "AGEYEARS is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Same rule as AGEYEARS: any integer, with -1 for empty.
                if (IsValidNumber(values[7], null, null) || String.IsNullOrEmpty(values[7]))
                    AGEDAYS = values[7] == String.Empty ? -1 : Convert.ToInt32(values[7]);
                else
                {
                    errorLabel = "AGEDAYS is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Stored as text with no check of its content.
                SEX = values[8];
                // Accepts an integer from 0 to 9999 or an empty column. For example, "10000" fails
                // and ends the parse with the message below.
                if (IsValidNumber(values[9], 0, 9999) || String.IsNullOrEmpty(values[9]))
                    HMV = values[9] == String.Empty ? -1 : Convert.ToInt32(values[9]);
                else
                {
                    errorLabel = "HMV is not in the right interval. Has to be between 0 and 9999";
                    isValid = false;
                    return null;
                }
                // Recorded so that OutputLine writes an empty column rather than -1.
                HMV_enteredEmpty = (values[9] == String.Empty);
                // Columns 10 to 39 are copied as text with no check of their content. Empty
                // strings are kept so that each slot keeps its position.
                X11DDX1 = values[10];
                X11DDX2 = values[11];
                X11DDX3 = values[12];
                X11DDX4 = values[13];
                X11DDX5 = values[14];
                X11DDX6 = values[15];
                X11DDX7 = values[16];
                X11DDX8 = values[17];
                X11DDX9 = values[18];
                X11DDX10 = values[19];
                X11DDX11 = values[20];
                X11DDX12 = values[21];
                X11DDX13 = values[22];
                X11DDX14 = values[23];
                X11DDX15 = values[24];
                X11DDX16 = values[25];
                X11DDX17 = values[26];
                X11DDX18 = values[27];
                X11DDX19 = values[28];
                X11DDX20 = values[29];
                X11DDX21 = values[30];
                X11DDX22 = values[31];
                X11DDX23 = values[32];
                X11DDX24 = values[33];
                X11DDX25 = values[34];
                X11DDX26 = values[35];
                X11DDX27 = values[36];
                X11DDX28 = values[37];
                X11DDX29 = values[38];
                X11DDX30 = values[39];
                // A new list is created on every call, so codes from an earlier parse on this
                // instance do not carry over.
                diags = new List<DiagData>();
                // Walks the same columns 10 to 39 and keeps only the non-empty ones. For example,
                // with A in column 10, column 11 empty and B in column 12, diags holds A then B.
                // That is two entries, and B sits at index 1 although it is in slot 3.
                for (int i = 10; i < (40); i++)
                {
                    if (!String.IsNullOrEmpty(values[i]))
                        diags.Add(new DiagData { Code = values[i] });
                }

                // Columns 40 to 69 are copied as text with no check, empty strings included.
                X11SRG1 = values[40];
                X11SRG2 = values[41];
                X11SRG3 = values[42];
                X11SRG4 = values[43];
                X11SRG5 = values[44];
                X11SRG6 = values[45];
                X11SRG7 = values[46];
                X11SRG8 = values[47];
                X11SRG9 = values[48];
                X11SRG10 = values[49];
                X11SRG11 = values[50];
                X11SRG12 = values[51];
                X11SRG13 = values[52];
                X11SRG14 = values[53];
                X11SRG15 = values[54];
                X11SRG16 = values[55];
                X11SRG17 = values[56];
                X11SRG18 = values[57];
                X11SRG19 = values[58];
                X11SRG20 = values[59];
                X11SRG21 = values[60];
                X11SRG22 = values[61];
                X11SRG23 = values[62];
                X11SRG24 = values[63];
                X11SRG25 = values[64];
                X11SRG26 = values[65];
                X11SRG27 = values[66];
                X11SRG28 = values[67];
                X11SRG29 = values[68];
                X11SRG30 = values[69];
                // Accepts an integer from 0 to 99999, or an empty column, which becomes -1.
                if (IsValidNumber(values[70], 0, 99999) || String.IsNullOrEmpty(values[70]))
                    LOS = values[70] == String.Empty ? -1 : Convert.ToInt32(values[70]);
                else
                {
                    errorLabel = "LOS is not in the right interval. Has to be between 0 and 99999";
                    isValid = false;
                    return null;
                }
                // Accepts an integer from 0 to 9999, or an empty column, which becomes -1.
                if (IsValidNumber(values[71], 0, 9999) || String.IsNullOrEmpty(values[71]))
                    LEAVEDAYS = values[71] == String.Empty ? -1 : Convert.ToInt32(values[71]);
                else
                {
                    errorLabel = "LEAVEDAYS is not in the right interval. Has to be between 0 and 9999";
                    isValid = false;
                    return null;
                }
                // Kept on the instance; OutputLine itself tests LEAVEDAYS for -1 instead.
                LEAVEDAYS_enteredEmpty = (values[71] == String.Empty);
                // Only 0, 1 or an empty column pass; for example, "2" ends the parse.
                if (IsValidNumber(values[72], 0, 1) || String.IsNullOrEmpty(values[72]))
                    SDF = values[72] == String.Empty ? -1 : Convert.ToInt32(values[72]);
                else
                {
                    errorLabel = "SDF is not in the right interval. Has to be between 0 or 1";
                    isValid = false;
                    return null;
                }
                // Stored as text with no check.
                MHLS = values[73];
                // The last column Parse reads. It has no validity check, so non-numeric text
                // throws FormatException, which the catch block turns into errorLabel.
                URGADM = values[74] == String.Empty ? -1 : Convert.ToInt32(values[74]);


                // Each G_DDX slot starts at -1 when its X11DDX column is empty and at 0 when it
                // holds a value, and OutputLine writes -1 as an empty column. The statements are
                // independent, so their order, with G_DDX4 before G_DDX3, has no effect.
                G_DDX1 = values[10] == String.Empty ? -1 : 0;
                G_DDX2 = values[11] == String.Empty ? -1 : 0;
                G_DDX4 = values[13] == String.Empty ? -1 : 0;
                G_DDX3 = values[12] == String.Empty ? -1 : 0;
                G_DDX5 = values[14] == String.Empty ? -1 : 0;
                G_DDX6 = values[15] == String.Empty ? -1 : 0;
                G_DDX7 = values[16] == String.Empty ? -1 : 0;
                G_DDX8 = values[17] == String.Empty ? -1 : 0;
                G_DDX9 = values[18] == String.Empty ? -1 : 0;
                G_DDX10 = values[19] == String.Empty ? -1 : 0;
                G_DDX11 = values[20] == String.Empty ? -1 : 0;
                G_DDX12 = values[21] == String.Empty ? -1 : 0;
                G_DDX13 = values[22] == String.Empty ? -1 : 0;
                G_DDX14 = values[23] == String.Empty ? -1 : 0;
                G_DDX15 = values[24] == String.Empty ? -1 : 0;
                G_DDX16 = values[25] == String.Empty ? -1 : 0;
                G_DDX17 = values[26] == String.Empty ? -1 : 0;
                G_DDX18 = values[27] == String.Empty ? -1 : 0;
                G_DDX19 = values[28] == String.Empty ? -1 : 0;
                G_DDX20 = values[29] == String.Empty ? -1 : 0;
                G_DDX21 = values[30] == String.Empty ? -1 : 0;
                G_DDX22 = values[31] == String.Empty ? -1 : 0;
                G_DDX23 = values[32] == String.Empty ? -1 : 0;
                G_DDX24 = values[33] == String.Empty ? -1 : 0;
                G_DDX25 = values[34] == String.Empty ? -1 : 0;
                G_DDX26 = values[35] == String.Empty ? -1 : 0;
                G_DDX27 = values[36] == String.Empty ? -1 : 0;
                G_DDX28 = values[37] == String.Empty ? -1 : 0;
                G_DDX29 = values[38] == String.Empty ? -1 : 0;
                G_DDX30 = values[39] == String.Empty ? -1 : 0;


                // The same marking for the X11SRG columns: -1 for an empty slot and 0 for a filled
                // one.
                G_INT1 = values[40] == String.Empty ? -1 : 0;
                G_INT2 = values[41] == String.Empty ? -1 : 0;
                G_INT3 = values[42] == String.Empty ? -1 : 0;
                G_INT4 = values[43] == String.Empty ? -1 : 0;
                G_INT5 = values[44] == String.Empty ? -1 : 0;
                G_INT6 = values[45] == String.Empty ? -1 : 0;
                G_INT7 = values[46] == String.Empty ? -1 : 0;
                G_INT8 = values[47] == String.Empty ? -1 : 0;
                G_INT9 = values[48] == String.Empty ? -1 : 0;
                G_INT10 = values[49] == String.Empty ? -1 : 0;
                G_INT11 = values[50] == String.Empty ? -1 : 0;
                G_INT12 = values[51] == String.Empty ? -1 : 0;
                G_INT13 = values[52] == String.Empty ? -1 : 0;
                G_INT14 = values[53] == String.Empty ? -1 : 0;
                G_INT15 = values[54] == String.Empty ? -1 : 0;
                G_INT16 = values[55] == String.Empty ? -1 : 0;
                G_INT17 = values[56] == String.Empty ? -1 : 0;
                G_INT18 = values[57] == String.Empty ? -1 : 0;
                G_INT19 = values[58] == String.Empty ? -1 : 0;
                G_INT20 = values[59] == String.Empty ? -1 : 0;
                G_INT21 = values[60] == String.Empty ? -1 : 0;
                G_INT22 = values[61] == String.Empty ? -1 : 0;
                G_INT23 = values[62] == String.Empty ? -1 : 0;
                G_INT24 = values[63] == String.Empty ? -1 : 0;
                G_INT25 = values[64] == String.Empty ? -1 : 0;
                G_INT26 = values[65] == String.Empty ? -1 : 0;
                G_INT27 = values[66] == String.Empty ? -1 : 0;
                G_INT28 = values[67] == String.Empty ? -1 : 0;
                G_INT29 = values[68] == String.Empty ? -1 : 0;
                G_INT30 = values[69] == String.Empty ? -1 : 0;
                // Reached only when every checked column passed, and errorLabel is empty on
                // success.
                errorLabel = "";
                isValid = true;
                // Returns the same instance it filled, so the caller's reference and the result
                // are one object.
                return this;
            }
            catch (Exception e)
            {
                // Catches any exception from indexing or conversion. For example, a line with only
                // 50 columns throws IndexOutOfRangeException when column 50 is read. Fields
                // already assigned keep their new values.
                errorLabel = e.Message;
                isValid = false;
                return null;
            }
        }
        /// <summary>
        /// Reads a full output-format line of at least 158 columns, as written by OutputLine,
        /// including the grouping results. In this method an invalid SEP_MODE leaves both SEP_MODE
        /// and SEP_MODE_entered unchanged. LEAVEDAYS_enteredEmpty and diags are not set here.
        /// </summary>
        public PatientData ParseTest(string csvLine, Char columnSeparator, out String errorLabel, out Boolean isValid)
        {
            try
            {
                // A line that is too short throws at the first missing index, and the message
                // comes back through the catch block.
                string[] values = csvLine.Split(columnSeparator);
                // Columns 0 to 74 are checked exactly as in Parse, with the same messages, except
                // in the SEP_MODE case.
                ID = values[0] == String.Empty ? -1 : Convert.ToInt32(values[0]);
                DateTime tmpDate;
                if (!(IsValidDate(values[1], out tmpDate)) && !(String.IsNullOrEmpty(values[1])))
                {
                    errorLabel = "ADM_DATE is not in format dd/mm/yyyy";
                    isValid = false;
                    return null;
                }
                ADM_DATE = values[1] == String.Empty ? DateTime.MinValue : tmpDate;

                if (!(IsValidDate(values[2], out tmpDate)) && !(String.IsNullOrEmpty(values[2])))
                {
                    errorLabel = "SEP_DATE is not in format dd/mm/yyyy";
                    isValid = false;
                    return null;
                }
                SEP_DATE = values[2] == String.Empty ? DateTime.MinValue : tmpDate;

                if ((IsValidNumber(values[3], 0, 9)) || (String.IsNullOrEmpty(values[3])))
                {
                    SEP_MODE_entered = values[3];
                    SEP_MODE = values[3] == String.Empty ? -1 : Convert.ToInt32(values[3]);
                }
                if (!(IsValidDate(values[4], out tmpDate)) && !(String.IsNullOrEmpty(values[4])))
                {
                    errorLabel = "BIR_DATE is not in format dd/mm/yyyy";
                    isValid = false;
                    return null;
                }
                BIR_DATE = values[4] == String.Empty ? DateTime.MinValue : tmpDate;

                if (IsValidNumber(values[5], null, null) || String.IsNullOrEmpty(values[5]))
                    ADM_WT = values[5] == String.Empty ? 0 : Convert.ToInt32(values[5]);
                else
                {
                    errorLabel = "ADM_WT is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                ADM_WT_enteredEmpty = (values[5] == String.Empty);
                if (IsValidNumber(values[6], null, null) || String.IsNullOrEmpty(values[6]))
                    AGEYEARS = values[6] == String.Empty ? -1 : Convert.ToInt32(values[6]);
                else
                {
                    errorLabel = "AGEYEARS is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[7], null, null) || String.IsNullOrEmpty(values[7]))
                    AGEDAYS = values[7] == String.Empty ? -1 : Convert.ToInt32(values[7]);
                else
                {
                    errorLabel = "AGEDAYS is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                SEX = values[8];
                if (IsValidNumber(values[9], 0, 9999) || String.IsNullOrEmpty(values[9]))
                    HMV = values[9] == String.Empty ? -1 : Convert.ToInt32(values[9]);
                else
                {
                    errorLabel = "HMV is not in the right interval. Has to be between 0 and 9999";
                    isValid = false;
                    return null;
                }
                HMV_enteredEmpty = (values[9] == String.Empty);
                // Columns 10 to 69 are copied as in Parse. The G_DDX and G_INT values are read
                // later from their own columns rather than derived from which slots are empty.
                X11DDX1 = values[10];
                X11DDX2 = values[11];
                X11DDX3 = values[12];
                X11DDX4 = values[13];
                X11DDX5 = values[14];
                X11DDX6 = values[15];
                X11DDX7 = values[16];
                X11DDX8 = values[17];
                X11DDX9 = values[18];
                X11DDX10 = values[19];
                X11DDX11 = values[20];
                X11DDX12 = values[21];
                X11DDX13 = values[22];
                X11DDX14 = values[23];
                X11DDX15 = values[24];
                X11DDX16 = values[25];
                X11DDX17 = values[26];
                X11DDX18 = values[27];
                X11DDX19 = values[28];
                X11DDX20 = values[29];
                X11DDX21 = values[30];
                X11DDX22 = values[31];
                X11DDX23 = values[32];
                X11DDX24 = values[33];
                X11DDX25 = values[34];
                X11DDX26 = values[35];
                X11DDX27 = values[36];
                X11DDX28 = values[37];
                X11DDX29 = values[38];
                X11DDX30 = values[39];
                X11SRG1 = values[40];
                X11SRG2 = values[41];
                X11SRG3 = values[42];
                X11SRG4 = values[43];
                X11SRG5 = values[44];
                X11SRG6 = values[45];
                X11SRG7 = values[46];
                X11SRG8 = values[47];
                X11SRG9 = values[48];
                X11SRG10 = values[49];
                X11SRG11 = values[50];
                X11SRG12 = values[51];
                X11SRG13 = values[52];
                X11SRG14 = values[53];
                X11SRG15 = values[54];
                X11SRG16 = values[55];
                X11SRG17 = values[56];
                X11SRG18 = values[57];
                X11SRG19 = values[58];
                X11SRG20 = values[59];
                X11SRG21 = values[60];
                X11SRG22 = values[61];
                X11SRG23 = values[62];
                X11SRG24 = values[63];
                X11SRG25 = values[64];
                X11SRG26 = values[65];
                X11SRG27 = values[66];
                X11SRG28 = values[67];
                X11SRG29 = values[68];
                X11SRG30 = values[69];
                if (IsValidNumber(values[70], 0, 99999) || String.IsNullOrEmpty(values[70]))
                    LOS = values[70] == String.Empty ? -1 : Convert.ToInt32(values[70]);
                else
                {
                    errorLabel = "LOS is not in the right interval. Has to be between 0 and 99999";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[71], 0, 9999) || String.IsNullOrEmpty(values[71]))
                    LEAVEDAYS = values[71] == String.Empty ? -1 : Convert.ToInt32(values[71]);
                else
                {
                    errorLabel = "LEAVEDAYS is not in the right interval. Has to be between 0 and 9999";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[72], 0, 1) || String.IsNullOrEmpty(values[72]))
                    SDF = values[72] == String.Empty ? -1 : Convert.ToInt32(values[72]);
                else
                {
                    errorLabel = "SDF is not in the right interval. Has to be between 0 or 1";
                    isValid = false;
                    return null;
                }
                MHLS = values[73];
                URGADM = values[74] == String.Empty ? -1 : Convert.ToInt32(values[74]);
                // Columns 75 and 76 are copied as text with no check, and ADRG is not among the
                // columns read.
                DRG = values[75];
                MDC = values[76];
                // Columns 77 to 81 each accept 0 to 2 or empty, storing -1 for empty. For example,
                // "3" in column 77 ends the parse with the G_AGE message.
                if (IsValidNumber(values[77], 0, 2) || String.IsNullOrEmpty(values[77]))
                {
                    G_AGE = values[77] == String.Empty ? -1 : Convert.ToInt32(values[77]);
                }
                else
                {
                    errorLabel = "G_AGE is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[78], 0, 2) || String.IsNullOrEmpty(values[78]))
                {
                    G_SEX = values[78] == String.Empty ? -1 : Convert.ToInt32(values[78]);
                }
                else
                {
                    errorLabel = "G_SEX is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[79], 0, 2) || String.IsNullOrEmpty(values[79]))
                {
                    G_LOS = values[79] == String.Empty ? -1 : Convert.ToInt32(values[79]);
                }
                else
                {
                    errorLabel = "G_LOS is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[80], 0, 2) || String.IsNullOrEmpty(values[80]))
                {
                    G_SDF = values[80] == String.Empty ? -1 : Convert.ToInt32(values[80]);
                }
                else
                {
                    errorLabel = "G_SDF is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[81], 0, 2) || String.IsNullOrEmpty(values[81]))
                {
                    G_SEP_MODE = values[81] == String.Empty ? -1 : Convert.ToInt32(values[81]);
                }
                else
                {
                    errorLabel = "G_SEP_MODE is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Column 82 is kept as text, so an empty column replaces the "00" default with an
                // empty string.
                G_ADMW = values[82];
                // Column 83 accepts any integer, unlike the 0 to 2 range of its neighbours.
                if (IsValidNumber(values[83], null, null) || String.IsNullOrEmpty(values[83]))
                {
                    G_HMV = values[83] == String.Empty ? -1 : Convert.ToInt32(values[83]);
                }
                else
                {
                    errorLabel = "G_HMV is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Column 84 accepts 0 to 2 or empty.
                if (IsValidNumber(values[84], 0, 2) || String.IsNullOrEmpty(values[84]))
                {
                    G_PDX = values[84] == String.Empty ? -1 : Convert.ToInt32(values[84]);
                }
                else
                {
                    errorLabel = "G_PDX is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Columns 85 to 114 map to G_DDX1 to G_DDX30, each accepting 0 to 4 or empty,
                // stored as -1. The column index minus 84 gives the slot number; for example,
                // column 99 is G_DDX15.
                if (IsValidNumber(values[85], 0, 4) || String.IsNullOrEmpty(values[85]))
                {
                    G_DDX1 = values[85] == String.Empty ? -1 : Convert.ToInt32(values[85]);
                }
                else
                {
                    errorLabel = "G_DDX1 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[86], 0, 4) || String.IsNullOrEmpty(values[86]))
                {
                    G_DDX2 = values[86] == String.Empty ? -1 : Convert.ToInt32(values[86]);
                }
                else
                {
                    errorLabel = "G_DDX2 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[87], 0, 4) || String.IsNullOrEmpty(values[87]))
                {
                    G_DDX3 = values[87] == String.Empty ? -1 : Convert.ToInt32(values[87]);
                }
                else
                {
                    errorLabel = "G_DDX3 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[88], 0, 4) || String.IsNullOrEmpty(values[88]))
                {
                    G_DDX4 = values[88] == String.Empty ? -1 : Convert.ToInt32(values[88]);
                }
                else
                {
                    errorLabel = "G_DDX4 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[89], 0, 4) || String.IsNullOrEmpty(values[89]))
                {
                    G_DDX5 = values[89] == String.Empty ? -1 : Convert.ToInt32(values[89]);
                }
                else
                {
                    errorLabel = "G_DDX5 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[90], 0, 4) || String.IsNullOrEmpty(values[90]))
                {
                    G_DDX6 = values[90] == String.Empty ? -1 : Convert.ToInt32(values[90]);
                }
                else
                {
                    errorLabel = "G_DDX6 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[91], 0, 4) || String.IsNullOrEmpty(values[91]))
                {
                    G_DDX7 = values[91] == String.Empty ? -1 : Convert.ToInt32(values[91]);
                }
                else
                {
                    errorLabel = "G_DDX7 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[92], 0, 4) || String.IsNullOrEmpty(values[92]))
                {
                    G_DDX8 = values[92] == String.Empty ? -1 : Convert.ToInt32(values[92]);
                }
                else
                {
                    errorLabel = "G_DDX8 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[93], 0, 4) || String.IsNullOrEmpty(values[93]))
                {
                    G_DDX9 = values[93] == String.Empty ? -1 : Convert.ToInt32(values[93]);
                }
                else
                {
                    errorLabel = "G_DDX9 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[94], 0, 4) || String.IsNullOrEmpty(values[94]))
                {
                    G_DDX10 = values[94] == String.Empty ? -1 : Convert.ToInt32(values[94]);
                }
                else
                {
                    errorLabel = "G_DDX10 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[95], 0, 4) || String.IsNullOrEmpty(values[95]))
                {
                    G_DDX11 = values[95] == String.Empty ? -1 : Convert.ToInt32(values[95]);
                }
                else
                {
                    errorLabel = "G_DDX11 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[96], 0, 4) || String.IsNullOrEmpty(values[96]))
                {
                    G_DDX12 = values[96] == String.Empty ? -1 : Convert.ToInt32(values[96]);
                }
                else
                {
                    errorLabel = "G_DDX12 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[97], 0, 4) || String.IsNullOrEmpty(values[97]))
                {
                    G_DDX13 = values[97] == String.Empty ? -1 : Convert.ToInt32(values[97]);
                }
                else
                {
                    errorLabel = "G_DDX13 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[98], 0, 4) || String.IsNullOrEmpty(values[98]))
                {
                    G_DDX14 = values[98] == String.Empty ? -1 : Convert.ToInt32(values[98]);
                }
                else
                {
                    errorLabel = "G_DDX14 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[99], 0, 4) || String.IsNullOrEmpty(values[99]))
                {
                    G_DDX15 = values[99] == String.Empty ? -1 : Convert.ToInt32(values[99]);
                }
                else
                {
                    errorLabel = "G_DDX15 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[100], 0, 4) || String.IsNullOrEmpty(values[100]))
                {
                    G_DDX16 = values[100] == String.Empty ? -1 : Convert.ToInt32(values[100]);
                }
                else
                {
                    errorLabel = "G_DDX16 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[101], 0, 4) || String.IsNullOrEmpty(values[101]))
                {
                    G_DDX17 = values[101] == String.Empty ? -1 : Convert.ToInt32(values[101]);
                }
                else
                {
                    errorLabel = "G_DDX17 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[102], 0, 4) || String.IsNullOrEmpty(values[102]))
                {
                    G_DDX18 = values[102] == String.Empty ? -1 : Convert.ToInt32(values[102]);
                }
                else
                {
                    errorLabel = "G_DDX18 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[103], 0, 4) || String.IsNullOrEmpty(values[103]))
                {
                    G_DDX19 = values[103] == String.Empty ? -1 : Convert.ToInt32(values[103]);
                }
                else
                {
                    errorLabel = "G_DDX19 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[104], 0, 4) || String.IsNullOrEmpty(values[104]))
                {
                    G_DDX20 = values[104] == String.Empty ? -1 : Convert.ToInt32(values[104]);
                }
                else
                {
                    errorLabel = "G_DDX20 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[105], 0, 4) || String.IsNullOrEmpty(values[105]))
                {
                    G_DDX21 = values[105] == String.Empty ? -1 : Convert.ToInt32(values[105]);
                }
                else
                {
                    errorLabel = "G_DDX21 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[106], 0, 4) || String.IsNullOrEmpty(values[106]))
                {
                    G_DDX22 = values[106] == String.Empty ? -1 : Convert.ToInt32(values[106]);
                }
                else
                {
                    errorLabel = "G_DDX22 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[107], 0, 4) || String.IsNullOrEmpty(values[107]))
                {
                    G_DDX23 = values[107] == String.Empty ? -1 : Convert.ToInt32(values[107]);
                }
                else
                {
                    errorLabel = "G_DDX23 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[108], 0, 4) || String.IsNullOrEmpty(values[108]))
                {
                    G_DDX24 = values[108] == String.Empty ? -1 : Convert.ToInt32(values[108]);
                }
                else
                {
                    errorLabel = "G_DDX24 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[109], 0, 4) || String.IsNullOrEmpty(values[109]))
                {
                    G_DDX25 = values[109] == String.Empty ? -1 : Convert.ToInt32(values[109]);
                }
                else
                {
                    errorLabel = "G_DDX25 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[110], 0, 4) || String.IsNullOrEmpty(values[110]))
                {
                    G_DDX26 = values[110] == String.Empty ? -1 : Convert.ToInt32(values[110]);
                }
                else
                {
                    errorLabel = "G_DDX26 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[111], 0, 4) || String.IsNullOrEmpty(values[111]))
                {
                    G_DDX27 = values[111] == String.Empty ? -1 : Convert.ToInt32(values[111]);
                }
                else
                {
                    errorLabel = "G_DDX27 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[112], 0, 4) || String.IsNullOrEmpty(values[112]))
                {
                    G_DDX28 = values[112] == String.Empty ? -1 : Convert.ToInt32(values[112]);
                }
                else
                {
                    errorLabel = "G_DDX28 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[113], 0, 4) || String.IsNullOrEmpty(values[113]))
                {
                    G_DDX29 = values[113] == String.Empty ? -1 : Convert.ToInt32(values[113]);
                }
                else
                {
                    errorLabel = "G_DDX29 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[114], 0, 4) || String.IsNullOrEmpty(values[114]))
                {
                    G_DDX30 = values[114] == String.Empty ? -1 : Convert.ToInt32(values[114]);
                }
                else
                {
                    errorLabel = "G_DDX30 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Columns 115 to 144 map to G_INT1 to G_INT30, each accepting 0 to 3 or empty,
                // stored as -1. The column index minus 114 gives the slot, so column 120 is
                // G_INT6.
                if (IsValidNumber(values[115], 0, 3) || String.IsNullOrEmpty(values[115]))
                {
                    G_INT1 = values[115] == String.Empty ? -1 : Convert.ToInt32(values[115]);
                }
                else
                {
                    errorLabel = "G_INT1 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[116], 0, 3) || String.IsNullOrEmpty(values[116]))
                {
                    G_INT2 = values[116] == String.Empty ? -1 : Convert.ToInt32(values[116]);
                }
                else
                {
                    errorLabel = "G_INT2 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[117], 0, 3) || String.IsNullOrEmpty(values[117]))
                {
                    G_INT3 = values[117] == String.Empty ? -1 : Convert.ToInt32(values[117]);
                }
                else
                {
                    errorLabel = "G_INT3 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[118], 0, 3) || String.IsNullOrEmpty(values[118]))
                {
                    G_INT4 = values[118] == String.Empty ? -1 : Convert.ToInt32(values[118]);
                }
                else
                {
                    errorLabel = "G_INT4 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[119], 0, 3) || String.IsNullOrEmpty(values[119]))
                {
                    G_INT5 = values[119] == String.Empty ? -1 : Convert.ToInt32(values[119]);
                }
                else
                {
                    errorLabel = "G_INT5 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[120], 0, 3) || String.IsNullOrEmpty(values[120]))
                {
                    G_INT6 = values[120] == String.Empty ? -1 : Convert.ToInt32(values[120]);
                }
                else
                {
                    errorLabel = "G_INT6 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[121], 0, 3) || String.IsNullOrEmpty(values[121]))
                {
                    G_INT7 = values[121] == String.Empty ? -1 : Convert.ToInt32(values[121]);
                }
                else
                {
                    errorLabel = "G_INT7 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[122], 0, 3) || String.IsNullOrEmpty(values[122]))
                {
                    G_INT8 = values[122] == String.Empty ? -1 : Convert.ToInt32(values[122]);
                }
                else
                {
                    errorLabel = "G_INT8 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[123], 0, 3) || String.IsNullOrEmpty(values[123]))
                {
                    G_INT9 = values[123] == String.Empty ? -1 : Convert.ToInt32(values[123]);
                }
                else
                {
                    errorLabel = "G_INT9 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[124], 0, 3) || String.IsNullOrEmpty(values[124]))
                {
                    G_INT10 = values[124] == String.Empty ? -1 : Convert.ToInt32(values[124]);
                }
                else
                {
                    errorLabel = "G_INT10 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[125], 0, 3) || String.IsNullOrEmpty(values[125]))
                {
                    G_INT11 = values[125] == String.Empty ? -1 : Convert.ToInt32(values[125]);
                }
                else
                {
                    errorLabel = "G_INT11 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[126], 0, 3) || String.IsNullOrEmpty(values[126]))
                {
                    G_INT12 = values[126] == String.Empty ? -1 : Convert.ToInt32(values[126]);
                }
                else
                {
                    errorLabel = "G_INT12 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[127], 0, 3) || String.IsNullOrEmpty(values[127]))
                {
                    G_INT13 = values[127] == String.Empty ? -1 : Convert.ToInt32(values[127]);
                }
                else
                {
                    errorLabel = "G_INT13 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[128], 0, 3) || String.IsNullOrEmpty(values[128]))
                {
                    G_INT14 = values[128] == String.Empty ? -1 : Convert.ToInt32(values[128]);
                }
                else
                {
                    errorLabel = "G_INT14 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[129], 0, 3) || String.IsNullOrEmpty(values[129]))
                {
                    G_INT15 = values[129] == String.Empty ? -1 : Convert.ToInt32(values[129]);
                }
                else
                {
                    errorLabel = "G_INT15 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[130], 0, 3) || String.IsNullOrEmpty(values[130]))
                {
                    G_INT16 = values[130] == String.Empty ? -1 : Convert.ToInt32(values[130]);
                }
                else
                {
                    errorLabel = "G_INT16 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[131], 0, 3) || String.IsNullOrEmpty(values[131]))
                {
                    G_INT17 = values[131] == String.Empty ? -1 : Convert.ToInt32(values[131]);
                }
                else
                {
                    errorLabel = "G_INT17 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[132], 0, 3) || String.IsNullOrEmpty(values[132]))
                {
                    G_INT18 = values[132] == String.Empty ? -1 : Convert.ToInt32(values[132]);
                }
                else
                {
                    errorLabel = "G_INT18 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[133], 0, 3) || String.IsNullOrEmpty(values[133]))
                {
                    G_INT19 = values[133] == String.Empty ? -1 : Convert.ToInt32(values[133]);
                }
                else
                {
                    errorLabel = "G_INT19 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[134], 0, 3) || String.IsNullOrEmpty(values[134]))
                {
                    G_INT20 = values[134] == String.Empty ? -1 : Convert.ToInt32(values[134]);
                }
                else
                {
                    errorLabel = "G_INT20 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[135], 0, 3) || String.IsNullOrEmpty(values[135]))
                {
                    G_INT21 = values[135] == String.Empty ? -1 : Convert.ToInt32(values[135]);
                }
                else
                {
                    errorLabel = "G_INT21 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[136], 0, 3) || String.IsNullOrEmpty(values[136]))
                {
                    G_INT22 = values[136] == String.Empty ? -1 : Convert.ToInt32(values[136]);
                }
                else
                {
                    errorLabel = "G_INT22 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[137], 0, 3) || String.IsNullOrEmpty(values[137]))
                {
                    G_INT23 = values[137] == String.Empty ? -1 : Convert.ToInt32(values[137]);
                }
                else
                {
                    errorLabel = "G_INT23 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[138], 0, 3) || String.IsNullOrEmpty(values[138]))
                {
                    G_INT24 = values[138] == String.Empty ? -1 : Convert.ToInt32(values[138]);
                }
                else
                {
                    errorLabel = "G_INT24 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[139], 0, 3) || String.IsNullOrEmpty(values[139]))
                {
                    G_INT25 = values[139] == String.Empty ? -1 : Convert.ToInt32(values[139]);
                }
                else
                {
                    errorLabel = "G_INT25 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[140], 0, 3) || String.IsNullOrEmpty(values[140]))
                {
                    G_INT26 = values[140] == String.Empty ? -1 : Convert.ToInt32(values[140]);
                }
                else
                {
                    errorLabel = "G_INT26 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[141], 0, 3) || String.IsNullOrEmpty(values[141]))
                {
                    G_INT27 = values[141] == String.Empty ? -1 : Convert.ToInt32(values[141]);
                }
                else
                {
                    errorLabel = "G_INT27 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[142], 0, 3) || String.IsNullOrEmpty(values[142]))
                {
                    G_INT28 = values[142] == String.Empty ? -1 : Convert.ToInt32(values[142]);
                }
                else
                {
                    errorLabel = "G_INT28 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[143], 0, 3) || String.IsNullOrEmpty(values[143]))
                {
                    G_INT29 = values[143] == String.Empty ? -1 : Convert.ToInt32(values[143]);
                }
                else
                {
                    errorLabel = "G_INT29 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[144], 0, 3) || String.IsNullOrEmpty(values[144]))
                {
                    G_INT30 = values[144] == String.Empty ? -1 : Convert.ToInt32(values[144]);
                }
                else
                {
                    errorLabel = "G_INT30 is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // Column 145 is kept as text with no check.
                GST = values[145];
                // Columns 146 to 155 fill C_LOS, C_AGED, C_AGEY, C_ADMW and C_SDF, then U_LOS,
                // U_AGED, U_AGEY, U_ADMW and U_SDF. Each accepts any integer and stores -1 for
                // empty.
                if (IsValidNumber(values[146], null, null) || String.IsNullOrEmpty(values[146]))
                {
                    C_LOS = values[146] == String.Empty ? -1 : Convert.ToInt32(values[146]);
                }
                else
                {
                    errorLabel = "C_LOS is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[147], null, null) || String.IsNullOrEmpty(values[147]))
                {
                    C_AGED = values[147] == String.Empty ? -1 : Convert.ToInt32(values[147]);
                }
                else
                {
                    errorLabel = "C_AGED is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[148], null, null) || String.IsNullOrEmpty(values[148]))
                {
                    C_AGEY = values[148] == String.Empty ? -1 : Convert.ToInt32(values[148]);
                }
                else
                {
                    errorLabel = "C_AGEY is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[149], null, null) || String.IsNullOrEmpty(values[149]))
                {
                    C_ADMW = values[149] == String.Empty ? -1 : Convert.ToInt32(values[149]);
                }
                else
                {
                    errorLabel = "C_ADMW is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[150], null, null) || String.IsNullOrEmpty(values[150]))
                {
                    C_SDF = values[150] == String.Empty ? -1 : Convert.ToInt32(values[150]);
                }
                else
                {
                    errorLabel = "C_SDF is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[151], null, null) || String.IsNullOrEmpty(values[151]))
                {
                    U_LOS = values[151] == String.Empty ? -1 : Convert.ToInt32(values[151]);
                }
                else
                {
                    errorLabel = "U_LOS is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[152], null, null) || String.IsNullOrEmpty(values[152]))
                {
                    U_AGED = values[152] == String.Empty ? -1 : Convert.ToInt32(values[152]);
                }
                else
                {
                    errorLabel = "U_AGED is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[153], null, null) || String.IsNullOrEmpty(values[153]))
                {
                    U_AGEY = values[153] == String.Empty ? -1 : Convert.ToInt32(values[153]);
                }
                else
                {
                    errorLabel = "U_AGEY is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[154], null, null) || String.IsNullOrEmpty(values[154]))
                {
                    U_ADMW = values[154] == String.Empty ? -1 : Convert.ToInt32(values[154]);
                }
                else
                {
                    errorLabel = "U_ADMW is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                if (IsValidNumber(values[155], null, null) || String.IsNullOrEmpty(values[155]))
                {
                    U_SDF = values[155] == String.Empty ? -1 : Convert.ToInt32(values[155]);
                }
                else
                {
                    errorLabel = "U_SDF is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }

                // A new NumberFormatInfo has culture-independent settings, except that here the
                // decimal separator is set to a comma. Convert.ToDecimal below therefore takes the
                // comma as the decimal point.
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = ",";
                // Every '.' is replaced with ',' before both the check and the conversion, so a
                // value written with a point, such as "2.5", is read as 2.5.
                if (IsValidDouble(values[156].Replace(".", ","), null, null) || String.IsNullOrEmpty(values[156]))
                {
                    // An empty column becomes -1, which OutputLine would then format as "-1.0",
                    // since it has no empty case for this field.
                    ECCS_RND = values[156] == String.Empty ? -1 : Convert.ToDecimal(values[156].Replace(".", ","), provider);
                }
                else
                {
                    errorLabel = "ECCS_RND is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                // ECCS_RAW follows the same steps for column 157, the last column read, and an
                // empty column likewise becomes -1.
                if (IsValidDouble(values[157].Replace(".", ","), null, null) || String.IsNullOrEmpty(values[157]))
                {
                    ECCS_RAW = values[157] == String.Empty ? -1 : Convert.ToDecimal(values[157].Replace(".", ","), provider);
                }
                else
                {
                    errorLabel = "ECCS_RAW is not entered as an empty string or a number";
                    isValid = false;
                    return null;
                }
                errorLabel = "";
                isValid = true;
                return this;
            }
            catch (Exception e)
            {
                // As in Parse, the message of any exception is returned, and fields already
                // assigned keep their new values.
                errorLabel = e.Message;
                isValid = false;
                return null;
            }
        }

        /// <summary>
        /// Builds one 158-column line from the current field values, joined with
        /// Constant.columnSeparator rather than a separator passed in. The first 75 columns follow
        /// the order Parse reads, and the rest follow the order ParseTest reads. Dates equal to
        /// DateTime.MinValue, integers equal to -1, and the ADM_WT and HMV columns marked as
        /// entered empty are written as empty columns. Text fields are written as stored.
        /// </summary>
        public string OutputLine()
        {
            // A CultureInfo created with useUserOverride false ignores the user's regional
            // settings, so its decimal separator is '.' and its group separator ','. Its
            // NumberFormat is writable, and setting NumberDecimalDigits makes the "N" format below
            // show six decimals for ECCS_RAW.
            var providerECCS_RAW = new CultureInfo("en-US", false).NumberFormat;
            providerECCS_RAW.NumberDecimalDigits = 6;
            // A separate format object with one decimal for ECCS_RND, so each value gets its own
            // digit count. With "N", 2.34567 is written as "2.3" here and as "2.345670" for
            // ECCS_RAW. Values of 1000 or more get a ',' group separator, as in "1,234.5".
            var providerECCS_RND = new CultureInfo("en-US", false).NumberFormat;
            providerECCS_RND.NumberDecimalDigits = 1;
            // Dates use the es-ES short date pattern, day then month then year with slashes, which
            // the formats in IsValidDate accept. SEP_MODE writes its raw text when there is any;
            // otherwise it writes the number, or an empty column for -1. ADM_WT and HMV depend on
            // their enteredEmpty flags, while ID and the ECCS values have no empty case. Text
            // fields go out as stored, and string concatenation writes a null text field as an
            // empty column.
            var outputLine = ID.ToString() +
                   Constant.columnSeparator + (ADM_DATE == DateTime.MinValue
                       ? ""
                       : ADM_DATE.ToString("d", CultureInfo.CreateSpecificCulture("es-ES"))) +
                   Constant.columnSeparator + (SEP_DATE == DateTime.MinValue
                       ? ""
                       : SEP_DATE.ToString("d", CultureInfo.CreateSpecificCulture("es-ES"))) +
                   Constant.columnSeparator + (!String.IsNullOrEmpty(SEP_MODE_entered)
                       ? SEP_MODE_entered
                       : (SEP_MODE == -1 ? "" : SEP_MODE.ToString())) +
                   Constant.columnSeparator + (BIR_DATE == DateTime.MinValue
                       ? ""
                       : BIR_DATE.ToString("d", CultureInfo.CreateSpecificCulture("es-ES"))) +
                   Constant.columnSeparator + (ADM_WT_enteredEmpty ? "" : ADM_WT.ToString()) +
                   Constant.columnSeparator + (AGEYEARS == -1 ? "" : AGEYEARS.ToString()) +
                   Constant.columnSeparator + (AGEDAYS == -1 ? "" : AGEDAYS.ToString()) +
                   Constant.columnSeparator + SEX +
                   Constant.columnSeparator + (HMV_enteredEmpty ? "" : HMV.ToString()) +
                   Constant.columnSeparator + X11DDX1 +
                   Constant.columnSeparator + X11DDX2 +
                   Constant.columnSeparator + X11DDX3 +
                   Constant.columnSeparator + X11DDX4 +
                   Constant.columnSeparator + X11DDX5 +
                   Constant.columnSeparator + X11DDX6 +
                   Constant.columnSeparator + X11DDX7 +
                   Constant.columnSeparator + X11DDX8 +
                   Constant.columnSeparator + X11DDX9 +
                   Constant.columnSeparator + X11DDX10 +
                   Constant.columnSeparator + X11DDX11 +
                   Constant.columnSeparator + X11DDX12 +
                   Constant.columnSeparator + X11DDX13 +
                   Constant.columnSeparator + X11DDX14 +
                   Constant.columnSeparator + X11DDX15 +
                   Constant.columnSeparator + X11DDX16 +
                   Constant.columnSeparator + X11DDX17 +
                   Constant.columnSeparator + X11DDX18 +
                   Constant.columnSeparator + X11DDX19 +
                   Constant.columnSeparator + X11DDX20 +
                   Constant.columnSeparator + X11DDX21 +
                   Constant.columnSeparator + X11DDX22 +
                   Constant.columnSeparator + X11DDX23 +
                   Constant.columnSeparator + X11DDX24 +
                   Constant.columnSeparator + X11DDX25 +
                   Constant.columnSeparator + X11DDX26 +
                   Constant.columnSeparator + X11DDX27 +
                   Constant.columnSeparator + X11DDX28 +
                   Constant.columnSeparator + X11DDX29 +
                   Constant.columnSeparator + X11DDX30 +
                   Constant.columnSeparator + X11SRG1 +
                   Constant.columnSeparator + X11SRG2 +
                   Constant.columnSeparator + X11SRG3 +
                   Constant.columnSeparator + X11SRG4 +
                   Constant.columnSeparator + X11SRG5 +
                   Constant.columnSeparator + X11SRG6 +
                   Constant.columnSeparator + X11SRG7 +
                   Constant.columnSeparator + X11SRG8 +
                   Constant.columnSeparator + X11SRG9 +
                   Constant.columnSeparator + X11SRG10 +
                   Constant.columnSeparator + X11SRG11 +
                   Constant.columnSeparator + X11SRG12 +
                   Constant.columnSeparator + X11SRG13 +
                   Constant.columnSeparator + X11SRG14 +
                   Constant.columnSeparator + X11SRG15 +
                   Constant.columnSeparator + X11SRG16 +
                   Constant.columnSeparator + X11SRG17 +
                   Constant.columnSeparator + X11SRG18 +
                   Constant.columnSeparator + X11SRG19 +
                   Constant.columnSeparator + X11SRG20 +
                   Constant.columnSeparator + X11SRG21 +
                   Constant.columnSeparator + X11SRG22 +
                   Constant.columnSeparator + X11SRG23 +
                   Constant.columnSeparator + X11SRG24 +
                   Constant.columnSeparator + X11SRG25 +
                   Constant.columnSeparator + X11SRG26 +
                   Constant.columnSeparator + X11SRG27 +
                   Constant.columnSeparator + X11SRG28 +
                   Constant.columnSeparator + X11SRG29 +
                   Constant.columnSeparator + X11SRG30 +
                   Constant.columnSeparator + (LOS == -1 ? "" : LOS.ToString()) +
                   Constant.columnSeparator + (LEAVEDAYS == -1 ? "" : LEAVEDAYS.ToString()) +
                   Constant.columnSeparator + (SDF == -1 ? "" : SDF.ToString()) +
                   Constant.columnSeparator + MHLS +
                   Constant.columnSeparator + (URGADM == -1 ? "" : URGADM.ToString())

                    + Constant.columnSeparator + DRG
                    + Constant.columnSeparator + MDC
                    + Constant.columnSeparator + (G_AGE == -1 ? "" : G_AGE.ToString())
                    + Constant.columnSeparator + (G_SEX == -1 ? "" : G_SEX.ToString())
                    + Constant.columnSeparator + (G_LOS == -1 ? "" : G_LOS.ToString())
                    + Constant.columnSeparator + (G_SDF == -1 ? "" : G_SDF.ToString())
                    + Constant.columnSeparator + (G_SEP_MODE == -1 ? "" : G_SEP_MODE.ToString())
                    + Constant.columnSeparator + G_ADMW
                    + Constant.columnSeparator + (G_HMV == -1 ? "" : G_HMV.ToString())
                    + Constant.columnSeparator + (G_PDX == -1 ? "" : G_PDX.ToString())
                    + Constant.columnSeparator + (G_DDX1 == -1 ? "" : G_DDX1.ToString())
                    + Constant.columnSeparator + (G_DDX2 == -1 ? "" : G_DDX2.ToString())
                    + Constant.columnSeparator + (G_DDX3 == -1 ? "" : G_DDX3.ToString())
                    + Constant.columnSeparator + (G_DDX4 == -1 ? "" : G_DDX4.ToString())
                    + Constant.columnSeparator + (G_DDX5 == -1 ? "" : G_DDX5.ToString())
                    + Constant.columnSeparator + (G_DDX6 == -1 ? "" : G_DDX6.ToString())
                    + Constant.columnSeparator + (G_DDX7 == -1 ? "" : G_DDX7.ToString())
                    + Constant.columnSeparator + (G_DDX8 == -1 ? "" : G_DDX8.ToString())
                    + Constant.columnSeparator + (G_DDX9 == -1 ? "" : G_DDX9.ToString())
                    + Constant.columnSeparator + (G_DDX10 == -1 ? "" : G_DDX10.ToString())
                    + Constant.columnSeparator + (G_DDX11 == -1 ? "" : G_DDX11.ToString())
                    + Constant.columnSeparator + (G_DDX12 == -1 ? "" : G_DDX12.ToString())
                    + Constant.columnSeparator + (G_DDX13 == -1 ? "" : G_DDX13.ToString())
                    + Constant.columnSeparator + (G_DDX14 == -1 ? "" : G_DDX14.ToString())
                    + Constant.columnSeparator + (G_DDX15 == -1 ? "" : G_DDX15.ToString())
                    + Constant.columnSeparator + (G_DDX16 == -1 ? "" : G_DDX16.ToString())
                    + Constant.columnSeparator + (G_DDX17 == -1 ? "" : G_DDX17.ToString())
                    + Constant.columnSeparator + (G_DDX18 == -1 ? "" : G_DDX18.ToString())
                    + Constant.columnSeparator + (G_DDX19 == -1 ? "" : G_DDX19.ToString())
                    + Constant.columnSeparator + (G_DDX20 == -1 ? "" : G_DDX20.ToString())
                    + Constant.columnSeparator + (G_DDX21 == -1 ? "" : G_DDX21.ToString())
                    + Constant.columnSeparator + (G_DDX22 == -1 ? "" : G_DDX22.ToString())
                    + Constant.columnSeparator + (G_DDX23 == -1 ? "" : G_DDX23.ToString())
                    + Constant.columnSeparator + (G_DDX24 == -1 ? "" : G_DDX24.ToString())
                    + Constant.columnSeparator + (G_DDX25 == -1 ? "" : G_DDX25.ToString())
                    + Constant.columnSeparator + (G_DDX26 == -1 ? "" : G_DDX26.ToString())
                    + Constant.columnSeparator + (G_DDX27 == -1 ? "" : G_DDX27.ToString())
                    + Constant.columnSeparator + (G_DDX28 == -1 ? "" : G_DDX28.ToString())
                    + Constant.columnSeparator + (G_DDX29 == -1 ? "" : G_DDX29.ToString())
                    + Constant.columnSeparator + (G_DDX30 == -1 ? "" : G_DDX30.ToString())
                    + Constant.columnSeparator + (G_INT1 == -1 ? "" : G_INT1.ToString())
                    + Constant.columnSeparator + (G_INT2 == -1 ? "" : G_INT2.ToString())
                    + Constant.columnSeparator + (G_INT3 == -1 ? "" : G_INT3.ToString())
                    + Constant.columnSeparator + (G_INT4 == -1 ? "" : G_INT4.ToString())
                    + Constant.columnSeparator + (G_INT5 == -1 ? "" : G_INT5.ToString())
                    + Constant.columnSeparator + (G_INT6 == -1 ? "" : G_INT6.ToString())
                    + Constant.columnSeparator + (G_INT7 == -1 ? "" : G_INT7.ToString())
                    + Constant.columnSeparator + (G_INT8 == -1 ? "" : G_INT8.ToString())
                    + Constant.columnSeparator + (G_INT9 == -1 ? "" : G_INT9.ToString())
                    + Constant.columnSeparator + (G_INT10 == -1 ? "" : G_INT10.ToString())
                    + Constant.columnSeparator + (G_INT11 == -1 ? "" : G_INT11.ToString())
                    + Constant.columnSeparator + (G_INT12 == -1 ? "" : G_INT12.ToString())
                    + Constant.columnSeparator + (G_INT13 == -1 ? "" : G_INT13.ToString())
                    + Constant.columnSeparator + (G_INT14 == -1 ? "" : G_INT14.ToString())
                    + Constant.columnSeparator + (G_INT15 == -1 ? "" : G_INT15.ToString())
                    + Constant.columnSeparator + (G_INT16 == -1 ? "" : G_INT16.ToString())
                    + Constant.columnSeparator + (G_INT17 == -1 ? "" : G_INT17.ToString())
                    + Constant.columnSeparator + (G_INT18 == -1 ? "" : G_INT18.ToString())
                    + Constant.columnSeparator + (G_INT19 == -1 ? "" : G_INT19.ToString())
                    + Constant.columnSeparator + (G_INT20 == -1 ? "" : G_INT20.ToString())
                    + Constant.columnSeparator + (G_INT21 == -1 ? "" : G_INT21.ToString())
                    + Constant.columnSeparator + (G_INT22 == -1 ? "" : G_INT22.ToString())
                    + Constant.columnSeparator + (G_INT23 == -1 ? "" : G_INT23.ToString())
                    + Constant.columnSeparator + (G_INT24 == -1 ? "" : G_INT24.ToString())
                    + Constant.columnSeparator + (G_INT25 == -1 ? "" : G_INT25.ToString())
                    + Constant.columnSeparator + (G_INT26 == -1 ? "" : G_INT26.ToString())
                    + Constant.columnSeparator + (G_INT27 == -1 ? "" : G_INT27.ToString())
                    + Constant.columnSeparator + (G_INT28 == -1 ? "" : G_INT28.ToString())
                    + Constant.columnSeparator + (G_INT29 == -1 ? "" : G_INT29.ToString())
                    + Constant.columnSeparator + (G_INT30 == -1 ? "" : G_INT30.ToString())
                    + Constant.columnSeparator + GST
                    + Constant.columnSeparator + (C_LOS == -1 ? "" : C_LOS.ToString())
                    + Constant.columnSeparator + (C_AGED == -1 ? "" : C_AGED.ToString())
                    + Constant.columnSeparator + (C_AGEY == -1 ? "" : C_AGEY.ToString())
                    + Constant.columnSeparator + (C_ADMW == -1 ? "" : C_ADMW.ToString())
                    + Constant.columnSeparator + (C_SDF == -1 ? "" : C_SDF.ToString())
                    + Constant.columnSeparator + (U_LOS == -1 ? "" : U_LOS.ToString())
                    + Constant.columnSeparator + (U_AGED == -1 ? "" : U_AGED.ToString())
                    + Constant.columnSeparator + (U_AGEY == -1 ? "" : U_AGEY.ToString())
                    + Constant.columnSeparator + (U_ADMW == -1 ? "" : U_ADMW.ToString())
                    + Constant.columnSeparator + (U_SDF == -1 ? "" : U_SDF.ToString())
                    + Constant.columnSeparator + (ECCS_RND.ToString("N", providerECCS_RND))
                    + Constant.columnSeparator + (ECCS_RAW.ToString("N", providerECCS_RAW));

            // The returned line has no line terminator.
            return outputLine;
        }
    }
}
