/*
 * A COM-visible class, exposed only through IBsnWeb because of ClassInterfaceType.None, whose
 * methods all forward to one XFNet object created when the instance is built. Each method boxes
 * its parameters into an Object array in declaration order and calls callUserMethod with the
 * method's own name as a string. Afterwards it copies back only the slots whose parameters are ref
 * (OUTPUT or INPUT_OUTPUT) and returns the call's result cast to int. The XFAttr attributes on
 * each parameter and return value give the type, size and direction that XFNet reads alongside the
 * array.
 */
using System;
using System.Runtime.InteropServices;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	/** BsnWeb implementation.
	* Implements the user-defined methods in its interface.
	*/
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A3F8C961-B7CD-4197-A8F3-0EB58C25126A")]
	public partial class BsnWeb : IBsnWeb
	{
		/// <summary>
		/// The one XFNet instance that every method in this class calls through. It is set only in
		/// the constructor, so all calls on a BsnWeb object share it.
		/// </summary>
		private XFNet m_xfnet;
		/// <summary>
		/// Passing this lets XFNet see the object it serves, which carries the XFAttr metadata on
		/// each method.
		/// </summary>
		public BsnWeb()
		{
			m_xfnet = new XFNet(this);
			// initialize runs inside the constructor, so it has already finished before any user
			// method can be called. If it throws, no BsnWeb object is returned.
			m_xfnet.initialize();
		}

		// User-defined methods

		[XFAttr(type=XFAttr.xftype.INTEGER, size=1)]
		public int qlog_activity_stop(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=7)] string a_cutoff_date, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2, dir=XFAttr.xfdir.OUTPUT)] ref string a_status	)
		{
			// The array has one slot per parameter, and index i matches parameter i. Reordering
			// parameters without changing these indexes would send values to the wrong slots.
			Object[] xfargs = new Object[ 2 ];
			xfargs[ 0 ] = a_cutoff_date;
			// a_status is marked OUTPUT but its current value still fills slot 1, because every
			// parameter gets a slot whatever its direction.
			xfargs[ 1 ] = a_status;
			// The string must match the method name exactly, since it is the only thing naming the
			// call. The result is cast to int, so callUserMethod must return something that casts
			// to int.
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qlog_activity_stop", ref xfargs ) );
			// Only the output slot is read back. a_cutoff_date is input-only, so any change made
			// to slot 0 during the call is dropped.
			a_status = (string)xfargs[ 1 ];
			return xfretval;
		}

		/// <summary>
		/// Apart from qlog_activity_stop, which declares size=1, every method in this class
		/// declares its integer return with size=4.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ad_get_loc_colour(
			Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_loc, 
			[XFAttr(type=XFAttr.xftype.IMPLIED_DECIMAL, size=4, dir=XFAttr.xfdir.OUTPUT)] ref int a_red, 
			[XFAttr(type=XFAttr.xftype.IMPLIED_DECIMAL, size=4, dir=XFAttr.xfdir.OUTPUT)] ref int a_green, 
			[XFAttr(type=XFAttr.xftype.IMPLIED_DECIMAL, size=4, dir=XFAttr.xfdir.OUTPUT)] ref int a_blue, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// Six slots hold the ticket and five parameters. Slots 2 to 4 hold boxed copies of the
			// colour ints, so the caller's variables change only through the unboxing below.
			Object[] xfargs = new Object[ 6 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			xfargs[ 1 ] = a_loc;
			xfargs[ 2 ] = a_red;
			xfargs[ 3 ] = a_green;
			xfargs[ 4 ] = a_blue;
			xfargs[ 5 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ad_get_loc_colour", ref xfargs ) );
			// Each output int is unboxed with (int). If the call leaves a slot holding another
			// type, such as a long, this cast throws InvalidCastException.
			a_red = (int)xfargs[ 2 ];
			a_green = (int)xfargs[ 3 ];
			a_blue = (int)xfargs[ 4 ];
			a_errmsg = (string)xfargs[ 5 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ad_meter_reading_check(
			Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)] string a_asset_code, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)] string a_meter_date, 
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=11)] long a_meter_kms, 
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=11)] long a_meter_hrs, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=300)] string a_meter_comment, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// Both meter values are long and declared DECIMAL size 11. They are boxed as long and,
			// being input-only, are never read back.
			Object[] xfargs = new Object[ 7 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			xfargs[ 1 ] = a_asset_code;
			xfargs[ 2 ] = a_meter_date;
			xfargs[ 3 ] = a_meter_kms;
			xfargs[ 4 ] = a_meter_hrs;
			xfargs[ 5 ] = a_meter_comment;
			xfargs[ 6 ] = a_errmsg;
			// Only a_errmsg, in slot 6, is copied back after this call. Every other argument is
			// input-only.
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ad_meter_reading_check", ref xfargs ) );
			a_errmsg = (string)xfargs[ 6 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ap_add_doc_reg(
			Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_venno, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5)] string a_doctyp, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_docref, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)] string a_desc, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=64000)] string a_notes, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_crefor, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_creby, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80)] string a_alt_doc, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_params, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// Eleven slots hold ten parameters plus the ticket. a_params is INPUT_OUTPUT, so its
			// incoming text is sent in slot 9 and whatever the call leaves there replaces it.
			Object[] xfargs = new Object[ 11 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			xfargs[ 1 ] = a_venno;
			xfargs[ 2 ] = a_doctyp;
			xfargs[ 3 ] = a_docref;
			xfargs[ 4 ] = a_desc;
			xfargs[ 5 ] = a_notes;
			xfargs[ 6 ] = a_crefor;
			xfargs[ 7 ] = a_creby;
			xfargs[ 8 ] = a_alt_doc;
			xfargs[ 9 ] = a_params;
			xfargs[ 10 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ap_add_doc_reg", ref xfargs ) );
			// The two copy-backs write to separate ref parameters, so their order makes no
			// difference. Each index must still match the slot that was filled above.
			a_params = (string)xfargs[ 9 ];
			a_errmsg = (string)xfargs[ 10 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ap_del_doc_reg(
			Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_venno, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_seq, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_params, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// Deleting takes only the vendor and a_seq to pick the entry, plus the shared a_params
			// and a_errmsg pair.
			Object[] xfargs = new Object[ 5 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			xfargs[ 1 ] = a_venno;
			xfargs[ 2 ] = a_seq;
			xfargs[ 3 ] = a_params;
			xfargs[ 4 ] = a_errmsg;
			// The copy-back follows the same pattern as qr_ap_add_doc_reg, only with a_params in
			// slot 3 and a_errmsg in slot 4.
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ap_del_doc_reg", ref xfargs ) );
			a_params = (string)xfargs[ 3 ];
			a_errmsg = (string)xfargs[ 4 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ap_edit_doc_reg(
			Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_venno, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_seq, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)] string a_desc, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=64000)] string a_notes, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_params, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// The edit call carries a_desc and a_notes with the same sizes as the add call, 50 and
			// 64000, but identifies the entry by vendor and a_seq instead of a document type and
			// reference.
			Object[] xfargs = new Object[ 7 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			xfargs[ 1 ] = a_venno;
			xfargs[ 2 ] = a_seq;
			xfargs[ 3 ] = a_desc;
			xfargs[ 4 ] = a_notes;
			xfargs[ 5 ] = a_params;
			xfargs[ 6 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ap_edit_doc_reg", ref xfargs ) );
			a_params = (string)xfargs[ 5 ];
			a_errmsg = (string)xfargs[ 6 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ap_upd_subcon(
			Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_vendor, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)] string a_publ_pol, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)] string a_publ_exp, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)] string a_wrkc_pol, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10)] string a_wrkc_exp, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_params, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// Four policy strings fill slots 2 to 5. The policy fields are 20 long and the expiry
			// fields 10, and all four are input-only.
			Object[] xfargs = new Object[ 8 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			xfargs[ 1 ] = a_vendor;
			xfargs[ 2 ] = a_publ_pol;
			xfargs[ 3 ] = a_publ_exp;
			xfargs[ 4 ] = a_wrkc_pol;
			xfargs[ 5 ] = a_wrkc_exp;
			xfargs[ 6 ] = a_params;
			xfargs[ 7 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ap_upd_subcon", ref xfargs ) );
			a_params = (string)xfargs[ 6 ];
			a_errmsg = (string)xfargs[ 7 ];
			return xfretval;
		}

		/// <summary>
		/// qr_ar_contact is the only method here that takes the auth ticket by ref and marks it
		/// INPUT_OUTPUT, so the caller's ticket can be replaced by the call.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ar_contact(
			[XFAttr(dir=XFAttr.xfdir.INPUT_OUTPUT)] ref Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.IMPLIED_DECIMAL, size=4)] int a_mode, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_key, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_name, 
			[XFAttr(dir=XFAttr.xfdir.INPUT_OUTPUT)] ref Ivctblu IVCTBLU, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_email, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			Object[] xfargs = new Object[ 7 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			// a_mode is the only input-only argument in this method, so it is the only one not
			// copied back.
			xfargs[ 1 ] = a_mode;
			xfargs[ 2 ] = a_key;
			xfargs[ 3 ] = a_name;
			xfargs[ 4 ] = IVCTBLU;
			xfargs[ 5 ] = a_email;
			xfargs[ 6 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ar_contact", ref xfargs ) );
			// Slot 0 is cast back to Xf_authticket and assigned to the caller's ticket. Whatever
			// the call leaves in that slot becomes the caller's ticket from here on.
			XF_AUTHTICKET = (Xf_authticket)xfargs[ 0 ];
			a_key = (string)xfargs[ 2 ];
			a_name = (string)xfargs[ 3 ];
			// IVCTBLU is read back the same way. For a value type this replaces the caller's copy;
			// for a reference type it may be the same object or a different one.
			IVCTBLU = (Ivctblu)xfargs[ 4 ];
			a_email = (string)xfargs[ 5 ];
			a_errmsg = (string)xfargs[ 6 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_ar_customer_creditcheck(
			Xf_authticket XF_AUTHTICKET, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_cusno, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_option, 
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=11)] long a_trxamt, 
			[XFAttr(type=XFAttr.xftype.IMPLIED_DECIMAL, size=4)] int a_chkssdays, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// a_trxamt is boxed as long (DECIMAL size 11) and a_chkssdays as int (IMPLIED_DECIMAL
			// size 4). Neither is read back, since only a_errmsg is OUTPUT.
			Object[] xfargs = new Object[ 6 ];
			xfargs[ 0 ] = XF_AUTHTICKET;
			xfargs[ 1 ] = a_cusno;
			xfargs[ 2 ] = a_option;
			xfargs[ 3 ] = a_trxamt;
			xfargs[ 4 ] = a_chkssdays;
			xfargs[ 5 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_ar_customer_creditcheck", ref xfargs ) );
			a_errmsg = (string)xfargs[ 5 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_audit_time_shift(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_mode, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10, dir=XFAttr.xfdir.INPUT_OUTPUT)] ref string a_hours, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// From here on the ticket parameter is spelled in lower case, but it still goes in
			// slot 0 exactly as in the earlier methods.
			Object[] xfargs = new Object[ 4 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_mode;
			xfargs[ 2 ] = a_hours;
			xfargs[ 3 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_audit_time_shift", ref xfargs ) );
			// a_hours is INPUT_OUTPUT and is replaced by whatever the call leaves in slot 2.
			a_hours = (string)xfargs[ 2 ];
			a_errmsg = (string)xfargs[ 3 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_bldcompstr(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5000, dir=XFAttr.xfdir.OUTPUT)] ref string a_compstr, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1, dir=XFAttr.xfdir.OUTPUT)] ref string a_qsz_nocompw, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1, dir=XFAttr.xfdir.OUTPUT)] ref string a_qsz_nousers, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=10, dir=XFAttr.xfdir.OUTPUT)] ref string a_version, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50, dir=XFAttr.xfdir.OUTPUT)] ref string a_username, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12, dir=XFAttr.xfdir.OUTPUT)] ref string a_licenceno, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=200, dir=XFAttr.xfdir.OUTPUT)] ref string a_anipath	)
		{
			// qr_bldcompstr takes no ticket, and all seven parameters are OUTPUT. Their incoming
			// values are still sent in slots 0 to 6, and each one is overwritten from the same
			// slot afterwards.
			Object[] xfargs = new Object[ 7 ];
			xfargs[ 0 ] = a_compstr;
			xfargs[ 1 ] = a_qsz_nocompw;
			xfargs[ 2 ] = a_qsz_nousers;
			xfargs[ 3 ] = a_version;
			xfargs[ 4 ] = a_username;
			xfargs[ 5 ] = a_licenceno;
			xfargs[ 6 ] = a_anipath;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_bldcompstr", ref xfargs ) );
			// The seven copy-backs map slot i to parameter i. For example, slot 5 goes to
			// a_licenceno and slot 6 to a_anipath.
			a_compstr = (string)xfargs[ 0 ];
			a_qsz_nocompw = (string)xfargs[ 1 ];
			a_qsz_nousers = (string)xfargs[ 2 ];
			a_version = (string)xfargs[ 3 ];
			a_username = (string)xfargs[ 4 ];
			a_licenceno = (string)xfargs[ 5 ];
			a_anipath = (string)xfargs[ 6 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_get_all_keys(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000, dir=XFAttr.xfdir.OUTPUT)] ref string a_keys_buffer, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// a_keys_buffer is declared ALPHA size 60000, the largest output size in this class,
			// and is read back from slot 1.
			Object[] xfargs = new Object[ 3 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_keys_buffer;
			xfargs[ 2 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_get_all_keys", ref xfargs ) );
			a_keys_buffer = (string)xfargs[ 1 ];
			a_errmsg = (string)xfargs[ 2 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_read(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_cfg_type, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)] string a_cfg_user, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000)] string a_cfg_id, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000, dir=XFAttr.xfdir.OUTPUT)] ref string a_cfg_spec, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// The type, user and id strings select the entry to read. Only a_cfg_spec and a_errmsg
			// come back.
			Object[] xfargs = new Object[ 6 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_cfg_type;
			xfargs[ 2 ] = a_cfg_user;
			xfargs[ 3 ] = a_cfg_id;
			xfargs[ 4 ] = a_cfg_spec;
			xfargs[ 5 ] = a_errmsg;
			// As in the other cfg readers, the 60000-size result goes in the slot just before
			// a_errmsg, here slot 4.
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_read", ref xfargs ) );
			a_cfg_spec = (string)xfargs[ 4 ];
			a_errmsg = (string)xfargs[ 5 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_read_comp(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)] string a_id, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000, dir=XFAttr.xfdir.OUTPUT)] ref string a_value, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// This reader takes a 100-size a_id and no type or user, so its value and error slots
			// sit at 2 and 3.
			Object[] xfargs = new Object[ 4 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_id;
			xfargs[ 2 ] = a_value;
			xfargs[ 3 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_read_comp", ref xfargs ) );
			a_value = (string)xfargs[ 2 ];
			a_errmsg = (string)xfargs[ 3 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_read_sys(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12)] string a_username, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12)] string a_userpassword, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)] string a_id, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000, dir=XFAttr.xfdir.OUTPUT)] ref string a_value, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// qr_cfg_read_sys takes a user name and password in slots 0 and 1 where the other cfg
			// methods take a ticket, so every later slot index is shifted by one from
			// qr_cfg_read_comp.
			Object[] xfargs = new Object[ 5 ];
			xfargs[ 0 ] = a_username;
			xfargs[ 1 ] = a_userpassword;
			xfargs[ 2 ] = a_id;
			xfargs[ 3 ] = a_value;
			xfargs[ 4 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_read_sys", ref xfargs ) );
			a_value = (string)xfargs[ 3 ];
			a_errmsg = (string)xfargs[ 4 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_user_read(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)] string a_cfg_user, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000)] string a_cfg_id, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000, dir=XFAttr.xfdir.OUTPUT)] ref string a_cfg_spec, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// Unlike qr_cfg_read, this reader takes no type code. That leaves a_cfg_spec at slot 3
			// rather than 4.
			Object[] xfargs = new Object[ 5 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_cfg_user;
			xfargs[ 2 ] = a_cfg_id;
			xfargs[ 3 ] = a_cfg_spec;
			xfargs[ 4 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_user_read", ref xfargs ) );
			a_cfg_spec = (string)xfargs[ 3 ];
			a_errmsg = (string)xfargs[ 4 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_user_save(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)] string a_cfg_user, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)] string a_cfg_id, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000)] string a_cfg_spec, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// In this save, a_cfg_spec is input-only, 60000 in size, and never read back; only
			// a_errmsg returns.
			Object[] xfargs = new Object[ 5 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_cfg_user;
			xfargs[ 2 ] = a_cfg_id;
			xfargs[ 3 ] = a_cfg_spec;
			xfargs[ 4 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_user_save", ref xfargs ) );
			a_errmsg = (string)xfargs[ 4 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_write(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_type, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)] string a_code, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)] string a_id, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000)] string a_value, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// a_value is input-only. The copy-back below touches only slot 5.
			Object[] xfargs = new Object[ 6 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_type;
			xfargs[ 2 ] = a_code;
			xfargs[ 3 ] = a_id;
			xfargs[ 4 ] = a_value;
			xfargs[ 5 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_write", ref xfargs ) );
			a_errmsg = (string)xfargs[ 5 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_cfg_write_comp(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=100)] string a_id, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=60000)] string a_value, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// The company-level write mirrors qr_cfg_read_comp's layout, with an id and a value,
			// except that the value here is input-only.
			Object[] xfargs = new Object[ 4 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_id;
			xfargs[ 2 ] = a_value;
			xfargs[ 3 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_cfg_write_comp", ref xfargs ) );
			a_errmsg = (string)xfargs[ 3 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_check_menu_access(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)] string a_menu, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// qr_check_menu_access takes no ticket. The menu name is slot 0 and the error text
			// slot 1.
			Object[] xfargs = new Object[ 2 ];
			xfargs[ 0 ] = a_menu;
			xfargs[ 1 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_check_menu_access", ref xfargs ) );
			a_errmsg = (string)xfargs[ 1 ];
			return xfretval;
		}

		[XFAttr(type=XFAttr.xftype.INTEGER, size=4)]
		public int qr_co_add_doc_reg(
			Xf_authticket xf_authticket, 
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6)] int a_contract, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=5)] string a_doctyp, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_docref, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)] string a_desc, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=64000)] string a_notes, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_crefor, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_creby, 
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg	)
		{
			// a_contract is a C# int declared DECIMAL size 6 and is boxed as an int in slot 1.
			// Only a_errmsg, in slot 8, is read back.
			Object[] xfargs = new Object[ 9 ];
			xfargs[ 0 ] = xf_authticket;
			xfargs[ 1 ] = a_contract;
			xfargs[ 2 ] = a_doctyp;
			xfargs[ 3 ] = a_docref;
			xfargs[ 4 ] = a_desc;
			xfargs[ 5 ] = a_notes;
			xfargs[ 6 ] = a_crefor;
			xfargs[ 7 ] = a_creby;
			xfargs[ 8 ] = a_errmsg;
			int xfretval = (int)( this.m_xfnet.callUserMethod( "qr_co_add_doc_reg", ref xfargs ) );
			a_errmsg = (string)xfargs[ 8 ];
			return xfretval;
		}
	}
}
