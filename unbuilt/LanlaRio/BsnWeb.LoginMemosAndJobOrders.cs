/*
 * Exposes fifteen public methods of the partial BsnWeb class. Each is a thin wrapper that forwards
 * one named remote routine through m_xfnet.callUserMethod. Each wrapper packs its parameters into
 * an object array in declaration order. It passes that array by reference along with a string
 * equal to its own method name. It then copies the slots behind its ref parameters back into those
 * parameters and returns the call's result cast to int. XFAttr attributes give a type, size and
 * direction for the return value and parameters, and the Xf_authticket that qr_login writes back
 * is the type most other wrappers take first.
 */
using System.Windows.Forms;

using Bribevik.xfnlnet;

namespace LanlaRio
{
	public partial class BsnWeb: IBsnWeb
	{
		#region "qr_log_activity_start"

		/// <summary>
		/// Forwards qr_log_activity_start with four input strings and one output key, returning the
		/// remote int result.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=5)]
		public int qr_log_activity_start(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30)]
			string	a_menu,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)]
			string	a_type,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)]
			string	a_extra,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)]
			string	a_recordkey,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40, dir=XFAttr.xfdir.OUT)]
			ref string o_activity_key)
		{
			// Slot order follows parameter order; the ref o_activity_key still takes slot 4, so
			// its current value is sent too, because the array is the only channel in either
			// direction.
			object[] l_args = new object[5];
			l_args[0] = a_menu;
			l_args[1] = a_type;
			l_args[2] = a_extra;
			l_args[3] = a_recordkey;
			l_args[4] = o_activity_key;

			// The array is passed by ref, so the callee may replace its entries or the array
			// itself. The (int) cast unboxes the returned object, so it throws
			// InvalidCastException for any other boxed type and NullReferenceException for null.
			int retval = (int)m_xfnet.callUserMethod("qr_log_activity_start", ref l_args);
			// Only slot 4 is read back, so the four input strings are never copied back. A null in
			// slot 4 yields a null key, since a string cast of null succeeds.
			o_activity_key = (string)l_args[4];
			return(retval);
		}
		#endregion

		#region "qr_log_activity_stop"

		/// <summary>
		/// Sends the single string a_menu and returns the remote result; nothing is written back,
		/// so there is no ref parameter.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=1)]
		public int qr_log_activity_stop(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40)]
			string	a_menu)
		{
			object[] l_args = new object[1];
			l_args[0] = a_menu;

			int retval = (int)m_xfnet.callUserMethod("qr_log_activity_stop", ref l_args);
			return(retval);
		}
		#endregion

		#region "qr_login"

		/// <summary>
		/// Sends thirteen arguments and reads seven back. Username, password, company, company
		/// password and workstation name and IP are inputs only. Full name, initials and error text
		/// are OUT, while session id, connect id, ticket and the params string are INOUT.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_login(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12)]
			string	a_username,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12)]
			string	a_password,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30, dir=XFAttr.xfdir.OUT)]
			ref string	a_fullname,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3, dir=XFAttr.xfdir.OUT)]
			ref string	a_userinit,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=9)]
			string	a_company,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12)]
			string	a_comppw,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30)]
			string	a_wrkstat_name,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string	a_wrkstat_ip,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.INOUT)]
			ref int	a_sessionid,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.INOUT)]
			ref int	a_connectid,
			[XFAttr(dir=XFAttr.xfdir.INOUT)]
			ref Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.OUT)]
			ref string a_errtxt,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.INOUT)]
			ref string a_params_string)
		{
			object[] l_args = new object[13];
			l_args[0] = a_username;
			l_args[1] = a_password;
			l_args[2] = a_fullname;
			l_args[3] = a_userinit;
			l_args[4] = a_company;
			l_args[5] = a_comppw;
			l_args[6] = a_wrkstat_name;
			l_args[7] = a_wrkstat_ip;
			// Session id and connect id are boxed into the array as copies, so the caller's ints
			// change only through the copy-back after the call.
			l_args[8] = a_sessionid;
			l_args[9] = a_connectid;
			l_args[10] = xf_authticket;
			l_args[11] = a_errtxt;
			l_args[12] = a_params_string;

			// If this call throws, none of the copy-backs below run and every ref argument keeps
			// the value the caller passed in.
			int retval = (int)m_xfnet.callUserMethod("qr_login", ref l_args);
			a_fullname = (string)l_args[2];
			a_userinit = (string)l_args[3];
			// Unboxing with (int) throws if the slot holds null or any other boxed type, such as a
			// long; the string slots tolerate null.
			a_sessionid = (int)l_args[8];
			a_connectid = (int)l_args[9];
			// The ticket read back from slot 10 has the Xf_authticket type that the logout, memo
			// and job wrappers below take as their first argument.
			xf_authticket = (Xf_authticket)l_args[10];
			a_errtxt = (string)l_args[11];
			a_params_string = (string)l_args[12];
			return(retval);
		}
		#endregion

		#region "qr_logout"

		/// <summary>
		/// Takes the ticket by value with no XFAttr, and marks a_errtxt INOUT, not OUT as in
		/// qr_login. Its incoming text is sent in slot 1, and whatever the call leaves there is
		/// copied back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_logout(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.INOUT)]
			ref string a_errtxt)
		{
			object[] l_args = new object[2];
			l_args[0] = xf_authticket;
			l_args[1] = a_errtxt;

			int retval = (int)m_xfnet.callUserMethod("qr_logout", ref l_args);
			a_errtxt = (string)l_args[1];
			return(retval);
		}
		#endregion

		#region "qr_memo"

		/// <summary>
		/// Sends an int action, an 8-character filename, an INOUT spec of up to 10000 characters
		/// and eight 50-character key segments. Only a_spec from slot 3 and a_errmsg from slot 12
		/// are read back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_memo(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_action,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_filename,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10000, dir=XFAttr.xfdir.INOUT)]
			ref string a_spec,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg1,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg2,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg3,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg4,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg5,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg6,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg7,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg8,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			object[] l_args = new object[13];
			l_args[0] = xf_authticket;
			l_args[1] = a_action;
			l_args[2] = a_filename;
			l_args[3] = a_spec;
			// The eight key segments fill slots 4 through 11 in order; an unused segment is still
			// sent as whatever string, or null, the caller passes.
			l_args[4] = a_key_seg1;
			l_args[5] = a_key_seg2;
			l_args[6] = a_key_seg3;
			l_args[7] = a_key_seg4;
			l_args[8] = a_key_seg5;
			l_args[9] = a_key_seg6;
			l_args[10] = a_key_seg7;
			l_args[11] = a_key_seg8;
			l_args[12] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_memo", ref l_args);
			a_spec = (string)l_args[3];
			a_errmsg = (string)l_args[12];
			return(retval);
		}
		#endregion

		#region "qr_memo_string"

		/// <summary>
		/// Uses the same thirteen-slot layout as qr_memo. The differences are that a_spec is typed
		/// STRING with size 0 instead of ALPHA with size 10000, and the remote name is
		/// qr_memo_string.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_memo_string(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_action,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_filename,
			[XFAttr(type=XFAttr.xftype.STRING, size=0, dir=XFAttr.xfdir.INOUT)]
			ref string a_spec,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg1,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg2,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg3,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg4,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg5,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg6,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg7,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_key_seg8,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{

			object[] l_args = new object[13];
			l_args[0] = xf_authticket;
			l_args[1] = a_action;
			l_args[2] = a_filename;
			l_args[3] = a_spec;
			l_args[4] = a_key_seg1;
			l_args[5] = a_key_seg2;
			l_args[6] = a_key_seg3;
			l_args[7] = a_key_seg4;
			l_args[8] = a_key_seg5;
			l_args[9] = a_key_seg6;
			l_args[10] = a_key_seg7;
			l_args[11] = a_key_seg8;
			l_args[12] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_memo_string", ref l_args);
			a_spec = (string)l_args[3];
			a_errmsg = (string)l_args[12];
			return(retval);
		}
		#endregion

		#region "qr_memo_update"

		/// <summary>
		/// Sends an int type, a 100-character id and a memo of up to 60000 characters. Only
		/// a_errmsg in slot 4 comes back, so the memo text is input only.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_memo_update(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_type,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)]
			string a_id,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000)]
			string a_memo,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			object[] l_args = new object[5];
			l_args[0] = xf_authticket;
			l_args[1] = a_type;
			l_args[2] = a_id;
			l_args[3] = a_memo;
			l_args[4] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_memo_update", ref l_args);
			a_errmsg = (string)l_args[4];
			return(retval);
		}
		#endregion

		#region "qr_oe_doh_getjobdetails"

		/// <summary>
		/// Sends the ticket and an 8-character job number. The Xf_doh_jobdetail, a comments string
		/// of up to 5000 characters and the error message are copied back from slots 2, 3 and 4.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_oe_doh_getjobdetails(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(dir=XFAttr.xfdir.OUT)]
			ref Xf_doh_jobdetail XF_DOH_JOBDETAIL,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.OUT)]
			ref string a_comments,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			object[] l_args = new object[5];
			l_args[0] = XF_AUTHTICKET;
			l_args[1] = a_jobnum;
			l_args[2] = XF_DOH_JOBDETAIL;
			l_args[3] = a_comments;
			l_args[4] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_oe_doh_getjobdetails", ref l_args);
			// The direct cast throws InvalidCastException if the call leaves an object of another
			// type in slot 2.
			XF_DOH_JOBDETAIL = (Xf_doh_jobdetail)l_args[2];
			a_comments = (string)l_args[3];
			a_errmsg = (string)l_args[4];
			return(retval);
		}
		#endregion

		#region "qr_oe_doh_getjoblines"

		/// <summary>
		/// Sends a paged request by job number and vendor, with a_page_num and a_page_size in slots
		/// 3 and 4. Two counts come back from slots 5 and 6, and one Xf_doh_jobline from slot 7.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_oe_doh_getjoblines(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_vendor,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_page_num,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_page_size,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.OUT)]
			ref int a_totalcnt,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.OUT)]
			ref int a_returncnt,
			[XFAttr(dir=XFAttr.xfdir.OUT)]
			ref Xf_doh_jobline XF_DOH_JOBLINE,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			object[] l_args = new object[9];
			l_args[0] = XF_AUTHTICKET;
			l_args[1] = a_jobnum;
			l_args[2] = a_vendor;
			l_args[3] = a_page_num;
			l_args[4] = a_page_size;
			l_args[5] = a_totalcnt;
			l_args[6] = a_returncnt;
			l_args[7] = XF_DOH_JOBLINE;
			l_args[8] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_oe_doh_getjoblines", ref l_args);
			// Both counts are unboxed as int, so the call must leave boxed ints in slots 5 and 6,
			// or these lines throw before the jobline and error message are copied.
			a_totalcnt = (int)l_args[5];
			a_returncnt = (int)l_args[6];
			XF_DOH_JOBLINE = (Xf_doh_jobline)l_args[7];
			a_errmsg = (string)l_args[8];
			return(retval);
		}
		#endregion

		#region "qr_oe_doh_getlinedetails"

		/// <summary>
		/// Looks up one line by job number and a DECIMAL sequence number. The other fifteen
		/// parameters are all OUT and are copied back from slots 3 through 17. Quantities and the
		/// warranty date arrive as strings of up to 10 characters, not as numeric types.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_oe_doh_getlinedetails(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=3)]
			int a_seqnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8, dir=XFAttr.xfdir.OUT)]
			ref string a_vendor,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15, dir=XFAttr.xfdir.OUT)]
			ref string a_item,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4, dir=XFAttr.xfdir.OUT)]
			ref string a_uom,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10, dir=XFAttr.xfdir.OUT)]
			ref string a_oqty,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10, dir=XFAttr.xfdir.OUT)]
			ref string a_qty,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6, dir=XFAttr.xfdir.OUT)]
			ref string a_loc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.OUT)]
			ref string a_desc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.OUT)]
			ref string a_comments,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.OUT)]
			ref string a_notes,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40, dir=XFAttr.xfdir.OUT)]
			ref string a_warr_make,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40, dir=XFAttr.xfdir.OUT)]
			ref string a_warr_model,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40, dir=XFAttr.xfdir.OUT)]
			ref string a_warr_serno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10, dir=XFAttr.xfdir.OUT)]
			ref string a_warr_date,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.OUT)]
			ref string a_warr_notes,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			// Eighteen slots hold the ticket, job number and sequence number, then the fifteen
			// outputs in declaration order. The copy-back uses the same indices, so inserting a
			// parameter means renumbering both blocks, e.g. a_errmsg moving from 17 to 18.
			object[] l_args = new object[18];
			l_args[0] = XF_AUTHTICKET;
			l_args[1] = a_jobnum;
			l_args[2] = a_seqnum;
			l_args[3] = a_vendor;
			l_args[4] = a_item;
			l_args[5] = a_uom;
			l_args[6] = a_oqty;
			l_args[7] = a_qty;
			l_args[8] = a_loc;
			l_args[9] = a_desc;
			l_args[10] = a_comments;
			l_args[11] = a_notes;
			l_args[12] = a_warr_make;
			l_args[13] = a_warr_model;
			l_args[14] = a_warr_serno;
			l_args[15] = a_warr_date;
			l_args[16] = a_warr_notes;
			l_args[17] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_oe_doh_getlinedetails", ref l_args);
			a_vendor = (string)l_args[3];
			a_item = (string)l_args[4];
			a_uom = (string)l_args[5];
			a_oqty = (string)l_args[6];
			a_qty = (string)l_args[7];
			a_loc = (string)l_args[8];
			a_desc = (string)l_args[9];
			a_comments = (string)l_args[10];
			a_notes = (string)l_args[11];
			a_warr_make = (string)l_args[12];
			a_warr_model = (string)l_args[13];
			a_warr_serno = (string)l_args[14];
			a_warr_date = (string)l_args[15];
			a_warr_notes = (string)l_args[16];
			a_errmsg = (string)l_args[17];
			return(retval);
		}
		#endregion

		#region "qr_oe_doh_getosjoblist"

		/// <summary>
		/// Has the same paging shape as qr_oe_doh_getjoblines, but is selected by an int a_option
		/// and a 15-character a_code instead of job number and vendor. Counts return in slots 5 and
		/// 6 and an Xf_doh_joblist in slot 7.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_oe_doh_getosjoblist(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_option,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string a_code,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_page_num,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_page_size,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.OUT)]
			ref int a_totalcnt,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.OUT)]
			ref int a_returncnt,
			[XFAttr(dir=XFAttr.xfdir.OUT)]
			ref Xf_doh_joblist XF_DOH_JOBLIST,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			object[] l_args = new object[9];
			l_args[0] = XF_AUTHTICKET;
			l_args[1] = a_option;
			l_args[2] = a_code;
			l_args[3] = a_page_num;
			l_args[4] = a_page_size;
			l_args[5] = a_totalcnt;
			l_args[6] = a_returncnt;
			l_args[7] = XF_DOH_JOBLIST;
			l_args[8] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_oe_doh_getosjoblist", ref l_args);
			a_totalcnt = (int)l_args[5];
			a_returncnt = (int)l_args[6];
			XF_DOH_JOBLIST = (Xf_doh_joblist)l_args[7];
			a_errmsg = (string)l_args[8];
			return(retval);
		}
		#endregion

		#region "qr_oe_doh_getosjobsum"

		/// <summary>
		/// Takes the same option and code inputs as qr_oe_doh_getosjoblist, without page number or
		/// size. It returns one count from slot 3 and an Xf_doh_jobsum from slot 4.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_oe_doh_getosjobsum(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_option,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string a_code,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.OUT)]
			ref int a_totalcnt,
			[XFAttr(dir=XFAttr.xfdir.OUT)]
			ref Xf_doh_jobsum XF_DOH_JOBSUM,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			object[] l_args = new object[6];
			l_args[0] = XF_AUTHTICKET;
			l_args[1] = a_option;
			l_args[2] = a_code;
			l_args[3] = a_totalcnt;
			l_args[4] = XF_DOH_JOBSUM;
			l_args[5] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_oe_doh_getosjobsum", ref l_args);
			a_totalcnt = (int)l_args[3];
			XF_DOH_JOBSUM = (Xf_doh_jobsum)l_args[4];
			a_errmsg = (string)l_args[5];
			return(retval);
		}
		#endregion

		#region "qr_oe_doh_jobline_update"

		/// <summary>
		/// Sends option, job number, vendor, sequence number, item, quantity, location, notes and
		/// five warranty fields, all as inputs. a_errmsg in slot 14 is the only value copied back,
		/// so apart from retval the caller learns nothing about the updated line.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_oe_doh_jobline_update(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
			int a_option,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
			string a_vendor,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=3)]
			int a_seqnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string a_item,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)]
			string a_qty,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)]
			string a_loc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000)]
			string a_notes,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40)]
			string a_warr_make,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40)]
			string a_warr_model,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40)]
			string a_warr_serno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)]
			string a_warr_date,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000)]
			string a_warr_notes,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			// Quantity and warranty date travel as 10-character strings, the same types and sizes
			// that qr_oe_doh_getlinedetails returns for them.
			object[] l_args = new object[15];
			l_args[0] = XF_AUTHTICKET;
			l_args[1] = a_option;
			l_args[2] = a_jobnum;
			l_args[3] = a_vendor;
			l_args[4] = a_seqnum;
			l_args[5] = a_item;
			l_args[6] = a_qty;
			l_args[7] = a_loc;
			l_args[8] = a_notes;
			l_args[9] = a_warr_make;
			l_args[10] = a_warr_model;
			l_args[11] = a_warr_serno;
			l_args[12] = a_warr_date;
			l_args[13] = a_warr_notes;
			l_args[14] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_oe_doh_jobline_update", ref l_args);
			a_errmsg = (string)l_args[14];
			return(retval);
		}
		#endregion

		#region "qr_oe_fm_add_clmrule"

		/// <summary>
		/// Sends item number, a 4-character code, a 3-character quantity string, values and
		/// description. a_errmsg is capped at 500 characters here rather than 1000 and is copied
		/// back from slot 6.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4)]
		public int qr_oe_fm_add_clmrule(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
			string a_itmnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)]
			string a_code,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)]
			string a_qty,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)]
			string a_values,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=124)]
			string a_desc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=500, dir=XFAttr.xfdir.OUT)]
			ref string a_errmsg)
		{
			object[] l_args = new object[7];
			l_args[0] = XF_AUTHTICKET;
			l_args[1] = a_itmnum;
			l_args[2] = a_code;
			l_args[3] = a_qty;
			l_args[4] = a_values;
			l_args[5] = a_desc;
			l_args[6] = a_errmsg;

			int retval = (int)m_xfnet.callUserMethod("qr_oe_fm_add_clmrule", ref l_args);
			a_errmsg = (string)l_args[6];
			return(retval);
		}
		#endregion

		#region "qr_oe_fm_add_ordlin"
		/// <summary>
		/// Sends job number, vendor, item number, description, position, ordered quantity and cost,
		/// all as strings, with cost as up to 15 characters of text. Only a_errmsg in slot 8 is
		/// copied back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.RETURNVALUE, size=4 )]
		public int qr_oe_fm_add_ordlin
			(
  			Xf_authticket		XF_AUTHTICKET,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
  			string			a_jobnum,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)]
  			string              a_vendor,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
  			string			a_itmnum,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=30)]
  			string			a_descr,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)]
  			string			a_position,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
  			string			a_qord,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)]
  			string			a_cost,
  			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUT)]
  			ref string			a_errmsg
			)
		{
			object[] l_args = new object[9];
   			l_args[0] = XF_AUTHTICKET;
   			l_args[1] = a_jobnum;
			l_args[2] = a_vendor;
   			l_args[3] = a_itmnum;
   			l_args[4] = a_descr;
   			l_args[5] = a_position;
   			l_args[6] = a_qord;
   			l_args[7] = a_cost;
   			l_args[8] = a_errmsg;
   
   			// As in every wrapper here, the result is unboxed to int first, so a non-int return
   			// throws before a_errmsg is copied back and the caller's error text stays unchanged.
   			int retval = (int)m_xfnet.callUserMethod("qr_oe_fm_add_ordlin", ref l_args);
   			a_errmsg = (string)l_args[8];
   			return(retval);
		}
		#endregion
		
	}
}
