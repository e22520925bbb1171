/*
 * Forwards payroll timesheet operations to routines run through the m_xfnet field, which every
 * method here shares, with one wrapper per routine. Each wrapper copies its arguments into an
 * object array in parameter order. It then passes that array by reference to callUserMethod, along
 * with its own method name as a string. Afterwards it copies back exactly the slots that belong to
 * its ref parameters and returns the call's result unboxed to int. The XFAttr attributes record
 * each value's type, declared size and direction (INOUT, OUT, or none for plain inputs). No
 * wrapper inspects the returned code or the error text; both reach the caller exactly as the
 * routine left them.
 */
#pragma warning disable
namespace LanlaRio {
    using Bribevik.xfnlnet;
    
    public partial class BsnWeb : IBsnWeb {
        
        /// <summary>
        /// Runs qr_pr_myosh_employee_xml with three ref values: the ticket, a_params marked INOUT
        /// with declared size 1000, and a_errmsg marked OUT. All three are refreshed from the array
        /// after the call, so a single a_params variable carries input in and the routine's output
        /// back.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_myosh_employee_xml([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.INOUT)] ref string a_params
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            // The slot order must match the routine's parameter order: ticket in 0, a_params in 1,
            // a_errmsg in 2. a_errmsg is OUT, but its current value still fills slot 2, so the
            // array holds one slot per parameter.
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_params;
            __xf_param_values[2] = a_errmsg;
            // The array is passed by ref, so the reads below use whichever array callUserMethod
            // leaves behind. Unboxing the returned object to int throws if that object is null or
            // is not a boxed int.
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_myosh_employee_xml", ref __xf_param_values);
            // Each cast throws InvalidCastException if the routine left a value of another type in
            // that slot, so a type mismatch surfaces here rather than in the caller.
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            a_params = ((string)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Uses the same three-slot exchange as qr_pr_myosh_employee_xml but runs
        /// qr_pr_myosh_site_xml. Ticket, a_params (INOUT, size 1000) and a_errmsg (OUT, size 1000)
        /// are all passed by ref and all read back.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_myosh_site_xml([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.INOUT)] ref string a_params
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_params;
            __xf_param_values[2] = a_errmsg;
            // The routine is chosen only by this string literal, which must match the routine name
            // exactly; nothing checks it at compile time.
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_myosh_site_xml", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            a_params = ((string)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Same three-slot shape again, this time for qr_pr_myosh_workhours_xml; every parameter is
        /// ref and refreshed after the call.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_myosh_workhours_xml([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.INOUT)] ref string a_params
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_params;
            __xf_param_values[2] = a_errmsg;
            // The int result is handed straight to the caller, and a_errmsg is the only other
            // channel for failure details.
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_myosh_workhours_xml", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            a_params = ((string)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Looks up a Prtshda value by an 8-character a_key. The key is a plain input, while the
        /// ticket and prtshda are INOUT and come back refreshed. The error text here is declared
        /// with size 255, not the 1000 used by the myosh wrappers.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_prtshda_get([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_key
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            // The key sits in slot 1, between the ticket and prtshda. For that reason the
            // read-back skips index 1 and takes prtshda from index 2 and the message from index 3.
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_key;
            __xf_param_values[2] = prtshda;
            __xf_param_values[3] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_prtshda_get", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            // prtshda is replaced by whatever object occupies slot 2 after the call; the caller's
            // original reference is not kept.
            prtshda = ((Prtshda)(__xf_param_values[2]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Sends a Prtshda to qr_pr_prtshda_tot and receives it back refreshed, so any values the
        /// routine writes into it become visible to the caller.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_prtshda_tot([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_errmsg;
            // Return code first, then ticket, prtshda and message are copied back from slots 0, 1
            // and 2 in turn.
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_prtshda_tot", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            prtshda = ((Prtshda)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Passes a Prtslnd and a Prtshda together, both INOUT. One call can therefore change both
        /// values, and both are read back.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_prtslnd_add([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtslnd prtslnd
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            // Slot layout: ticket 0, prtslnd 1, prtshda 2, message 3. The read-back indices below
            // depend on this exact order.
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtslnd;
            __xf_param_values[2] = prtshda;
            __xf_param_values[3] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_prtslnd_add", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            prtslnd = ((Prtslnd)(__xf_param_values[1]));
            prtshda = ((Prtshda)(__xf_param_values[2]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Removes via qr_pr_prtslnd_del. prtslnd is passed by value with no direction attribute,
        /// while the ticket and the message are ref.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_prtslnd_del([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket, Prtslnd prtslnd
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtslnd;
            __xf_param_values[2] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_prtslnd_del", ref __xf_param_values);
            // Slot 1 is not read back because prtslnd is not a ref parameter, so the caller's
            // variable keeps its original reference whatever the routine puts in that slot.
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Sends a Prtshda to qr_pr_ready_ts and reads it back, in the same ticket/Prtshda/message
        /// shape as qr_pr_prtshda_tot.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_ready_ts([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_errmsg;
            // The caller should check both the returned int and a_errmsg, because this wrapper
            // raises no exception for a failure reported only through those two channels.
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_ready_ts", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            prtshda = ((Prtshda)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Takes a 9-character a_empno and returns a_dept (size 2), a_actcde (size 2) and a_award
        /// (size 4) as OUT strings. The ticket is passed by value here, unlike most wrappers in
        /// this class.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_ts_empdefs(Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=9)] string a_empno
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2, dir=XFAttr.xfdir.OUT)] ref string a_dept
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2, dir=XFAttr.xfdir.OUT)] ref string a_actcde
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=4, dir=XFAttr.xfdir.OUT)] ref string a_award
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            // Six slots: ticket 0, a_empno 1, the three OUT strings in 2 to 4, and the message in
            // 5. The OUT values still fill their slots before the call so the indices stay
            // aligned.
            object[] __xf_param_values = new object[6];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_empno;
            __xf_param_values[2] = a_dept;
            __xf_param_values[3] = a_actcde;
            __xf_param_values[4] = a_award;
            __xf_param_values[5] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_ts_empdefs", ref __xf_param_values);
            // Only slots 2 to 5 are read back. Slot 0 is skipped because the ticket is not ref,
            // and slot 1 because a_empno is input only.
            a_dept = ((string)(__xf_param_values[2]));
            a_actcde = ((string)(__xf_param_values[3]));
            a_award = ((string)(__xf_param_values[4]));
            a_errmsg = ((string)(__xf_param_values[5]));
            return ret_val;
        }
        
        /// <summary>
        /// Sends a Prtshda to qr_pr_unapprove_ts, with ticket and Prtshda INOUT and both refreshed
        /// from the array.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_unapprove_ts([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_unapprove_ts", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            prtshda = ((Prtshda)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Sends a Prtshda to qr_pr_unready_ts, using the same three-slot INOUT exchange as
        /// qr_pr_ready_ts.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_unready_ts([XFAttr(dir=XFAttr.xfdir.INOUT)] ref Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[3];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_errmsg;
            // The routine name is the only difference from the qr_pr_ready_ts wrapper, so this
            // literal determines which routine runs.
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_unready_ts", ref __xf_param_values);
            xf_authticket = ((Xf_authticket)(__xf_param_values[0]));
            prtshda = ((Prtshda)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[2]));
            return ret_val;
        }
        
        /// <summary>
        /// Writes timesheet header fields, all sent as plain ALPHA strings with declared sizes such
        /// as a_date 10, a_weekly_hrs 6 and a_approved_by 3. The wrapper does no conversion, so
        /// callers must supply already-formatted text.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_upd_ts_head(Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_sheet_id
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=9)] string a_empno
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=10)] string a_date
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_plant_id
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_ts_sts
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_weekly_hrs
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=10)] string a_payend_date
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_approved_by
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            // Eleven slots: ticket in 0, the nine inputs in 1 to 9 in parameter order, and the
            // message in 10. Swapping two inputs here would send each value under the other's
            // position.
            object[] __xf_param_values = new object[11];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_sheet_id;
            __xf_param_values[2] = a_empno;
            __xf_param_values[3] = a_date;
            __xf_param_values[4] = a_plant_id;
            __xf_param_values[5] = a_ts_sts;
            __xf_param_values[6] = a_weekly_hrs;
            __xf_param_values[7] = a_jobnum;
            __xf_param_values[8] = a_payend_date;
            __xf_param_values[9] = a_approved_by;
            __xf_param_values[10] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_upd_ts_head", ref __xf_param_values);
            // Only slot 10 is read back, because a_errmsg is the sole ref parameter; the ticket
            // and all nine inputs are passed by value.
            a_errmsg = ((string)(__xf_param_values[10]));
            return ret_val;
        }
        
        /// <summary>
        /// Writes one timesheet line with eighteen string inputs, from an 11-character a_key
        /// through a_adamt (size 7). Rates, hours and amounts all travel as text, for example
        /// a_hours with size 6 and a_rate with size 8.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_pr_upd_ts_line(Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=11)] string a_key
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=10)] string a_date
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=5)] string a_time
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=9)] string a_empno
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_section
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_cstctr
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_dept
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_actcde
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_tshcat
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_type
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_hours
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_award
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_rate
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_baserate
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_origrate
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_adcode
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=7)] string a_adamt
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            // Twenty slots: the ticket in 0, the eighteen inputs in 1 to 18, and a_errmsg in 19.
            // For example, a_hours is the twelfth input and so lands at index 12.
            object[] __xf_param_values = new object[20];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_key;
            __xf_param_values[2] = a_date;
            __xf_param_values[3] = a_time;
            __xf_param_values[4] = a_empno;
            __xf_param_values[5] = a_jobnum;
            __xf_param_values[6] = a_section;
            __xf_param_values[7] = a_cstctr;
            __xf_param_values[8] = a_dept;
            __xf_param_values[9] = a_actcde;
            __xf_param_values[10] = a_tshcat;
            __xf_param_values[11] = a_type;
            __xf_param_values[12] = a_hours;
            __xf_param_values[13] = a_award;
            __xf_param_values[14] = a_rate;
            __xf_param_values[15] = a_baserate;
            __xf_param_values[16] = a_origrate;
            __xf_param_values[17] = a_adcode;
            __xf_param_values[18] = a_adamt;
            __xf_param_values[19] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_pr_upd_ts_line", ref __xf_param_values);
            // The message at index 19 is the only value copied back; nothing else the routine
            // writes into the array reaches the caller.
            a_errmsg = ((string)(__xf_param_values[19]));
            return ret_val;
        }
        
        /// <summary>
        /// Sends a Prtshda (INOUT) and a 1-character a_mode to qr_prtshda_defaults, then reads the
        /// Prtshda back from slot 1, so values the routine fills in appear on the caller's object.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtshda_defaults(Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_mode
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            // a_mode occupies slot 2 between prtshda and the message, so the message is read from
            // index 3.
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_mode;
            __xf_param_values[3] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtshda_defaults", ref __xf_param_values);
            prtshda = ((Prtshda)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Deletes via qr_prtshda_delete, passing prtshda and a_rawdata (size 300) by value. Only
        /// the error text comes back.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtshda_delete(Xf_authticket xf_authticket, Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=300)] string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_rawdata;
            __xf_param_values[3] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtshda_delete", ref __xf_param_values);
            // prtshda and a_rawdata are never read back, because neither is a ref parameter.
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Fetches by an 8-character a_criteria into an OUT Prtshda and an OUT a_rawdata of size
        /// 300. Both OUT values fill their slots before the call.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtshda_fetch(Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_criteria
            , [XFAttr(dir=XFAttr.xfdir.OUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=300, dir=XFAttr.xfdir.OUT)] ref string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[5];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_criteria;
            __xf_param_values[2] = prtshda;
            __xf_param_values[3] = a_rawdata;
            __xf_param_values[4] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtshda_fetch", ref __xf_param_values);
            // prtshda, a_rawdata and a_errmsg are taken from slots 2, 3 and 4; slot 1 holds the
            // criteria and is skipped.
            prtshda = ((Prtshda)(__xf_param_values[2]));
            a_rawdata = ((string)(__xf_param_values[3]));
            a_errmsg = ((string)(__xf_param_values[4]));
            return ret_val;
        }
        
        /// <summary>
        /// Inserts a Prtshda, with both the value and a_rawdata (size 300) marked INOUT and
        /// refreshed, so the caller sees whatever the routine wrote back to either.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtshda_insert(Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=300, dir=XFAttr.xfdir.INOUT)] ref string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_rawdata;
            __xf_param_values[3] = a_errmsg;
            // The ticket is passed by value and is not read back, unlike the qr_pr_ wrappers that
            // take it by ref.
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtshda_insert", ref __xf_param_values);
            prtshda = ((Prtshda)(__xf_param_values[1]));
            a_rawdata = ((string)(__xf_param_values[2]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Updates a Prtshda, using the same four-slot INOUT shape as qr_prtshda_insert but a
        /// different routine name.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtshda_update(Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtshda prtshda
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=300, dir=XFAttr.xfdir.INOUT)] ref string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtshda;
            __xf_param_values[2] = a_rawdata;
            __xf_param_values[3] = a_errmsg;
            // prtshda and a_rawdata are replaced from slots 1 and 2 after the call, in the same
            // way as the insert wrapper.
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtshda_update", ref __xf_param_values);
            prtshda = ((Prtshda)(__xf_param_values[1]));
            a_rawdata = ((string)(__xf_param_values[2]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Sends a Prtslna with a 1-character a_mode to qr_prtslna_defaults and reads the Prtslna
        /// back from slot 1.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtslna_defaults(Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtslna prtslna
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_mode
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtslna;
            __xf_param_values[2] = a_mode;
            __xf_param_values[3] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtslna_defaults", ref __xf_param_values);
            prtslna = ((Prtslna)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Deletes via qr_prtslna_delete, passing prtslna and a_rawdata by value. The raw data here
        /// is declared with size 350 rather than the 300 used for Prtshda.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtslna_delete(Xf_authticket xf_authticket, Prtslna prtslna
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=350)] string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtslna;
            __xf_param_values[2] = a_rawdata;
            __xf_param_values[3] = a_errmsg;
            // Only the message at index 3 is copied back to the caller.
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtslna_delete", ref __xf_param_values);
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Fetches by a 30-character a_criteria into an OUT Prtslna and an OUT a_rawdata of size
        /// 350.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtslna_fetch(Xf_authticket xf_authticket
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=30)] string a_criteria
            , [XFAttr(dir=XFAttr.xfdir.OUT)] ref Prtslna prtslna
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=350, dir=XFAttr.xfdir.OUT)] ref string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[5];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = a_criteria;
            __xf_param_values[2] = prtslna;
            __xf_param_values[3] = a_rawdata;
            __xf_param_values[4] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtslna_fetch", ref __xf_param_values);
            // Indices 2, 3 and 4 line up with prtslna, a_rawdata and a_errmsg; index 1 still holds
            // the criteria.
            prtslna = ((Prtslna)(__xf_param_values[2]));
            a_rawdata = ((string)(__xf_param_values[3]));
            a_errmsg = ((string)(__xf_param_values[4]));
            return ret_val;
        }
        
        /// <summary>
        /// Inserts a Prtslna, with prtslna and a_rawdata (size 350) marked INOUT and both read back
        /// after the call.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtslna_insert(Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtslna prtslna
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=350, dir=XFAttr.xfdir.INOUT)] ref string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtslna;
            __xf_param_values[2] = a_rawdata;
            __xf_param_values[3] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtslna_insert", ref __xf_param_values);
            prtslna = ((Prtslna)(__xf_param_values[1]));
            a_rawdata = ((string)(__xf_param_values[2]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Updates a Prtslna, using the same slot layout and read-back as qr_prtslna_insert.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtslna_update(Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtslna prtslna
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=350, dir=XFAttr.xfdir.INOUT)] ref string a_rawdata
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtslna;
            __xf_param_values[2] = a_rawdata;
            __xf_param_values[3] = a_errmsg;
            // The string literal is what routes this call to the update routine rather than the
            // insert routine, since the array contents are identical.
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtslna_update", ref __xf_param_values);
            prtslna = ((Prtslna)(__xf_param_values[1]));
            a_rawdata = ((string)(__xf_param_values[2]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
        
        /// <summary>
        /// Sends a Prtslnb with a 1-character a_mode to qr_prtslnb_defaults, following the same
        /// four-slot defaults pattern used for Prtshda and Prtslna.
        /// </summary>
        [XFAttr(type=XFAttr.xftype.INT, size=4)]
        public int qr_prtslnb_defaults(Xf_authticket xf_authticket
            , [XFAttr(dir=XFAttr.xfdir.INOUT)] ref Prtslnb prtslnb
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_mode
            , [XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)] ref string a_errmsg) {
            object[] __xf_param_values = new object[4];
            __xf_param_values[0] = xf_authticket;
            __xf_param_values[1] = prtslnb;
            __xf_param_values[2] = a_mode;
            __xf_param_values[3] = a_errmsg;
            int ret_val = (int)m_xfnet.callUserMethod("qr_prtslnb_defaults", ref __xf_param_values);
            // The Prtslnb comes back from slot 1 and the message from slot 3; a_mode in slot 2 is
            // input only.
            prtslnb = ((Prtslnb)(__xf_param_values[1]));
            a_errmsg = ((string)(__xf_param_values[3]));
            return ret_val;
        }
    }
}
#pragma warning restore
