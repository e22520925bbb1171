/*
 * Holds one fixed-layout record of 58 fields and moves it between three forms: a delimited wire
 * string built with XFProtocol, a SynMessage reply parsed field by field, and rows of an ADO.NET
 * DataTable. The static fieldAttributes array is the shared layout, and its position order is both
 * the order structToWire writes fields and the order wireToStruct must read them, so the array and
 * both methods have to change together. Each property setter raises a private changed flag when
 * the new value differs from the stored one, and GetRow clears it after loading a row. TableHeader
 * must build a table's columns before FillDataTable or GetRow touch it, because both address
 * columns by the names it creates.
 */
using Bribevik.xfnlnet;
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace LanlaRio
{
    /// <summary>
    /// Serializable marks every instance field, including the changed flag, for runtime
    /// serialization. The size of 300 on XFAttr equals the sum of the first size argument over the
    /// 58 entries in fieldAttributes: 68 for the first thirteen, 140 for the five seven-entry
    /// groups of width 4, 14 for the seven entries of width 2, and then 2, 6 and 70. The same 300
    /// is written into the header by structToWire, so all three places must agree when a field is
    /// added, removed or resized.
    /// </summary>
    [Serializable()]
    [XFAttr(size = 300)]
    public class Prtshda : IStructWire
    {
        /// <summary>
        /// Holds one entry per field, in serialization order. Entry i is the attribute that
        /// structToWire passes with the i-th field, and wireToStruct reads fields in the same
        /// sequence. Inserting or reordering an entry therefore shifts every later index used in
        /// structToWire and wireToStruct. Across the array, A entries pair with String properties.
        /// D entries with a single size pair with int properties, D entries with a second number
        /// pair with decimal properties, and the two C entries pair with DateTime properties.
        /// </summary>
        public static readonly XFAttr[] fieldAttributes = new XFAttr[]
        {
            new XFAttr(XFAttr.xftype.A, 8), // Tsh_sheet_id
            new XFAttr(XFAttr.xftype.D, 9), // Tsh_empno
            new XFAttr(XFAttr.xftype.C, XFAttr.xftype.DT, XFAttr.xfformat.yyyyMMdd, 7), // Tsh_date
            new XFAttr(XFAttr.xftype.A, 6), // Tsh_plant_id
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_status
            new XFAttr(XFAttr.xftype.D, 5, 2), // Tsh_tot_hrs
            new XFAttr(XFAttr.xftype.A, 1), // Tsh_job_ts
            new XFAttr(XFAttr.xftype.D, 5, 2), // Tsh_weekly_hrs
            new XFAttr(XFAttr.xftype.A, 8), // Tsh_jobnum
            new XFAttr(XFAttr.xftype.C, XFAttr.xftype.DT, XFAttr.xfformat.yyyyMMdd, 7), // Tsh_payend_date
            new XFAttr(XFAttr.xftype.A, 3), // Tsh_created_by
            new XFAttr(XFAttr.xftype.A, 3), // Tsh_approved_by
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_rdo_hrs
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day1_st
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day2_st
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day3_st
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day4_st
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day5_st
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day6_st
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day7_st
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day1_et
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day2_et
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day3_et
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day4_et
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day5_et
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day6_et
            new XFAttr(XFAttr.xftype.D, 4), // Tsh_day7_et
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day1_lh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day2_lh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day3_lh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day4_lh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day5_lh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day6_lh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day7_lh
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_day1_ot
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_day2_ot
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_day3_ot
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_day4_ot
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_day5_ot
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_day6_ot
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_day7_ot
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day1_oh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day2_oh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day3_oh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day4_oh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day5_oh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day6_oh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day7_oh
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day1_th
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day2_th
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day3_th
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day4_th
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day5_th
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day6_th
            new XFAttr(XFAttr.xftype.D, 4, 2), // Tsh_day7_th
            new XFAttr(XFAttr.xftype.A, 2), // Tsh_defsect
            new XFAttr(XFAttr.xftype.A, 6), // Tsh_shift
            new XFAttr(XFAttr.xftype.A, 70) // Rd188a_001
        };

        /// <summary>
        /// Every String backing field starts as "" rather than null. This lets a fresh instance go
        /// through Equals and the setters' Equals calls without a null reference.
        /// </summary>
        private String f_Tsh_sheet_id = "";

        public String Tsh_sheet_id
        {
            get { return this.f_Tsh_sheet_id; }
            set 
            {
                // If the stored value is null, any assignment, even of null, marks the record
                // changed. Otherwise the change test uses the ordinal, case-sensitive
                // String.Equals. Assigning null over "" counts as a change, and assigning "ABC"
                // over "ABC" does not. The setter only ever sets the flag; it is cleared only in
                // GetRow.
                if (this.f_Tsh_sheet_id == null) { this.m_changed = true; } else if (!this.f_Tsh_sheet_id.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_sheet_id = value;
            }
        }

        /// <summary>
        /// int fields default to 0 both here and in the column defaults that TableHeader gives the
        /// matching DataTable column.
        /// </summary>
        private int f_Tsh_empno = 0;

        public int Tsh_empno
        {
            get { return this.f_Tsh_empno; }
            set 
            {
                // Value-type setters compare with != before assigning. Writing the current value
                // back, such as 0 over 0, leaves Changed as it was.
                if (this.f_Tsh_empno != value) { this.m_changed = true; }
                this.f_Tsh_empno = value;
            }
        }

        /// <summary>
        /// No initializer is present, so the field holds default(DateTime), the same value as
        /// DateTime.MinValue, until it is set. This equals the new DateTime() that TableHeader uses
        /// as the column default.
        /// </summary>
        private DateTime f_Tsh_date;

        public DateTime Tsh_date
        {
            get { return this.f_Tsh_date; }
            set 
            {
                // DateTime inequality compares only ticks. Two values that differ only in
                // DateTimeKind do not raise the changed flag, but the new Kind is still stored.
                if (this.f_Tsh_date != value) { this.m_changed = true; }
                this.f_Tsh_date = value;
            }
        }

        /// <summary>
        /// Like the other string fields, this one is compared ordinally, both in its setter and in
        /// Equals.
        /// </summary>
        private String f_Tsh_plant_id = "";

        public String Tsh_plant_id
        {
            get { return this.f_Tsh_plant_id; }
            set 
            {
                if (this.f_Tsh_plant_id == null) { this.m_changed = true; } else if (!this.f_Tsh_plant_id.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_plant_id = value;
            }
        }

        private String f_Tsh_status = "";

        public String Tsh_status
        {
            get { return this.f_Tsh_status; }
            set 
            {
                if (this.f_Tsh_status == null) { this.m_changed = true; } else if (!this.f_Tsh_status.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_status = value;
            }
        }

        /// <summary>
        /// decimal backing fields start at 0. Their matching wire entries carry a second number
        /// after the size.
        /// </summary>
        private decimal f_Tsh_tot_hrs = 0;

        public decimal Tsh_tot_hrs
        {
            get { return this.f_Tsh_tot_hrs; }
            set 
            {
                // decimal comparison ignores scale, so assigning 7.50m over 7.5m does not mark a
                // change even though the stored scale does change.
                if (this.f_Tsh_tot_hrs != value) { this.m_changed = true; }
                this.f_Tsh_tot_hrs = value;
            }
        }

        /// <summary>
        /// Paired with the one-wide A entry at index 6, which is the narrowest field in the layout.
        /// </summary>
        private String f_Tsh_job_ts = "";

        public String Tsh_job_ts
        {
            get { return this.f_Tsh_job_ts; }
            set 
            {
                if (this.f_Tsh_job_ts == null) { this.m_changed = true; } else if (!this.f_Tsh_job_ts.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_job_ts = value;
            }
        }

        /// <summary>
        /// Paired with entry 7. Its setter follows the same scale-insensitive rule as Tsh_tot_hrs.
        /// </summary>
        private decimal f_Tsh_weekly_hrs = 0;

        public decimal Tsh_weekly_hrs
        {
            get { return this.f_Tsh_weekly_hrs; }
            set 
            {
                if (this.f_Tsh_weekly_hrs != value) { this.m_changed = true; }
                this.f_Tsh_weekly_hrs = value;
            }
        }

        /// <summary>
        /// Paired with entry 8, an A field of width 8.
        /// </summary>
        private String f_Tsh_jobnum = "";

        public String Tsh_jobnum
        {
            get { return this.f_Tsh_jobnum; }
            set 
            {
                if (this.f_Tsh_jobnum == null) { this.m_changed = true; } else if (!this.f_Tsh_jobnum.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_jobnum = value;
            }
        }

        /// <summary>
        /// Like Tsh_date, this field starts at default(DateTime). It is one of the two fields that
        /// wireToStruct reads with its attribute, here entry 9.
        /// </summary>
        private DateTime f_Tsh_payend_date;

        public DateTime Tsh_payend_date
        {
            get { return this.f_Tsh_payend_date; }
            set 
            {
                if (this.f_Tsh_payend_date != value) { this.m_changed = true; }
                this.f_Tsh_payend_date = value;
            }
        }

        /// <summary>
        /// Tsh_created_by and Tsh_approved_by are paired with the width-3 A entries at indices 10
        /// and 11.
        /// </summary>
        private String f_Tsh_created_by = "";

        public String Tsh_created_by
        {
            get { return this.f_Tsh_created_by; }
            set 
            {
                if (this.f_Tsh_created_by == null) { this.m_changed = true; } else if (!this.f_Tsh_created_by.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_created_by = value;
            }
        }

        private String f_Tsh_approved_by = "";

        public String Tsh_approved_by
        {
            get { return this.f_Tsh_approved_by; }
            set 
            {
                if (this.f_Tsh_approved_by == null) { this.m_changed = true; } else if (!this.f_Tsh_approved_by.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_approved_by = value;
            }
        }

        /// <summary>
        /// Paired with entry 12, the last of the leading fields before the seven-day groups begin.
        /// </summary>
        private decimal f_Tsh_rdo_hrs = 0;

        public decimal Tsh_rdo_hrs
        {
            get { return this.f_Tsh_rdo_hrs; }
            set 
            {
                if (this.f_Tsh_rdo_hrs != value) { this.m_changed = true; }
                this.f_Tsh_rdo_hrs = value;
            }
        }

        /// <summary>
        /// First of the seven _st int fields, day1 to day7, at wire indices 13 to 19. Each copy of
        /// this block differs only in its day number, and each must keep its own index in
        /// structToWire.
        /// </summary>
        private int f_Tsh_day1_st = 0;

        public int Tsh_day1_st
        {
            get { return this.f_Tsh_day1_st; }
            set 
            {
                // Same value-type rule as Tsh_empno: the flag is raised only when the new int
                // differs.
                if (this.f_Tsh_day1_st != value) { this.m_changed = true; }
                this.f_Tsh_day1_st = value;
            }
        }

        private int f_Tsh_day2_st = 0;

        public int Tsh_day2_st
        {
            get { return this.f_Tsh_day2_st; }
            set 
            {
                if (this.f_Tsh_day2_st != value) { this.m_changed = true; }
                this.f_Tsh_day2_st = value;
            }
        }

        private int f_Tsh_day3_st = 0;

        public int Tsh_day3_st
        {
            get { return this.f_Tsh_day3_st; }
            set 
            {
                if (this.f_Tsh_day3_st != value) { this.m_changed = true; }
                this.f_Tsh_day3_st = value;
            }
        }

        private int f_Tsh_day4_st = 0;

        public int Tsh_day4_st
        {
            get { return this.f_Tsh_day4_st; }
            set 
            {
                if (this.f_Tsh_day4_st != value) { this.m_changed = true; }
                this.f_Tsh_day4_st = value;
            }
        }

        private int f_Tsh_day5_st = 0;

        public int Tsh_day5_st
        {
            get { return this.f_Tsh_day5_st; }
            set 
            {
                if (this.f_Tsh_day5_st != value) { this.m_changed = true; }
                this.f_Tsh_day5_st = value;
            }
        }

        private int f_Tsh_day6_st = 0;

        public int Tsh_day6_st
        {
            get { return this.f_Tsh_day6_st; }
            set 
            {
                if (this.f_Tsh_day6_st != value) { this.m_changed = true; }
                this.f_Tsh_day6_st = value;
            }
        }

        private int f_Tsh_day7_st = 0;

        public int Tsh_day7_st
        {
            get { return this.f_Tsh_day7_st; }
            set 
            {
                if (this.f_Tsh_day7_st != value) { this.m_changed = true; }
                this.f_Tsh_day7_st = value;
            }
        }

        /// <summary>
        /// First of the seven _et int fields, at wire indices 20 to 26. These directly follow the
        /// _st group in every method that walks all fields.
        /// </summary>
        private int f_Tsh_day1_et = 0;

        public int Tsh_day1_et
        {
            get { return this.f_Tsh_day1_et; }
            set 
            {
                if (this.f_Tsh_day1_et != value) { this.m_changed = true; }
                this.f_Tsh_day1_et = value;
            }
        }

        private int f_Tsh_day2_et = 0;

        public int Tsh_day2_et
        {
            get { return this.f_Tsh_day2_et; }
            set 
            {
                if (this.f_Tsh_day2_et != value) { this.m_changed = true; }
                this.f_Tsh_day2_et = value;
            }
        }

        private int f_Tsh_day3_et = 0;

        public int Tsh_day3_et
        {
            get { return this.f_Tsh_day3_et; }
            set 
            {
                if (this.f_Tsh_day3_et != value) { this.m_changed = true; }
                this.f_Tsh_day3_et = value;
            }
        }

        private int f_Tsh_day4_et = 0;

        public int Tsh_day4_et
        {
            get { return this.f_Tsh_day4_et; }
            set 
            {
                if (this.f_Tsh_day4_et != value) { this.m_changed = true; }
                this.f_Tsh_day4_et = value;
            }
        }

        private int f_Tsh_day5_et = 0;

        public int Tsh_day5_et
        {
            get { return this.f_Tsh_day5_et; }
            set 
            {
                if (this.f_Tsh_day5_et != value) { this.m_changed = true; }
                this.f_Tsh_day5_et = value;
            }
        }

        private int f_Tsh_day6_et = 0;

        public int Tsh_day6_et
        {
            get { return this.f_Tsh_day6_et; }
            set 
            {
                if (this.f_Tsh_day6_et != value) { this.m_changed = true; }
                this.f_Tsh_day6_et = value;
            }
        }

        private int f_Tsh_day7_et = 0;

        public int Tsh_day7_et
        {
            get { return this.f_Tsh_day7_et; }
            set 
            {
                if (this.f_Tsh_day7_et != value) { this.m_changed = true; }
                this.f_Tsh_day7_et = value;
            }
        }

        /// <summary>
        /// First of the seven _lh decimal fields, at wire indices 27 to 33.
        /// </summary>
        private decimal f_Tsh_day1_lh = 0;

        public decimal Tsh_day1_lh
        {
            get { return this.f_Tsh_day1_lh; }
            set 
            {
                // Same decimal rule as the other hour fields: 4.0m over 4.00m is not a change.
                if (this.f_Tsh_day1_lh != value) { this.m_changed = true; }
                this.f_Tsh_day1_lh = value;
            }
        }

        private decimal f_Tsh_day2_lh = 0;

        public decimal Tsh_day2_lh
        {
            get { return this.f_Tsh_day2_lh; }
            set 
            {
                if (this.f_Tsh_day2_lh != value) { this.m_changed = true; }
                this.f_Tsh_day2_lh = value;
            }
        }

        private decimal f_Tsh_day3_lh = 0;

        public decimal Tsh_day3_lh
        {
            get { return this.f_Tsh_day3_lh; }
            set 
            {
                if (this.f_Tsh_day3_lh != value) { this.m_changed = true; }
                this.f_Tsh_day3_lh = value;
            }
        }

        private decimal f_Tsh_day4_lh = 0;

        public decimal Tsh_day4_lh
        {
            get { return this.f_Tsh_day4_lh; }
            set 
            {
                if (this.f_Tsh_day4_lh != value) { this.m_changed = true; }
                this.f_Tsh_day4_lh = value;
            }
        }

        private decimal f_Tsh_day5_lh = 0;

        public decimal Tsh_day5_lh
        {
            get { return this.f_Tsh_day5_lh; }
            set 
            {
                if (this.f_Tsh_day5_lh != value) { this.m_changed = true; }
                this.f_Tsh_day5_lh = value;
            }
        }

        private decimal f_Tsh_day6_lh = 0;

        public decimal Tsh_day6_lh
        {
            get { return this.f_Tsh_day6_lh; }
            set 
            {
                if (this.f_Tsh_day6_lh != value) { this.m_changed = true; }
                this.f_Tsh_day6_lh = value;
            }
        }

        private decimal f_Tsh_day7_lh = 0;

        public decimal Tsh_day7_lh
        {
            get { return this.f_Tsh_day7_lh; }
            set 
            {
                if (this.f_Tsh_day7_lh != value) { this.m_changed = true; }
                this.f_Tsh_day7_lh = value;
            }
        }

        /// <summary>
        /// First of the seven _ot string fields, at wire indices 34 to 40. Each starts as "" so
        /// that Equals can call Equals on it directly.
        /// </summary>
        private String f_Tsh_day1_ot = "";

        public String Tsh_day1_ot
        {
            get { return this.f_Tsh_day1_ot; }
            set 
            {
                // Same null-then-Equals test as the other string setters.
                if (this.f_Tsh_day1_ot == null) { this.m_changed = true; } else if (!this.f_Tsh_day1_ot.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_day1_ot = value;
            }
        }

        private String f_Tsh_day2_ot = "";

        public String Tsh_day2_ot
        {
            get { return this.f_Tsh_day2_ot; }
            set 
            {
                if (this.f_Tsh_day2_ot == null) { this.m_changed = true; } else if (!this.f_Tsh_day2_ot.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_day2_ot = value;
            }
        }

        private String f_Tsh_day3_ot = "";

        public String Tsh_day3_ot
        {
            get { return this.f_Tsh_day3_ot; }
            set 
            {
                if (this.f_Tsh_day3_ot == null) { this.m_changed = true; } else if (!this.f_Tsh_day3_ot.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_day3_ot = value;
            }
        }

        private String f_Tsh_day4_ot = "";

        public String Tsh_day4_ot
        {
            get { return this.f_Tsh_day4_ot; }
            set 
            {
                if (this.f_Tsh_day4_ot == null) { this.m_changed = true; } else if (!this.f_Tsh_day4_ot.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_day4_ot = value;
            }
        }

        private String f_Tsh_day5_ot = "";

        public String Tsh_day5_ot
        {
            get { return this.f_Tsh_day5_ot; }
            set 
            {
                if (this.f_Tsh_day5_ot == null) { this.m_changed = true; } else if (!this.f_Tsh_day5_ot.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_day5_ot = value;
            }
        }

        private String f_Tsh_day6_ot = "";

        public String Tsh_day6_ot
        {
            get { return this.f_Tsh_day6_ot; }
            set 
            {
                if (this.f_Tsh_day6_ot == null) { this.m_changed = true; } else if (!this.f_Tsh_day6_ot.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_day6_ot = value;
            }
        }

        private String f_Tsh_day7_ot = "";

        public String Tsh_day7_ot
        {
            get { return this.f_Tsh_day7_ot; }
            set 
            {
                if (this.f_Tsh_day7_ot == null) { this.m_changed = true; } else if (!this.f_Tsh_day7_ot.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_day7_ot = value;
            }
        }

        /// <summary>
        /// First of the seven _oh decimal fields, at wire indices 41 to 47.
        /// </summary>
        private decimal f_Tsh_day1_oh = 0;

        public decimal Tsh_day1_oh
        {
            get { return this.f_Tsh_day1_oh; }
            set 
            {
                if (this.f_Tsh_day1_oh != value) { this.m_changed = true; }
                this.f_Tsh_day1_oh = value;
            }
        }

        private decimal f_Tsh_day2_oh = 0;

        public decimal Tsh_day2_oh
        {
            get { return this.f_Tsh_day2_oh; }
            set 
            {
                if (this.f_Tsh_day2_oh != value) { this.m_changed = true; }
                this.f_Tsh_day2_oh = value;
            }
        }

        private decimal f_Tsh_day3_oh = 0;

        public decimal Tsh_day3_oh
        {
            get { return this.f_Tsh_day3_oh; }
            set 
            {
                if (this.f_Tsh_day3_oh != value) { this.m_changed = true; }
                this.f_Tsh_day3_oh = value;
            }
        }

        private decimal f_Tsh_day4_oh = 0;

        public decimal Tsh_day4_oh
        {
            get { return this.f_Tsh_day4_oh; }
            set 
            {
                if (this.f_Tsh_day4_oh != value) { this.m_changed = true; }
                this.f_Tsh_day4_oh = value;
            }
        }

        private decimal f_Tsh_day5_oh = 0;

        public decimal Tsh_day5_oh
        {
            get { return this.f_Tsh_day5_oh; }
            set 
            {
                if (this.f_Tsh_day5_oh != value) { this.m_changed = true; }
                this.f_Tsh_day5_oh = value;
            }
        }

        private decimal f_Tsh_day6_oh = 0;

        public decimal Tsh_day6_oh
        {
            get { return this.f_Tsh_day6_oh; }
            set 
            {
                if (this.f_Tsh_day6_oh != value) { this.m_changed = true; }
                this.f_Tsh_day6_oh = value;
            }
        }

        private decimal f_Tsh_day7_oh = 0;

        public decimal Tsh_day7_oh
        {
            get { return this.f_Tsh_day7_oh; }
            set 
            {
                if (this.f_Tsh_day7_oh != value) { this.m_changed = true; }
                this.f_Tsh_day7_oh = value;
            }
        }

        /// <summary>
        /// First of the seven _th decimal fields, at wire indices 48 to 54, which is the last of
        /// the per-day groups.
        /// </summary>
        private decimal f_Tsh_day1_th = 0;

        public decimal Tsh_day1_th
        {
            get { return this.f_Tsh_day1_th; }
            set 
            {
                if (this.f_Tsh_day1_th != value) { this.m_changed = true; }
                this.f_Tsh_day1_th = value;
            }
        }

        private decimal f_Tsh_day2_th = 0;

        public decimal Tsh_day2_th
        {
            get { return this.f_Tsh_day2_th; }
            set 
            {
                if (this.f_Tsh_day2_th != value) { this.m_changed = true; }
                this.f_Tsh_day2_th = value;
            }
        }

        private decimal f_Tsh_day3_th = 0;

        public decimal Tsh_day3_th
        {
            get { return this.f_Tsh_day3_th; }
            set 
            {
                if (this.f_Tsh_day3_th != value) { this.m_changed = true; }
                this.f_Tsh_day3_th = value;
            }
        }

        private decimal f_Tsh_day4_th = 0;

        public decimal Tsh_day4_th
        {
            get { return this.f_Tsh_day4_th; }
            set 
            {
                if (this.f_Tsh_day4_th != value) { this.m_changed = true; }
                this.f_Tsh_day4_th = value;
            }
        }

        private decimal f_Tsh_day5_th = 0;

        public decimal Tsh_day5_th
        {
            get { return this.f_Tsh_day5_th; }
            set 
            {
                if (this.f_Tsh_day5_th != value) { this.m_changed = true; }
                this.f_Tsh_day5_th = value;
            }
        }

        private decimal f_Tsh_day6_th = 0;

        public decimal Tsh_day6_th
        {
            get { return this.f_Tsh_day6_th; }
            set 
            {
                if (this.f_Tsh_day6_th != value) { this.m_changed = true; }
                this.f_Tsh_day6_th = value;
            }
        }

        private decimal f_Tsh_day7_th = 0;

        public decimal Tsh_day7_th
        {
            get { return this.f_Tsh_day7_th; }
            set 
            {
                if (this.f_Tsh_day7_th != value) { this.m_changed = true; }
                this.f_Tsh_day7_th = value;
            }
        }

        /// <summary>
        /// Paired with entry 55. From here on, the remaining three fields are all strings.
        /// </summary>
        private String f_Tsh_defsect = "";

        public String Tsh_defsect
        {
            get { return this.f_Tsh_defsect; }
            set 
            {
                if (this.f_Tsh_defsect == null) { this.m_changed = true; } else if (!this.f_Tsh_defsect.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_defsect = value;
            }
        }

        /// <summary>
        /// Paired with entry 56, an A field of width 6.
        /// </summary>
        private String f_Tsh_shift = "";

        public String Tsh_shift
        {
            get { return this.f_Tsh_shift; }
            set 
            {
                if (this.f_Tsh_shift == null) { this.m_changed = true; } else if (!this.f_Tsh_shift.Equals(value)) { this.m_changed = true; }
                this.f_Tsh_shift = value;
            }
        }

        /// <summary>
        /// Paired with entry 57, the final field on the wire and in every column list. It takes 70
        /// of the 300 in the size total.
        /// </summary>
        private String f_Rd188a_001 = "";

        public String Rd188a_001
        {
            get { return this.f_Rd188a_001; }
            set 
            {
                if (this.f_Rd188a_001 == null) { this.m_changed = true; } else if (!this.f_Rd188a_001.Equals(value)) { this.m_changed = true; }
                this.f_Rd188a_001 = value;
            }
        }

        /// <summary>
        /// Builds a field-by-field copy by writing backing fields directly rather than going
        /// through the setters. The copy's Changed therefore stays false whatever the source's flag
        /// is. String fields end up sharing the same immutable string instances as the source.
        /// </summary>
        public Prtshda Clone()
        {
            // The new instance starts with the initializer values "", 0 and default(DateTime). Any
            // field not copied below keeps that default, so a field added to the class also needs
            // a line here.
            Prtshda result = new Prtshda();
            result.f_Tsh_sheet_id = this.f_Tsh_sheet_id;
            result.f_Tsh_empno = this.f_Tsh_empno;
            result.f_Tsh_date = this.f_Tsh_date;
            result.f_Tsh_plant_id = this.f_Tsh_plant_id;
            result.f_Tsh_status = this.f_Tsh_status;
            result.f_Tsh_tot_hrs = this.f_Tsh_tot_hrs;
            result.f_Tsh_job_ts = this.f_Tsh_job_ts;
            result.f_Tsh_weekly_hrs = this.f_Tsh_weekly_hrs;
            result.f_Tsh_jobnum = this.f_Tsh_jobnum;
            result.f_Tsh_payend_date = this.f_Tsh_payend_date;
            result.f_Tsh_created_by = this.f_Tsh_created_by;
            result.f_Tsh_approved_by = this.f_Tsh_approved_by;
            result.f_Tsh_rdo_hrs = this.f_Tsh_rdo_hrs;
            result.f_Tsh_day1_st = this.f_Tsh_day1_st;
            result.f_Tsh_day2_st = this.f_Tsh_day2_st;
            result.f_Tsh_day3_st = this.f_Tsh_day3_st;
            result.f_Tsh_day4_st = this.f_Tsh_day4_st;
            result.f_Tsh_day5_st = this.f_Tsh_day5_st;
            result.f_Tsh_day6_st = this.f_Tsh_day6_st;
            result.f_Tsh_day7_st = this.f_Tsh_day7_st;
            result.f_Tsh_day1_et = this.f_Tsh_day1_et;
            result.f_Tsh_day2_et = this.f_Tsh_day2_et;
            result.f_Tsh_day3_et = this.f_Tsh_day3_et;
            result.f_Tsh_day4_et = this.f_Tsh_day4_et;
            result.f_Tsh_day5_et = this.f_Tsh_day5_et;
            result.f_Tsh_day6_et = this.f_Tsh_day6_et;
            result.f_Tsh_day7_et = this.f_Tsh_day7_et;
            result.f_Tsh_day1_lh = this.f_Tsh_day1_lh;
            result.f_Tsh_day2_lh = this.f_Tsh_day2_lh;
            result.f_Tsh_day3_lh = this.f_Tsh_day3_lh;
            result.f_Tsh_day4_lh = this.f_Tsh_day4_lh;
            result.f_Tsh_day5_lh = this.f_Tsh_day5_lh;
            result.f_Tsh_day6_lh = this.f_Tsh_day6_lh;
            result.f_Tsh_day7_lh = this.f_Tsh_day7_lh;
            result.f_Tsh_day1_ot = this.f_Tsh_day1_ot;
            result.f_Tsh_day2_ot = this.f_Tsh_day2_ot;
            result.f_Tsh_day3_ot = this.f_Tsh_day3_ot;
            result.f_Tsh_day4_ot = this.f_Tsh_day4_ot;
            result.f_Tsh_day5_ot = this.f_Tsh_day5_ot;
            result.f_Tsh_day6_ot = this.f_Tsh_day6_ot;
            result.f_Tsh_day7_ot = this.f_Tsh_day7_ot;
            result.f_Tsh_day1_oh = this.f_Tsh_day1_oh;
            result.f_Tsh_day2_oh = this.f_Tsh_day2_oh;
            result.f_Tsh_day3_oh = this.f_Tsh_day3_oh;
            result.f_Tsh_day4_oh = this.f_Tsh_day4_oh;
            result.f_Tsh_day5_oh = this.f_Tsh_day5_oh;
            result.f_Tsh_day6_oh = this.f_Tsh_day6_oh;
            result.f_Tsh_day7_oh = this.f_Tsh_day7_oh;
            result.f_Tsh_day1_th = this.f_Tsh_day1_th;
            result.f_Tsh_day2_th = this.f_Tsh_day2_th;
            result.f_Tsh_day3_th = this.f_Tsh_day3_th;
            result.f_Tsh_day4_th = this.f_Tsh_day4_th;
            result.f_Tsh_day5_th = this.f_Tsh_day5_th;
            result.f_Tsh_day6_th = this.f_Tsh_day6_th;
            result.f_Tsh_day7_th = this.f_Tsh_day7_th;
            result.f_Tsh_defsect = this.f_Tsh_defsect;
            result.f_Tsh_shift = this.f_Tsh_shift;
            // This is the last of the 58 copies. m_changed is deliberately not among them.
            result.f_Rd188a_001 = this.f_Rd188a_001;
            return result;
        }

        /// <summary>
        /// An overload that takes Prtshda, not an override of Object.Equals, so code calling
        /// Equals(object), such as hashed collections, does not reach it. It checks the 58 fields
        /// in layout order and returns false at the first mismatch, and it ignores Changed. The
        /// argument must be non-null, and so must this instance's string properties, because Equals
        /// is called on them. Null strings in the argument merely compare unequal.
        /// </summary>
        public bool Equals(Prtshda str)
        {
            bool result = true;
            // String.Equals with a string argument is ordinal and case-sensitive, so "AB" and "AB
            // " differ, and so do "ab" and "AB".
            if (!this.Tsh_sheet_id.Equals(str.Tsh_sheet_id))
            {
                result = false;
                return result;
            }
            if (this.Tsh_empno != str.Tsh_empno)
            {
                result = false;
                return result;
            }
            // DateTime equality compares ticks, as in the setters, so values differing only in
            // Kind count as equal.
            if (this.Tsh_date != str.Tsh_date)
            {
                result = false;
                return result;
            }
            if (!this.Tsh_plant_id.Equals(str.Tsh_plant_id))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_status.Equals(str.Tsh_status))
            {
                result = false;
                return result;
            }
            // decimal equality ignores scale, so a Tsh_tot_hrs of 8.0m on one side equals 8.00m on
            // the other.
            if (this.Tsh_tot_hrs != str.Tsh_tot_hrs)
            {
                result = false;
                return result;
            }
            if (!this.Tsh_job_ts.Equals(str.Tsh_job_ts))
            {
                result = false;
                return result;
            }
            if (this.Tsh_weekly_hrs != str.Tsh_weekly_hrs)
            {
                result = false;
                return result;
            }
            if (!this.Tsh_jobnum.Equals(str.Tsh_jobnum))
            {
                result = false;
                return result;
            }
            if (this.Tsh_payend_date != str.Tsh_payend_date)
            {
                result = false;
                return result;
            }
            if (!this.Tsh_created_by.Equals(str.Tsh_created_by))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_approved_by.Equals(str.Tsh_approved_by))
            {
                result = false;
                return result;
            }
            if (this.Tsh_rdo_hrs != str.Tsh_rdo_hrs)
            {
                result = false;
                return result;
            }
            // The fourteen int checks for _st and _et follow here in the same order as the wire
            // layout. Any one mismatch ends the method early.
            if (this.Tsh_day1_st != str.Tsh_day1_st)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day2_st != str.Tsh_day2_st)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day3_st != str.Tsh_day3_st)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day4_st != str.Tsh_day4_st)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day5_st != str.Tsh_day5_st)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day6_st != str.Tsh_day6_st)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day7_st != str.Tsh_day7_st)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day1_et != str.Tsh_day1_et)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day2_et != str.Tsh_day2_et)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day3_et != str.Tsh_day3_et)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day4_et != str.Tsh_day4_et)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day5_et != str.Tsh_day5_et)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day6_et != str.Tsh_day6_et)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day7_et != str.Tsh_day7_et)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day1_lh != str.Tsh_day1_lh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day2_lh != str.Tsh_day2_lh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day3_lh != str.Tsh_day3_lh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day4_lh != str.Tsh_day4_lh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day5_lh != str.Tsh_day5_lh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day6_lh != str.Tsh_day6_lh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day7_lh != str.Tsh_day7_lh)
            {
                result = false;
                return result;
            }
            // The seven _ot strings are compared with ordinal Equals, so this instance's values
            // must be non-null.
            if (!this.Tsh_day1_ot.Equals(str.Tsh_day1_ot))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_day2_ot.Equals(str.Tsh_day2_ot))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_day3_ot.Equals(str.Tsh_day3_ot))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_day4_ot.Equals(str.Tsh_day4_ot))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_day5_ot.Equals(str.Tsh_day5_ot))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_day6_ot.Equals(str.Tsh_day6_ot))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_day7_ot.Equals(str.Tsh_day7_ot))
            {
                result = false;
                return result;
            }
            if (this.Tsh_day1_oh != str.Tsh_day1_oh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day2_oh != str.Tsh_day2_oh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day3_oh != str.Tsh_day3_oh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day4_oh != str.Tsh_day4_oh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day5_oh != str.Tsh_day5_oh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day6_oh != str.Tsh_day6_oh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day7_oh != str.Tsh_day7_oh)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day1_th != str.Tsh_day1_th)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day2_th != str.Tsh_day2_th)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day3_th != str.Tsh_day3_th)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day4_th != str.Tsh_day4_th)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day5_th != str.Tsh_day5_th)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day6_th != str.Tsh_day6_th)
            {
                result = false;
                return result;
            }
            if (this.Tsh_day7_th != str.Tsh_day7_th)
            {
                result = false;
                return result;
            }
            if (!this.Tsh_defsect.Equals(str.Tsh_defsect))
            {
                result = false;
                return result;
            }
            if (!this.Tsh_shift.Equals(str.Tsh_shift))
            {
                result = false;
                return result;
            }
            // Final field check. Reaching the next line means all 58 fields matched.
            if (!this.Rd188a_001.Equals(str.Rd188a_001))
            {
                result = false;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Has an empty body, so a new instance holds the field initializer values and Changed is
        /// false.
        /// </summary>
        public Prtshda()
        {
        }

        /// <summary>
        /// Produces the header "ST[58]300%", then the length of the value block, then "#", then the
        /// value block ending in "^", and finally ";". Each field is encoded by
        /// XFProtocol.fieldToWire together with the fieldAttributes entry at the same index. No
        /// field is changed and the changed flag is not read.
        /// </summary>
        public string structToWire()
        {
            StringBuilder response = new StringBuilder();
            // The 58 matches the number of fieldAttributes entries and the 300 matches their size
            // total and the class attribute. Both literals must be updated whenever the layout
            // changes.
            response.Append("ST[58]300%");

            StringBuilder vals = new StringBuilder();
            // Index 0 starts the sequence, and each following line uses the next index. The order
            // of these calls is the wire order that wireToStruct relies on when it reads fields
            // back without indexes.
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_sheet_id, Prtshda.fieldAttributes[0]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_empno, Prtshda.fieldAttributes[1]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_date, Prtshda.fieldAttributes[2]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_plant_id, Prtshda.fieldAttributes[3]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_status, Prtshda.fieldAttributes[4]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_tot_hrs, Prtshda.fieldAttributes[5]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_job_ts, Prtshda.fieldAttributes[6]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_weekly_hrs, Prtshda.fieldAttributes[7]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_jobnum, Prtshda.fieldAttributes[8]));
            // Entry 9 is the second date attribute. It is used here for encoding and again in
            // wireToStruct for decoding.
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_payend_date, Prtshda.fieldAttributes[9]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_created_by, Prtshda.fieldAttributes[10]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_approved_by, Prtshda.fieldAttributes[11]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_rdo_hrs, Prtshda.fieldAttributes[12]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day1_st, Prtshda.fieldAttributes[13]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day2_st, Prtshda.fieldAttributes[14]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day3_st, Prtshda.fieldAttributes[15]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day4_st, Prtshda.fieldAttributes[16]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day5_st, Prtshda.fieldAttributes[17]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day6_st, Prtshda.fieldAttributes[18]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day7_st, Prtshda.fieldAttributes[19]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day1_et, Prtshda.fieldAttributes[20]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day2_et, Prtshda.fieldAttributes[21]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day3_et, Prtshda.fieldAttributes[22]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day4_et, Prtshda.fieldAttributes[23]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day5_et, Prtshda.fieldAttributes[24]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day6_et, Prtshda.fieldAttributes[25]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day7_et, Prtshda.fieldAttributes[26]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day1_lh, Prtshda.fieldAttributes[27]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day2_lh, Prtshda.fieldAttributes[28]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day3_lh, Prtshda.fieldAttributes[29]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day4_lh, Prtshda.fieldAttributes[30]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day5_lh, Prtshda.fieldAttributes[31]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day6_lh, Prtshda.fieldAttributes[32]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day7_lh, Prtshda.fieldAttributes[33]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day1_ot, Prtshda.fieldAttributes[34]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day2_ot, Prtshda.fieldAttributes[35]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day3_ot, Prtshda.fieldAttributes[36]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day4_ot, Prtshda.fieldAttributes[37]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day5_ot, Prtshda.fieldAttributes[38]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day6_ot, Prtshda.fieldAttributes[39]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day7_ot, Prtshda.fieldAttributes[40]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day1_oh, Prtshda.fieldAttributes[41]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day2_oh, Prtshda.fieldAttributes[42]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day3_oh, Prtshda.fieldAttributes[43]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day4_oh, Prtshda.fieldAttributes[44]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day5_oh, Prtshda.fieldAttributes[45]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day6_oh, Prtshda.fieldAttributes[46]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day7_oh, Prtshda.fieldAttributes[47]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day1_th, Prtshda.fieldAttributes[48]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day2_th, Prtshda.fieldAttributes[49]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day3_th, Prtshda.fieldAttributes[50]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day4_th, Prtshda.fieldAttributes[51]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day5_th, Prtshda.fieldAttributes[52]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day6_th, Prtshda.fieldAttributes[53]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_day7_th, Prtshda.fieldAttributes[54]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_defsect, Prtshda.fieldAttributes[55]));
            vals.Append(XFProtocol.fieldToWire(this.f_Tsh_shift, Prtshda.fieldAttributes[56]));
            // Entry 57 closes the field sequence, matching the last position in fieldAttributes.
            vals.Append(XFProtocol.fieldToWire(this.f_Rd188a_001, Prtshda.fieldAttributes[57]));

            // The terminator is appended to vals before its length is taken, so the count written
            // before "#" includes it.
            vals.Append("^");
            // If the 58 encoded fields total 10 characters, vals becomes 11 characters with the
            // "^", and the result is "ST[58]300%11#" followed by those 11 characters and ";".
            response.Append(vals.Length + "#" + vals.ToString() + ";");
            return response.ToString();
        }

        /// <summary>
        /// Fills this instance from reply by calling one XFProtocol reader per field in layout
        /// order. Each call takes the next value and no field index is passed, so this sequence
        /// must stay identical to structToWire and fieldAttributes. It writes backing fields
        /// directly, so Changed is neither set nor cleared and keeps its earlier value.
        /// </summary>
        public void wireToStruct(SynMessage reply)
        {
            // Strings, ints and decimals are read without attributes. The type of each reader call
            // must match the field's position, or every later field would be read with the wrong
            // reader.
            this.f_Tsh_sheet_id = XFProtocol.wireTostring(reply);
            this.f_Tsh_empno = XFProtocol.wireToint(reply);
            // Dates are the only reads that take an attribute: entry 2 here, and entry 9 for
            // Tsh_payend_date.
            this.f_Tsh_date = XFProtocol.wireToDateTime(reply, Prtshda.fieldAttributes[2]);
            this.f_Tsh_plant_id = XFProtocol.wireTostring(reply);
            this.f_Tsh_status = XFProtocol.wireTostring(reply);
            this.f_Tsh_tot_hrs = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_job_ts = XFProtocol.wireTostring(reply);
            this.f_Tsh_weekly_hrs = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_jobnum = XFProtocol.wireTostring(reply);
            this.f_Tsh_payend_date = XFProtocol.wireToDateTime(reply, Prtshda.fieldAttributes[9]);
            this.f_Tsh_created_by = XFProtocol.wireTostring(reply);
            this.f_Tsh_approved_by = XFProtocol.wireTostring(reply);
            this.f_Tsh_rdo_hrs = XFProtocol.wireTodecimal(reply);
            // The fourteen int reads for _st and then _et follow in the same order as indices 13
            // to 26.
            this.f_Tsh_day1_st = XFProtocol.wireToint(reply);
            this.f_Tsh_day2_st = XFProtocol.wireToint(reply);
            this.f_Tsh_day3_st = XFProtocol.wireToint(reply);
            this.f_Tsh_day4_st = XFProtocol.wireToint(reply);
            this.f_Tsh_day5_st = XFProtocol.wireToint(reply);
            this.f_Tsh_day6_st = XFProtocol.wireToint(reply);
            this.f_Tsh_day7_st = XFProtocol.wireToint(reply);
            this.f_Tsh_day1_et = XFProtocol.wireToint(reply);
            this.f_Tsh_day2_et = XFProtocol.wireToint(reply);
            this.f_Tsh_day3_et = XFProtocol.wireToint(reply);
            this.f_Tsh_day4_et = XFProtocol.wireToint(reply);
            this.f_Tsh_day5_et = XFProtocol.wireToint(reply);
            this.f_Tsh_day6_et = XFProtocol.wireToint(reply);
            this.f_Tsh_day7_et = XFProtocol.wireToint(reply);
            // Reads the decimal groups _lh, then the _ot strings, then _oh and _th, in the order
            // of indices 27 to 54.
            this.f_Tsh_day1_lh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day2_lh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day3_lh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day4_lh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day5_lh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day6_lh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day7_lh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day1_ot = XFProtocol.wireTostring(reply);
            this.f_Tsh_day2_ot = XFProtocol.wireTostring(reply);
            this.f_Tsh_day3_ot = XFProtocol.wireTostring(reply);
            this.f_Tsh_day4_ot = XFProtocol.wireTostring(reply);
            this.f_Tsh_day5_ot = XFProtocol.wireTostring(reply);
            this.f_Tsh_day6_ot = XFProtocol.wireTostring(reply);
            this.f_Tsh_day7_ot = XFProtocol.wireTostring(reply);
            this.f_Tsh_day1_oh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day2_oh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day3_oh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day4_oh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day5_oh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day6_oh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day7_oh = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day1_th = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day2_th = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day3_th = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day4_th = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day5_th = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day6_th = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_day7_th = XFProtocol.wireTodecimal(reply);
            this.f_Tsh_defsect = XFProtocol.wireTostring(reply);
            this.f_Tsh_shift = XFProtocol.wireTostring(reply);
            // The last read corresponds to entry 57.
            this.f_Rd188a_001 = XFProtocol.wireTostring(reply);
        }

        /// <summary>
        /// Set to true by any setter whose new value differs, and reset to false only by GetRow.
        /// Clone starts its copy at false, and wireToStruct and direct field writes leave it alone.
        /// </summary>
        private Boolean m_changed = false;

        /// <summary>
        /// This is read-only. Outside the class, Changed can only be cleared by loading a row
        /// through GetRow.
        /// </summary>
        public Boolean Changed { get { return m_changed; } }

        /// <summary>
        /// Loads the row at index pos of dt into the existing instance, looking up each column by
        /// the name TableHeader creates. Each cast unboxes to an exact type, so a DBNull or a
        /// differently typed value in any of the 58 columns throws InvalidCastException partway
        /// through the load. pos must be within dt.Rows. str is passed by ref but is only written
        /// through, so the caller's object is updated in place and must be non-null.
        /// </summary>
        public static void GetRow(ref Prtshda str, int pos, DataTable dt)
        {
            // An index outside 0 to Rows.Count - 1 throws here, before any field is touched.
            DataRow row = dt.Rows[pos];
            // This is a cast to String, so a DBNull value throws rather than producing null or "".
            str.f_Tsh_sheet_id = (String)row["Tsh_sheet_id"];
            // Unboxing to int needs a boxed Int32, which is what a column typed int by TableHeader
            // holds.
            str.f_Tsh_empno = (int)row["Tsh_empno"];
            // Copies the value straight into the backing field, skipping the setter, which is why
            // the flag is reset explicitly at the end.
            str.f_Tsh_date = (DateTime)row["Tsh_date"];
            str.f_Tsh_plant_id = (String)row["Tsh_plant_id"];
            str.f_Tsh_status = (String)row["Tsh_status"];
            str.f_Tsh_tot_hrs = (decimal)row["Tsh_tot_hrs"];
            str.f_Tsh_job_ts = (String)row["Tsh_job_ts"];
            str.f_Tsh_weekly_hrs = (decimal)row["Tsh_weekly_hrs"];
            str.f_Tsh_jobnum = (String)row["Tsh_jobnum"];
            str.f_Tsh_payend_date = (DateTime)row["Tsh_payend_date"];
            str.f_Tsh_created_by = (String)row["Tsh_created_by"];
            str.f_Tsh_approved_by = (String)row["Tsh_approved_by"];
            str.f_Tsh_rdo_hrs = (decimal)row["Tsh_rdo_hrs"];
            // The _st and _et columns are unboxed as int, matching the typeof(int) columns that
            // TableHeader creates.
            str.f_Tsh_day1_st = (int)row["Tsh_day1_st"];
            str.f_Tsh_day2_st = (int)row["Tsh_day2_st"];
            str.f_Tsh_day3_st = (int)row["Tsh_day3_st"];
            str.f_Tsh_day4_st = (int)row["Tsh_day4_st"];
            str.f_Tsh_day5_st = (int)row["Tsh_day5_st"];
            str.f_Tsh_day6_st = (int)row["Tsh_day6_st"];
            str.f_Tsh_day7_st = (int)row["Tsh_day7_st"];
            str.f_Tsh_day1_et = (int)row["Tsh_day1_et"];
            str.f_Tsh_day2_et = (int)row["Tsh_day2_et"];
            str.f_Tsh_day3_et = (int)row["Tsh_day3_et"];
            str.f_Tsh_day4_et = (int)row["Tsh_day4_et"];
            str.f_Tsh_day5_et = (int)row["Tsh_day5_et"];
            str.f_Tsh_day6_et = (int)row["Tsh_day6_et"];
            str.f_Tsh_day7_et = (int)row["Tsh_day7_et"];
            // The decimal columns for _lh, _oh and _th are unboxed as decimal in the same way.
            str.f_Tsh_day1_lh = (decimal)row["Tsh_day1_lh"];
            str.f_Tsh_day2_lh = (decimal)row["Tsh_day2_lh"];
            str.f_Tsh_day3_lh = (decimal)row["Tsh_day3_lh"];
            str.f_Tsh_day4_lh = (decimal)row["Tsh_day4_lh"];
            str.f_Tsh_day5_lh = (decimal)row["Tsh_day5_lh"];
            str.f_Tsh_day6_lh = (decimal)row["Tsh_day6_lh"];
            str.f_Tsh_day7_lh = (decimal)row["Tsh_day7_lh"];
            str.f_Tsh_day1_ot = (String)row["Tsh_day1_ot"];
            str.f_Tsh_day2_ot = (String)row["Tsh_day2_ot"];
            str.f_Tsh_day3_ot = (String)row["Tsh_day3_ot"];
            str.f_Tsh_day4_ot = (String)row["Tsh_day4_ot"];
            str.f_Tsh_day5_ot = (String)row["Tsh_day5_ot"];
            str.f_Tsh_day6_ot = (String)row["Tsh_day6_ot"];
            str.f_Tsh_day7_ot = (String)row["Tsh_day7_ot"];
            str.f_Tsh_day1_oh = (decimal)row["Tsh_day1_oh"];
            str.f_Tsh_day2_oh = (decimal)row["Tsh_day2_oh"];
            str.f_Tsh_day3_oh = (decimal)row["Tsh_day3_oh"];
            str.f_Tsh_day4_oh = (decimal)row["Tsh_day4_oh"];
            str.f_Tsh_day5_oh = (decimal)row["Tsh_day5_oh"];
            str.f_Tsh_day6_oh = (decimal)row["Tsh_day6_oh"];
            str.f_Tsh_day7_oh = (decimal)row["Tsh_day7_oh"];
            str.f_Tsh_day1_th = (decimal)row["Tsh_day1_th"];
            str.f_Tsh_day2_th = (decimal)row["Tsh_day2_th"];
            str.f_Tsh_day3_th = (decimal)row["Tsh_day3_th"];
            str.f_Tsh_day4_th = (decimal)row["Tsh_day4_th"];
            str.f_Tsh_day5_th = (decimal)row["Tsh_day5_th"];
            str.f_Tsh_day6_th = (decimal)row["Tsh_day6_th"];
            str.f_Tsh_day7_th = (decimal)row["Tsh_day7_th"];
            str.f_Tsh_defsect = (String)row["Tsh_defsect"];
            str.f_Tsh_shift = (String)row["Tsh_shift"];
            str.f_Rd188a_001 = (String)row["Rd188a_001"];
            // The flag is cleared only after every field has loaded, so the row's values become
            // the unchanged baseline and any later differing setter call raises it. If an earlier
            // cast throws, this line is never reached and the flag keeps its earlier value.
            str.m_changed = false;
        }

        /// <summary>
        /// Adds 58 non-nullable columns to dt, named after the properties and in the same order as
        /// fieldAttributes. It then makes Tsh_sheet_id the only primary-key column. dt must not
        /// already have columns with these names, because adding a duplicate name makes Columns.Add
        /// throw. dt is passed by ref but only modified, never replaced.
        /// </summary>
        public static void TableHeader(ref DataTable dt)
        {
            DataColumn dc;

            // Collects the columns that form the primary key. Only Tsh_sheet_id is added below.
            ArrayList pkCols = new ArrayList();

            // As the sole key column, Tsh_sheet_id must be unique and non-null across rows.
            // ReadOnly stops its value from being edited once a row is in the table, and
            // FillDataTable sets it on the new row before adding it.
            dc = new DataColumn("Tsh_sheet_id", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dc.ReadOnly = true;
            dt.Columns.Add(dc);
            pkCols.Add(dc);

            dc = new DataColumn("Tsh_empno", typeof(int));
            dc.AllowDBNull = false;
            // int, decimal and DateTime columns get 0 or new DateTime() as defaults, the same
            // values as the matching backing fields before they are assigned.
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_date", typeof(DateTime));
            dc.AllowDBNull = false;
            // new DateTime() is the same value that an unset DateTime backing field holds.
            dc.DefaultValue = new DateTime();
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_plant_id", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_status", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_tot_hrs", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_job_ts", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_weekly_hrs", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_jobnum", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_payend_date", typeof(DateTime));
            dc.AllowDBNull = false;
            dc.DefaultValue = new DateTime();
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_created_by", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_approved_by", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_rdo_hrs", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            // The _st and _et columns are typed int, which the (int) casts in GetRow depend on.
            dc = new DataColumn("Tsh_day1_st", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day2_st", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day3_st", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day4_st", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day5_st", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day6_st", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day7_st", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day1_et", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day2_et", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day3_et", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day4_et", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day5_et", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day6_et", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day7_et", typeof(int));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            // The _lh, _oh and _th columns are typed decimal, matching the (decimal) casts in
            // GetRow.
            dc = new DataColumn("Tsh_day1_lh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day2_lh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day3_lh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day4_lh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day5_lh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day6_lh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day7_lh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            // The _ot columns are typed String, like every A field in the layout.
            dc = new DataColumn("Tsh_day1_ot", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day2_ot", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day3_ot", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day4_ot", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day5_ot", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day6_ot", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day7_ot", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day1_oh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day2_oh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day3_oh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day4_oh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day5_oh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day6_oh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day7_oh", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day1_th", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day2_th", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day3_th", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day4_th", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day5_th", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day6_th", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_day7_th", typeof(decimal));
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_defsect", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn("Tsh_shift", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            // The last column completes the 58, in the same position as entry 57.
            dc = new DataColumn("Rd188a_001", typeof(String));
            dc.AllowDBNull = false;
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            // DataTable.PrimaryKey takes a DataColumn array, so the collected columns are copied
            // out of the ArrayList. Here the loop copies a single column.
            DataColumn[] cols = new DataColumn[pkCols.Count];
            for (int xfi = 0; xfi < pkCols.Count; xfi++)
            {
                cols[xfi] = (DataColumn)pkCols[xfi];
            }
            // Setting the key adds a uniqueness rule on Tsh_sheet_id. From then on, adding a
            // second row with the same sheet id throws ConstraintException.
            dt.PrimaryKey = cols;
        }

        /// <summary>
        /// Turns each Prtshda in al into a new row of dt, copying every property into the column of
        /// the same name, so dt needs TableHeader's columns. type chooses append or insert, and pos
        /// is used only for insert. An empty al leaves dt unchanged. A non-Prtshda element throws
        /// InvalidCastException, and a duplicate sheet id throws ConstraintException. In both cases
        /// the rows already added stay in dt.
        /// </summary>
        public static void FillDataTable(ArrayList al, ref DataTable dt, 
            String type, int pos)
        {
            DataRow dr = null;
            for (int xfi = 0; xfi < al.Count; xfi++)
            {
                // NewRow takes its schema from dt, and the row stays detached until one of the
                // switch cases adds it.
                dr = dt.NewRow();
                // Each element must be a Prtshda. Any other type stops the loop with
                // InvalidCastException at this cast.
                Prtshda str = (Prtshda)al[xfi];
                // Values are read through the public getters, so Changed is neither read nor
                // altered. The read-only key is assigned while the row is still detached.
                dr["Tsh_sheet_id"] = str.Tsh_sheet_id;
                dr["Tsh_empno"] = str.Tsh_empno;
                dr["Tsh_date"] = str.Tsh_date;
                dr["Tsh_plant_id"] = str.Tsh_plant_id;
                dr["Tsh_status"] = str.Tsh_status;
                dr["Tsh_tot_hrs"] = str.Tsh_tot_hrs;
                dr["Tsh_job_ts"] = str.Tsh_job_ts;
                dr["Tsh_weekly_hrs"] = str.Tsh_weekly_hrs;
                dr["Tsh_jobnum"] = str.Tsh_jobnum;
                dr["Tsh_payend_date"] = str.Tsh_payend_date;
                dr["Tsh_created_by"] = str.Tsh_created_by;
                dr["Tsh_approved_by"] = str.Tsh_approved_by;
                dr["Tsh_rdo_hrs"] = str.Tsh_rdo_hrs;
                dr["Tsh_day1_st"] = str.Tsh_day1_st;
                dr["Tsh_day2_st"] = str.Tsh_day2_st;
                dr["Tsh_day3_st"] = str.Tsh_day3_st;
                dr["Tsh_day4_st"] = str.Tsh_day4_st;
                dr["Tsh_day5_st"] = str.Tsh_day5_st;
                dr["Tsh_day6_st"] = str.Tsh_day6_st;
                dr["Tsh_day7_st"] = str.Tsh_day7_st;
                dr["Tsh_day1_et"] = str.Tsh_day1_et;
                dr["Tsh_day2_et"] = str.Tsh_day2_et;
                dr["Tsh_day3_et"] = str.Tsh_day3_et;
                dr["Tsh_day4_et"] = str.Tsh_day4_et;
                dr["Tsh_day5_et"] = str.Tsh_day5_et;
                dr["Tsh_day6_et"] = str.Tsh_day6_et;
                dr["Tsh_day7_et"] = str.Tsh_day7_et;
                dr["Tsh_day1_lh"] = str.Tsh_day1_lh;
                dr["Tsh_day2_lh"] = str.Tsh_day2_lh;
                dr["Tsh_day3_lh"] = str.Tsh_day3_lh;
                dr["Tsh_day4_lh"] = str.Tsh_day4_lh;
                dr["Tsh_day5_lh"] = str.Tsh_day5_lh;
                dr["Tsh_day6_lh"] = str.Tsh_day6_lh;
                dr["Tsh_day7_lh"] = str.Tsh_day7_lh;
                dr["Tsh_day1_ot"] = str.Tsh_day1_ot;
                dr["Tsh_day2_ot"] = str.Tsh_day2_ot;
                dr["Tsh_day3_ot"] = str.Tsh_day3_ot;
                dr["Tsh_day4_ot"] = str.Tsh_day4_ot;
                dr["Tsh_day5_ot"] = str.Tsh_day5_ot;
                dr["Tsh_day6_ot"] = str.Tsh_day6_ot;
                dr["Tsh_day7_ot"] = str.Tsh_day7_ot;
                dr["Tsh_day1_oh"] = str.Tsh_day1_oh;
                dr["Tsh_day2_oh"] = str.Tsh_day2_oh;
                dr["Tsh_day3_oh"] = str.Tsh_day3_oh;
                dr["Tsh_day4_oh"] = str.Tsh_day4_oh;
                dr["Tsh_day5_oh"] = str.Tsh_day5_oh;
                dr["Tsh_day6_oh"] = str.Tsh_day6_oh;
                dr["Tsh_day7_oh"] = str.Tsh_day7_oh;
                dr["Tsh_day1_th"] = str.Tsh_day1_th;
                dr["Tsh_day2_th"] = str.Tsh_day2_th;
                dr["Tsh_day3_th"] = str.Tsh_day3_th;
                dr["Tsh_day4_th"] = str.Tsh_day4_th;
                dr["Tsh_day5_th"] = str.Tsh_day5_th;
                dr["Tsh_day6_th"] = str.Tsh_day6_th;
                dr["Tsh_day7_th"] = str.Tsh_day7_th;
                dr["Tsh_defsect"] = str.Tsh_defsect;
                dr["Tsh_shift"] = str.Tsh_shift;
                dr["Rd188a_001"] = str.Rd188a_001;
                

                // "A" appends and "I" inserts at pos. Any other value, including null, which a
                // string switch sends to default, also appends.
                switch (type)
                {
                    case "A":
                        dt.Rows.Add(dr);
                        break;
                    case "I":
                        // The same pos is used for every element. For elements a, b and c with pos
                        // 0, inserting a gives [a], then b gives [b, a], then c gives [c, b, a].
                        // The block therefore lands in reverse order of al.
                        dt.Rows.InsertAt(dr, pos);
                        break;
                    default:
                        // Behaves the same as "A", so an unrecognised type still appends the row
                        // at the end.
                        dt.Rows.Add(dr);
                        break;
                }
            }
        }
    }
}
