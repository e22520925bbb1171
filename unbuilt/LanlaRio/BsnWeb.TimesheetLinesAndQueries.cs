/*
 * Forwards a set of remote calls through the shared m_xfnet object. Every method boxes its
 * parameters into an object array in declaration order. It passes that array by ref to
 * callUserMethod along with a routine name string, and returns the call's result unboxed as int.
 * Afterwards each method reads its ref parameters back from fixed array slots, so outputs travel
 * through the same array that carried the inputs. The XFAttr annotations give values a type, a
 * size and a direction (OUT or OUTIN), and parameters with no direction are sent but never read
 * back.
 */
using Bribevik.xfnlnet;
using LanlaRio;

namespace LanlaRio
{
	public partial class BsnWeb : IBsnWeb
	{
		/// <summary>
		/// Sends a Prtslnb record, 350 characters of raw data and an error buffer to the
		/// qr_prtslnb_delete routine. The record and raw data are input only, so any change the
		/// routine makes to them does not reach the caller; only a_errmsg comes back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnb_delete(Xf_authticket xf_authticket,Prtslnb prtslnb,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350)]string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			// Slot positions must match the indexes the readbacks below use, and inserting or
			// reordering an element shifts every index. For example, a new element at slot 1 would
			// move a_rawdata to slot 3, and its text would then be copied into a_errmsg.
			object[] xfpriv_method_args = {xf_authticket,prtslnb,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			// The array goes by ref so the call can write outputs into it or replace it. The (int)
			// cast throws InvalidCastException if the returned object is anything other than a
			// boxed int.
			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnb_delete",ref xfpriv_method_args);
			// Slot 3 belongs to a_errmsg; even though it is OUT, the caller's current string was
			// placed in that slot before the call.
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Looks up a single Prtslnb using a criteria string declared at 30 characters, and returns
		/// the record, its raw data and an error text. All three are OUT, yet their incoming values
		/// are still put into the argument array.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnb_fetch(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=30)]string a_criteria,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUT)]ref Prtslnb prtslnb,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUT)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,a_criteria,prtslnb,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnb_fetch",ref xfpriv_method_args);
			// Because a_criteria occupies slot 1, the record comes back from slot 2 and the raw
			// data from slot 3. That is one position later than in the insert, update and delete
			// methods.
			prtslnb = (Prtslnb)xfpriv_method_args[2];
			a_rawdata = (string)xfpriv_method_args[3];
			a_errmsg = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Insert passes the record and raw data as OUTIN, so both are sent and then replaced from
		/// slots 1 and 2. This lets the caller see any values the routine fills in.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnb_insert(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnb prtslnb,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUTIN)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnb,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnb_insert",ref xfpriv_method_args);
			// The cast throws InvalidCastException if slot 1 holds an object of another type after
			// the call.
			prtslnb = (Prtslnb)xfpriv_method_args[1];
			a_rawdata = (string)xfpriv_method_args[2];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Has the same signature and slot layout as qr_prtslnb_insert and differs only in the
		/// routine name, so a layout change to one should be matched in the other.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnb_update(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnb prtslnb,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUTIN)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnb,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnb_update",ref xfpriv_method_args);
			prtslnb = (Prtslnb)xfpriv_method_args[1];
			a_rawdata = (string)xfpriv_method_args[2];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Sends a Prtslnc record with a one-character mode to qr_prtslnc_defaults and takes the
		/// record back from slot 1. a_mode is input only and sits at slot 2, which is why the error
		/// text is read from slot 3.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnc_defaults(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnc prtslnc,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1)]string a_mode,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnc,a_mode,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnc_defaults",ref xfpriv_method_args);
			// No readback is done for slot 2, so a_mode keeps the caller's value whatever the
			// routine leaves there.
			prtslnc = (Prtslnc)xfpriv_method_args[1];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnc counterpart of qr_prtslnb_delete with the same four-slot layout; only a_errmsg
		/// at slot 3 is read back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnc_delete(Xf_authticket xf_authticket,Prtslnc prtslnc,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350)]string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnc,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnc_delete",ref xfpriv_method_args);
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnc counterpart of qr_prtslnb_fetch. The criteria at slot 1 moves the record, raw
		/// data and error text to slots 2, 3 and 4.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnc_fetch(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=30)]string a_criteria,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUT)]ref Prtslnc prtslnc,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUT)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,a_criteria,prtslnc,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnc_fetch",ref xfpriv_method_args);
			prtslnc = (Prtslnc)xfpriv_method_args[2];
			a_rawdata = (string)xfpriv_method_args[3];
			a_errmsg = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnc insert, laid out like qr_prtslnb_insert: the record and raw data are sent and
		/// come back from slots 1 and 2, and the error text from slot 3.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnc_insert(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnc prtslnc,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUTIN)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnc,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnc_insert",ref xfpriv_method_args);
			prtslnc = (Prtslnc)xfpriv_method_args[1];
			a_rawdata = (string)xfpriv_method_args[2];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnc update, with the same layout as the insert above; only the routine name differs.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnc_update(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnc prtslnc,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUTIN)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnc,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnc_update",ref xfpriv_method_args);
			prtslnc = (Prtslnc)xfpriv_method_args[1];
			a_rawdata = (string)xfpriv_method_args[2];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnd defaults, following qr_prtslnc_defaults: the record is OUTIN at slot 1, the
		/// one-character mode is sent only, and the error text returns from slot 3.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnd_defaults(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnd prtslnd,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1)]string a_mode,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnd,a_mode,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnd_defaults",ref xfpriv_method_args);
			// The record slot is 1 and the error slot is 3; slot 2 holds the mode and is skipped.
			prtslnd = (Prtslnd)xfpriv_method_args[1];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnd delete with the same layout as the other deletes: the record and raw data are
		/// sent only, and a_errmsg returns from slot 3.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnd_delete(Xf_authticket xf_authticket,Prtslnd prtslnd,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350)]string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnd,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnd_delete",ref xfpriv_method_args);
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnd fetch. The criteria is at slot 1, so the record, raw data and error text return
		/// from slots 2, 3 and 4.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnd_fetch(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=30)]string a_criteria,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUT)]ref Prtslnd prtslnd,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUT)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,a_criteria,prtslnd,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnd_fetch",ref xfpriv_method_args);
			prtslnd = (Prtslnd)xfpriv_method_args[2];
			a_rawdata = (string)xfpriv_method_args[3];
			a_errmsg = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnd insert. The record and raw data are OUTIN at slots 1 and 2, and the error text
		/// comes back from slot 3.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnd_insert(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnd prtslnd,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUTIN)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnd,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnd_insert",ref xfpriv_method_args);
			prtslnd = (Prtslnd)xfpriv_method_args[1];
			a_rawdata = (string)xfpriv_method_args[2];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Prtslnd update, identical in layout to the insert above apart from the routine name.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_prtslnd_update(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Prtslnd prtslnd,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=350,dir=XFAttr.xfdir.OUTIN)]ref string a_rawdata,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,prtslnd,a_rawdata,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_prtslnd_update",ref xfpriv_method_args);
			prtslnd = (Prtslnd)xfpriv_method_args[1];
			a_rawdata = (string)xfpriv_method_args[2];
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Sends only the ticket and an error buffer to qr_qimptlb, so the returned int and
		/// a_errmsg from slot 1 are all the caller gets back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_qimptlb(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_qimptlb",ref xfpriv_method_args);
			a_errmsg = (string)xfpriv_method_args[1];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Same two-slot shape as qr_qimptlb, calling qr_qimptli instead.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_qimptli(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_qimptli",ref xfpriv_method_args);
			a_errmsg = (string)xfpriv_method_args[1];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Runs a named option with a parameter string and exchanges a buffer declared at 65535
		/// characters. a_buffer is OUTIN, so its incoming text is sent and then replaced from slot
		/// 3, while the ticket, option and params are not read back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_query(Xf_authticket XF_AUTHTICKET,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=30)]string a_option,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000)]string a_params,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=65535,dir=XFAttr.xfdir.OUTIN)]ref string a_buffer,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=255,dir=XFAttr.xfdir.OUT)]ref string a_errtxt)
		{
			object[] xfpriv_method_args = {XF_AUTHTICKET,a_option,a_params,a_buffer,a_errtxt};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_query",ref xfpriv_method_args);
			// a_errtxt is declared at 255 characters, unlike the 1000-character a_errmsg used by
			// most methods here, and comes from the last slot, 4.
			a_buffer = (string)xfpriv_method_args[3];
			a_errtxt = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Passes a query name, a one-character output option, an output file and a report name,
		/// all input only. a_errmsg and a_params are both OUTIN and sit last in the parameter list,
		/// so they are read back from slots 5 and 6.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_report(Xf_authticket XF_AUTHTICKET,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=80)]string a_qry_name,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1)]string a_out_option,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000)]string a_out_file,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000)]string a_rpt_name,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUTIN)]ref string a_errmsg,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUTIN)]ref string a_params)
		{
			object[] xfpriv_method_args = {XF_AUTHTICKET,a_qry_name,a_out_option,a_out_file,a_rpt_name,a_errmsg,a_params};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_report",ref xfpriv_method_args);
			// Here the error text comes before a_params, so it is not the final slot, and swapping
			// these two indexes would cross the values.
			a_errmsg = (string)xfpriv_method_args[5];
			a_params = (string)xfpriv_method_args[6];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Sends a two-character module code and an integer id with the ticket. Apart from the int
		/// result, a_errmsg from slot 3 is the only output.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_sec_check(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=2)]string a_module,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INTEGER,size=4)]int a_id,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			// a_id is boxed into the array as an int, matching its INTEGER size-4 attribute.
			object[] xfpriv_method_args = {xf_authticket,a_module,a_id,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_sec_check",ref xfpriv_method_args);
			a_errmsg = (string)xfpriv_method_args[3];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Unlike the other methods that take a ticket, this one passes the ticket by ref as OUTIN.
		/// The caller's Xf_authticket is replaced with whatever the call leaves in slot 0,
		/// alongside XML of up to 65000 characters from slot 3.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_sec_menu_bld_xml([Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Xf_authticket XF_AUTHTICKET,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=12)]string a_username,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=12)]string a_menu_code,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=65000,dir=XFAttr.xfdir.OUT)]ref string a_xml,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=255,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {XF_AUTHTICKET,a_username,a_menu_code,a_xml,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_sec_menu_bld_xml",ref xfpriv_method_args);
			// Reading slot 0 back is what passes a changed ticket to the caller; without this line
			// the caller would keep the ticket it sent.
			XF_AUTHTICKET = (Xf_authticket)xfpriv_method_args[0];
			a_xml = (string)xfpriv_method_args[3];
			a_errmsg = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Takes no ticket. The connection id is declared DECIMAL of size 6 but typed int here, and
		/// it comes after a_errmsg, so the error text sits at slot 2 rather than last.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_session_log([Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=15)]string a_option,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=80)]string a_buffer,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=255,dir=XFAttr.xfdir.OUT)]ref string a_errmsg,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.DECIMAL,size=6)]int a_connid)
		{
			object[] xfpriv_method_args = {a_option,a_buffer,a_errmsg,a_connid};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_session_log",ref xfpriv_method_args);
			// Slot 3 holds a_connid, which is input only and never read back.
			a_errmsg = (string)xfpriv_method_args[2];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Takes no ticket. A data source, a batch id, a list declared at 255 characters and an
		/// integer mode are sent, and only the result code and a_errmsg from slot 4 come back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_sf_batch_upd_employee([Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=12)]string a_datasrc,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=15)]string a_batchid,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=255)]string a_emplist,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INTEGER,size=4)]int a_mode,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=255,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {a_datasrc,a_batchid,a_emplist,a_mode,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_sf_batch_upd_employee",ref xfpriv_method_args);
			a_errmsg = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Also takes no ticket. Sends a data source, a one-character form and a two-character
		/// department code, then reads XML of up to 50000 characters from slot 3 and error text
		/// from slot 4.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_sf_build_dept_xml([Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=15)]string a_datasource,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1)]string a_form,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=2)]string a_dept,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=50000,dir=XFAttr.xfdir.OUT)]ref string a_xmlstr,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=255,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {a_datasource,a_form,a_dept,a_xmlstr,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_sf_build_dept_xml",ref xfpriv_method_args);
			a_xmlstr = (string)xfpriv_method_args[3];
			a_errmsg = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Sends a single string declared at 100 characters through slot 0, so a_data is both the
		/// input and the output.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_test([Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=100,dir=XFAttr.xfdir.OUTIN)]ref string a_data)
		{
			object[] xfpriv_method_args = {a_data};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_test",ref xfpriv_method_args);
			// Without this readback the caller would see its original string even if the routine
			// changed the slot.
			a_data = (string)xfpriv_method_args[0];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Same single-slot exchange as qr_test, but with an Xf_test record that is replaced from
		/// slot 0 and cast back to Xf_test.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_test_juldate([Bribevik.xfnlnet.XFAttr(dir=XFAttr.xfdir.OUTIN)]ref Xf_test XF_TEST)
		{
			object[] xfpriv_method_args = {XF_TEST};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_test_juldate",ref xfpriv_method_args);
			XF_TEST = (Xf_test)xfpriv_method_args[0];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Sends nine values. a_rows is declared STRING with size 0, while the other text
		/// parameters are ALPHA with a fixed size. a_rows, a_rfa and a_errmsg are OUTIN, and the
		/// rest are input only.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_test_string(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=50)]string a_table_name,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=8)]string a_buffer_name,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.OUTIN)]ref string a_rows,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=2000)]string a_fields,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INTEGER,size=4)]int a_check_active,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INTEGER,size=4)]int a_max_recs,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=6,dir=XFAttr.xfdir.OUTIN)]ref string a_rfa,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=2000,dir=XFAttr.xfdir.OUTIN)]ref string a_errmsg)
		{
			// a_fields sits between a_rows and the two integers, so the OUTIN values land at slots
			// 3, 7 and 8 rather than next to each other.
			object[] xfpriv_method_args = {xf_authticket,a_table_name,a_buffer_name,a_rows,a_fields,a_check_active,a_max_recs,a_rfa,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_test_string",ref xfpriv_method_args);
			a_rows = (string)xfpriv_method_args[3];
			a_rfa = (string)xfpriv_method_args[7];
			a_errmsg = (string)xfpriv_method_args[8];
			return xfpriv_method_result;
		}
		/// <summary>
		/// Sends a key, a field name of up to 20 characters and a value of up to 500 characters to
		/// qr_upd_field. Nothing but the result and a_errmsg from slot 4 comes back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.INT4,size=4)]
		public int qr_upd_field(Xf_authticket xf_authticket,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=200)]string a_key,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=20)]string a_field,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=500)]string a_value,[Bribevik.xfnlnet.XFAttr(type=XFAttr.xftype.ALPHA,size=1000,dir=XFAttr.xfdir.OUT)]ref string a_errmsg)
		{
			object[] xfpriv_method_args = {xf_authticket,a_key,a_field,a_value,a_errmsg};
			int xfpriv_method_result;

			xfpriv_method_result = (int)m_xfnet.callUserMethod("qr_upd_field",ref xfpriv_method_args);
			a_errmsg = (string)xfpriv_method_args[4];
			return xfpriv_method_result;
		}
	}
}
