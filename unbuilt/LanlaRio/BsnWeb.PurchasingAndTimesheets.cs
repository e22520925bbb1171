/*
 * Wraps purchase-order, portal-login and timesheet operations as typed methods, and each method
 * forwards to one named remote routine through m_xfnet.callUserMethod. Every method follows the
 * same path. It copies its parameters into an object array in declaration order and passes that
 * array by reference with the routine name. It then copies selected slots back into its ref
 * parameters and returns the call's result cast to int. The XFAttr attributes record each
 * parameter's wire type, size and direction. qr_portal_login takes no ticket but returns one,
 * while every other method takes an Xf_authticket as its first argument.
 */
using System.Collections;
using Bribevik.xfnlnet;
namespace LanlaRio
{
	public partial class BsnWeb: IBsnWeb
	{
		/// <summary>
		/// Sends an order number, vendor, a one-character status, two date strings, a user code and
		/// up to 60000 characters of notes. The dates travel as ALPHA text of up to 20 characters.
		/// Only a_errmsg is read back, so the caller sees the outcome through the int return and
		/// that message.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_po_upd_callup(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string a_ponum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_venno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)]
			string a_callup_status,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)]
			string a_callup_date,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)]
			string a_callup_expdate,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)]
			string a_callup_user,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000)]
			string a_callup_notes,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			// Slot 0 is the ticket, slots 1 to 7 are the inputs and slot 8 is the error text. The
			// array length of 9 equals the parameter count, so a shorter array would throw
			// IndexOutOfRangeException on the last assignment.
			object[] __args = new object[9];
			__args[0] = XF_AUTHTICKET;
			__args[1] = a_ponum;
			__args[2] = a_venno;
			__args[3] = a_callup_status;
			__args[4] = a_callup_date;
			__args[5] = a_callup_expdate;
			__args[6] = a_callup_user;
			__args[7] = a_callup_notes;
			__args[8] = a_errmsg;
			// The array is passed by ref so that callUserMethod can hand back updated slots. The
			// unbox to int throws if the returned object is not a boxed int.
			int retval = (int)m_xfnet.callUserMethod("qr_po_upd_callup", ref __args);
			// This assignment is the only way the caller's ref string receives a value. The input
			// slots are never read back.
			a_errmsg = (string)__args[8];
			return retval;
		}

		/// <summary>
		/// Uses the same pattern with four slots: the ticket, order number and vendor go out, and
		/// slot 3 returns the error text.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_po_upd_supplier(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string a_ponum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_venno,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[4];
			__args[0] = XF_AUTHTICKET;
			__args[1] = a_ponum;
			__args[2] = a_venno;
			__args[3] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_po_upd_supplier", ref __args);
			a_errmsg = (string)__args[3];
			return retval;
		}

		/// <summary>
		/// Sends a user name, password, company code and company password, plus a workstation name
		/// and an address of up to 15 characters. The results come back through ref parameters. The
		/// session id, connect id, ticket and a_params_string are INOUT, so the caller's values are
		/// sent and then replaced by the returned ones.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_portal_login(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_username,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_password,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30, dir=XFAttr.xfdir.OUTPUT)]
			ref string a_fullname,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3, dir=XFAttr.xfdir.OUTPUT)]
			ref string a_userinit,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8, dir=XFAttr.xfdir.OUTPUT)]
			ref string a_vendor,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=9, dir=XFAttr.xfdir.OUTPUT)]
			ref int a_vencont,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6, dir=XFAttr.xfdir.OUTPUT)]
			ref string a_customer,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=9)]
			string a_company,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12)]
			string a_comppw,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30)]
			string a_wrkstat_name,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string a_wrkstat_ip,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.INOUT)]
			ref int a_sessionid,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.INOUT)]
			ref int a_connectid,
			[XFAttr(dir=XFAttr.xfdir.INOUT)]
			ref Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.OUTPUT)]
			ref string a_errtxt,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.INOUT)]
			ref string a_params_string)
		{
			// The array has sixteen slots in parameter order. The ticket sits at slot 13 here
			// because it is a later parameter in this signature. Output-only values such as
			// a_fullname still occupy their slots so that the later arguments keep their
			// positions.
			object[] __args = new object[16];
			__args[0] = a_username;
			__args[1] = a_password;
			__args[2] = a_fullname;
			__args[3] = a_userinit;
			__args[4] = a_vendor;
			__args[5] = a_vencont;
			__args[6] = a_customer;
			__args[7] = a_company;
			__args[8] = a_comppw;
			__args[9] = a_wrkstat_name;
			__args[10] = a_wrkstat_ip;
			__args[11] = a_sessionid;
			__args[12] = a_connectid;
			__args[13] = xf_authticket;
			__args[14] = a_errtxt;
			__args[15] = a_params_string;
			// Ten slots are copied back, 2 to 6 and 11 to 15. Slots 0, 1 and 7 to 10 hold the
			// credentials and workstation inputs and are left unread.
			int retval = (int)m_xfnet.callUserMethod("qr_portal_login", ref __args);
			a_fullname = (string)__args[2];
			a_userinit = (string)__args[3];
			a_vendor = (string)__args[4];
			// a_vencont is declared DECIMAL size 9 but typed int. The unbox needs slot 5 to hold a
			// boxed int after the call, otherwise it throws InvalidCastException.
			a_vencont = (int)__args[5];
			a_customer = (string)__args[6];
			a_sessionid = (int)__args[11];
			a_connectid = (int)__args[12];
			// The caller's ticket is replaced by the value in slot 13. Every other method here
			// takes a ticket of this type as its first argument.
			xf_authticket = (Xf_authticket)__args[13];
			a_errtxt = (string)__args[14];
			a_params_string = (string)__args[15];
			return retval;
		}

		/// <summary>
		/// Sends eleven timesheet header fields, all as fixed-size ALPHA strings. Numeric-looking
		/// values such as a_weekly_hrs (size 6) therefore travel as text.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_add_ts_head(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_sheet_type,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_sheet_id,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=9)]
			string a_empno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)]
			string a_date,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)]
			string a_plant_id,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_ts_sts,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)]
			string a_job_ts,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)]
			string a_weekly_hrs,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)]
			string a_payend_date,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)]
			string a_created_by,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			// The ticket is at slot 0, the eleven fields fill slots 1 to 11, and the error text at
			// slot 12 is the only slot read back.
			object[] __args = new object[13];
			__args[0] = xf_authticket;
			__args[1] = a_sheet_type;
			__args[2] = a_sheet_id;
			__args[3] = a_empno;
			__args[4] = a_date;
			__args[5] = a_plant_id;
			__args[6] = a_ts_sts;
			__args[7] = a_job_ts;
			__args[8] = a_weekly_hrs;
			__args[9] = a_jobnum;
			__args[10] = a_payend_date;
			__args[11] = a_created_by;
			__args[12] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_add_ts_head", ref __args);
			a_errmsg = (string)__args[12];
			return retval;
		}

		/// <summary>
		/// Sends one timesheet line in which hours, rates and a_adamt are ALPHA text: the rates are
		/// size 8 and a_adamt is size 7. qr_pr_calc_ts_rate and qr_pr_calc_ts_adamt return those
		/// values as int, so a caller passing their results here must convert int to string.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_add_ts_line(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_sheet_id,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)]
			string a_date,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5)]
			string a_time,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=9)]
			string a_empno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)]
			string a_cstctr,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_dept,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_actcde,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_tshcat,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_type,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)]
			string a_hours,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)]
			string a_award,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_rate,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_baserate,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_origrate,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_adcode,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=7)]
			string a_adamt,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			// The array has twenty slots, with a_adamt at 18 and the error text at 19.
			// qr_pr_calc_ts_adamt has no a_date or a_time, so every field after a_sheet_id sits
			// two slots earlier there. For example, a_empno is at slot 4 here and at slot 2 there.
			object[] __args = new object[20];
			__args[0] = xf_authticket;
			__args[1] = a_sheet_id;
			__args[2] = a_date;
			__args[3] = a_time;
			__args[4] = a_empno;
			__args[5] = a_jobnum;
			__args[6] = a_section;
			__args[7] = a_cstctr;
			__args[8] = a_dept;
			__args[9] = a_actcde;
			__args[10] = a_tshcat;
			__args[11] = a_type;
			__args[12] = a_hours;
			__args[13] = a_award;
			__args[14] = a_rate;
			__args[15] = a_baserate;
			__args[16] = a_origrate;
			__args[17] = a_adcode;
			__args[18] = a_adamt;
			__args[19] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_add_ts_line", ref __args);
			a_errmsg = (string)__args[19];
			return retval;
		}

		/// <summary>
		/// The ticket and a whole Prtshda record both go out INOUT, and both are replaced by what
		/// the routine leaves in slots 0 and 1. The error text is limited to 255 characters.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_approve_ts(
			[XFAttr(dir=XFAttr.xfdir.INOUT)]
			ref Xf_authticket xf_authticket,
			[XFAttr(dir=XFAttr.xfdir.INOUT)]
			ref Prtshda prtshda,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 255, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[3];
			__args[0] = xf_authticket;
			__args[1] = prtshda;
			__args[2] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_approve_ts", ref __args);
			// Without these assignments the caller's ref variables would keep their original
			// values, whatever the routine put into slots 0 and 1.
			xf_authticket = (Xf_authticket)__args[0];
			prtshda = (Prtshda)__args[1];
			a_errmsg = (string)__args[2];
			return retval;
		}

		/// <summary>
		/// Sends the same line fields as qr_pr_add_ts_line except the date and time. a_adamt comes
		/// back as an int (DECIMAL size 6) in slot 16.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_calc_ts_adamt(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_sheet_id,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=9)]
			string a_empno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)]
			string a_cstctr,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_dept,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_actcde,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_tshcat,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_type,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)]
			string a_hours,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)]
			string a_award,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_rate,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_baserate,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_origrate,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_adcode,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.OUTPUT)]
			ref int a_adamt,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[18];
			__args[0] = xf_authticket;
			__args[1] = a_sheet_id;
			__args[2] = a_empno;
			__args[3] = a_jobnum;
			__args[4] = a_section;
			__args[5] = a_cstctr;
			__args[6] = a_dept;
			__args[7] = a_actcde;
			__args[8] = a_tshcat;
			__args[9] = a_type;
			__args[10] = a_hours;
			__args[11] = a_award;
			__args[12] = a_rate;
			__args[13] = a_baserate;
			__args[14] = a_origrate;
			__args[15] = a_adcode;
			__args[16] = a_adamt;
			__args[17] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_calc_ts_adamt", ref __args);
			// a_adamt and the error text are output-only, so the values sent in slots 16 and 17
			// have no declared input role.
			a_adamt = (int)__args[16];
			a_errmsg = (string)__args[17];
			return retval;
		}

		/// <summary>
		/// Sends the employee, job, award and type. It receives a base rate and a rate, both as int
		/// (DECIMAL size 7), in slots 5 and 6.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_calc_ts_rate(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=9)]
			string a_empno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)]
			string a_award,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)]
			string a_type,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=7, dir=XFAttr.xfdir.OUTPUT)]
			ref int a_baserate,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=7, dir=XFAttr.xfdir.OUTPUT)]
			ref int a_rate,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[8];
			__args[0] = xf_authticket;
			__args[1] = a_empno;
			__args[2] = a_jobnum;
			__args[3] = a_award;
			__args[4] = a_type;
			__args[5] = a_baserate;
			__args[6] = a_rate;
			__args[7] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_calc_ts_rate", ref __args);
			a_baserate = (int)__args[5];
			a_rate = (int)__args[6];
			a_errmsg = (string)__args[7];
			return retval;
		}

		/// <summary>
		/// Exchanges only the ticket and an error buffer. The ticket is INOUT and is copied back
		/// from slot 0, so the call can change the caller's ticket.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_chk_access_all_emp(
			[XFAttr(dir=XFAttr.xfdir.INOUT)]
			ref Xf_authticket xf_authticket,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 255, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[2];
			__args[0] = xf_authticket;
			__args[1] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_chk_access_all_emp", ref __args);
			xf_authticket = (Xf_authticket)__args[0];
			a_errmsg = (string)__args[1];
			return retval;
		}

		/// <summary>
		/// Has the same shape as qr_pr_approve_ts: the ticket and Prtshda record go out, and both
		/// are replaced on return from slots 0 and 1.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_chk_can_approve_ts(
			[XFAttr(dir=XFAttr.xfdir.INOUT)]
			ref Xf_authticket xf_authticket,
			[XFAttr(dir=XFAttr.xfdir.INOUT)]
			ref Prtshda prtshda,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 255, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[3];
			__args[0] = xf_authticket;
			__args[1] = prtshda;
			__args[2] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_chk_can_approve_ts", ref __args);
			xf_authticket = (Xf_authticket)__args[0];
			prtshda = (Prtshda)__args[1];
			a_errmsg = (string)__args[2];
			return retval;
		}

		/// <summary>
		/// Identifies the header by an 8-character key, the same size as a_sheet_id in the other
		/// methods. qr_pr_del_ts_line takes an 11-character key.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_del_ts_head(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_key,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[3];
			__args[0] = xf_authticket;
			__args[1] = a_key;
			__args[2] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_del_ts_head", ref __args);
			a_errmsg = (string)__args[2];
			return retval;
		}

		/// <summary>
		/// Mirrors qr_pr_del_ts_head with the wider key, and only the error text comes back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_del_ts_line(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=11)]
			string a_key,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[3];
			__args[0] = xf_authticket;
			__args[1] = a_key;
			__args[2] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_del_ts_line", ref __args);
			a_errmsg = (string)__args[2];
			return retval;
		}

		/// <summary>
		/// Returns the pay date as a 10-character string in slot 1 and a one-digit decimal
		/// a_lastday in slot 2.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_get_last_paydate(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10, dir=XFAttr.xfdir.OUTPUT)]
			ref string a_lastpaydate,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=1, dir=XFAttr.xfdir.OUTPUT)]
			ref int a_lastday,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[4];
			__args[0] = xf_authticket;
			__args[1] = a_lastpaydate;
			__args[2] = a_lastday;
			__args[3] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_get_last_paydate", ref __args);
			a_lastpaydate = (string)__args[1];
			a_lastday = (int)__args[2];
			a_errmsg = (string)__args[3];
			return retval;
		}

		/// <summary>
		/// a_lastday is typed int, but its attribute declares size 1 with a DATE coercion. This
		/// method copies slot 1 back without changing it.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_get_last_week_day(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.DECIMAL, coerce=XFAttr.xftype.DATE, size=1, dir=XFAttr.xfdir.OUTPUT)]
			ref int a_lastday,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[3];
			__args[0] = XF_AUTHTICKET;
			__args[1] = a_lastday;
			__args[2] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_get_last_week_day", ref __args);
			a_lastday = (int)__args[1];
			a_errmsg = (string)__args[2];
			return retval;
		}

		/// <summary>
		/// Sends an employee number, a current-only flag and a status list of up to 10 characters,
		/// and receives header and line records into two typed tables. The tables are not sent
		/// themselves: each travels as an ArrayList and is refilled from the list that comes back.
		/// a_ts_dt and a_ts_lines_dt must be non-null instances, because FillDataTable is called on
		/// them rather than new tables being assigned.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_get_ts_data(
			Xf_authticket xf_authticket,
			[XFAttr(size = 300, sysal = true, datatable = true, dir = XFAttr.xfdir.OUTPUT)]
			ref PrtshdaDT a_ts_dt,
			[XFAttr(size = 350, sysal = true, datatable = true, dir = XFAttr.xfdir.OUTPUT)]
			ref PrtslndDT a_ts_lines_dt,
			[XFAttr(type=XFAttr.xftype.IMPLIED, size=4)]
			int a_employee,
			[XFAttr(type=XFAttr.xftype.IMPLIED, coerce=XFAttr.xftype.BOOLEAN, size=1)]
			bool a_current_only,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)]
			string a_status_list,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2000, dir=XFAttr.xfdir.INOUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[7];
			__args[0] = xf_authticket;
			// Each list is seeded with one empty record before the call. The rows already in the
			// caller's tables are never copied into it.
			ArrayList __a_ts_dt = new ArrayList();
			Prtshda __tmp_a_ts_dt_0 = new Prtshda();
			__a_ts_dt.Add(__tmp_a_ts_dt_0);
			__args[1] = __a_ts_dt;
			ArrayList __a_ts_lines_dt = new ArrayList();
			Prtslnd __tmp_a_ts_lines_dt_0 = new Prtslnd();
			__a_ts_lines_dt.Add(__tmp_a_ts_lines_dt_0);
			__args[2] = __a_ts_lines_dt;
			// a_employee goes out as an IMPLIED integer of size 4, and a_current_only as a bool
			// with a BOOLEAN coercion.
			__args[3] = a_employee;
			__args[4] = a_current_only;
			__args[5] = a_status_list;
			__args[6] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_get_ts_data", ref __args);
			// The returned slot replaces the local list, and the cast throws if slot 1 holds
			// anything other than an ArrayList.
			__a_ts_dt = (ArrayList)__args[1];
			// The header table is filled and accepted before the lines table is touched. If the
			// lines cast then throws, the header table has already been updated.
			a_ts_dt.FillDataTable(__a_ts_dt);
			a_ts_dt.AcceptChanges();
			__a_ts_lines_dt = (ArrayList)__args[2];
			a_ts_lines_dt.FillDataTable(__a_ts_lines_dt);
			a_ts_lines_dt.AcceptChanges();
			a_errmsg = (string)__args[6];
			return retval;
		}

		/// <summary>
		/// a_jobs is declared VOID with size 0, yet it is sent and returned as a string in slot 1.
		/// The INOUT error text has room for 2000 characters.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_get_ts_jobs(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.VOID, size=0, dir=XFAttr.xfdir.INOUT)]
			ref string a_jobs,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 2000, dir = XFAttr.xfdir.INOUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[3];
			__args[0] = xf_authticket;
			__args[1] = a_jobs;
			__args[2] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_get_ts_jobs", ref __args);
			a_jobs = (string)__args[1];
			a_errmsg = (string)__args[2];
			return retval;
		}

		/// <summary>
		/// Only the ticket and an INOUT error buffer of 60000 characters are exchanged. The result
		/// is the int return plus the text that comes back in slot 1.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_jc_transfer_ts(
			Xf_authticket xf_authticket,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 60000, dir = XFAttr.xfdir.INOUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[2];
			__args[0] = xf_authticket;
			__args[1] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_jc_transfer_ts", ref __args);
			a_errmsg = (string)__args[1];
			return retval;
		}

		/// <summary>
		/// Receives a rate-type list packed into one string of up to 10000 characters in slot 1.
		/// This method does not parse that string.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_pr_list_rate_type(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10000, dir=XFAttr.xfdir.OUTPUT)]
			ref string a_rate_list,
			[XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUTPUT)]
			ref string a_errmsg)
		{
			object[] __args = new object[3];
			__args[0] = xf_authticket;
			__args[1] = a_rate_list;
			__args[2] = a_errmsg;
			int retval = (int)m_xfnet.callUserMethod("qr_pr_list_rate_type", ref __args);
			a_rate_list = (string)__args[1];
			a_errmsg = (string)__args[2];
			return retval;
		}

	}
}
