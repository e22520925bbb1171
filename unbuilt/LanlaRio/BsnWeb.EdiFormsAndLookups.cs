/*
 * Forwards every public method to one shared remote-call object. Each method copies its parameters
 * into an object array in declaration order. It passes that array by reference, together with a
 * method-name string, to m_xfnet.callUserMethod. It then copies chosen array slots back into its
 * ref parameters and returns the call's result unboxed as int. The XFAttr attributes on each
 * return value and parameter record a type, a size and sometimes a direction. No method keeps
 * state of its own, and all of them share m_xfnet.
 */
using System;

namespace LanlaRio
{
	#pragma warning disable 1591

	/// <summary>
	/// Implements IBsnWeb purely by delegation. Adding or changing a method means keeping three
	/// things in step: the name literal, the array order and the copy-back indices.
	/// </summary>
	public class BsnWeb : IBsnWeb
	{
		/// <summary>
		/// The single call target used by every method. If it is null, each method throws
		/// NullReferenceException before any ref parameter has been reassigned.
		/// </summary>
		private Bribevik.xfnlnet.XFNet m_xfnet;

		/// <summary>
		/// The size 4 INT attribute on the return, and the STRING and DECIMAL sizes on the
		/// parameters, describe each value to the call. a_errmsg is the only value read back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_edi_rcvdoc(Xf_authticket XF_AUTHTICKET, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 8)] String a_partner_id, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 3)] int a_max_docs, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000)] String a_params, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_errmsg)
		{
			// Slot order matches the parameter list, so a_errmsg sits at index 4. Its current
			// value is sent as well, because a ref parameter carries the caller's string in.
			object[] _args = new object[] { XF_AUTHTICKET, a_partner_id, a_max_docs, a_params, a_errmsg };
			// The routine is chosen by this literal, not by the C# method name, so renaming the
			// method changes nothing that is called. The array goes by ref so the call can replace
			// it. That is why results are read from _args afterwards. The cast throws
			// InvalidCastException unless the result is a boxed int.
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_edi_rcvdoc", ref _args);
			// If the call leaves null in slot 4, a_errmsg simply becomes null; a string cast of
			// null does not throw.
			a_errmsg = (string)_args[4];
			// The ref values are already assigned at this point, so a caller sees them even if it
			// ignores the returned int.
			return _invokeRv;
		}

		/// <summary>
		/// Same five-slot layout as qr_edi_rcvdoc, differing only in the name literal passed on.
		/// a_errmsg is again the only value copied back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_edi_senddoc(Xf_authticket XF_AUTHTICKET, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 8)] String a_partner_id, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 3)] int a_max_docs, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000)] String a_params, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_errmsg)
		{
			object[] _args = new object[] { XF_AUTHTICKET, a_partner_id, a_max_docs, a_params, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_edi_senddoc", ref _args);
			// Index 4 again, because the arguments are in the same order as in qr_edi_rcvdoc.
			a_errmsg = (string)_args[4];
			return _invokeRv;
		}

		/// <summary>
		/// Takes only the ticket and a_errmsg, so the array has two slots and the message is at
		/// index 1.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_email_capture(Xf_authticket xf_authticket, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { xf_authticket, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_email_capture", ref _args);
			a_errmsg = (string)_args[1];
			return _invokeRv;
		}

		/// <summary>
		/// Sends the ticket with a report name, an export file name and a formula string (sizes
		/// 1000, 1000 and 2000). Only a_errmsg, at index 4, comes back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_export_report(Xf_authticket xf_authticket, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000)] String a_report_name, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000)] String a_export_filename, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 2000)] String a_formula_string, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { xf_authticket, a_report_name, a_export_filename, a_formula_string, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_export_report", ref _args);
			a_errmsg = (string)_args[4];
			return _invokeRv;
		}

		/// <summary>
		/// The widest copy-back in the class: four of the eight values (a_mode, a_keyval, a_buffer,
		/// a_errmsg) are ref, and each is read from its own slot. There is no ticket, so a_datasrc
		/// is slot 0.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_frm_action([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12)] String a_datasrc, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 50)] String a_method, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref int a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 50)] String a_action, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255)] String a_subtxt, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 50, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_keyval, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 64000, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_buffer, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { a_datasrc, a_method, a_mode, a_action, a_subtxt, a_keyval, a_buffer, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_frm_action", ref _args);
			// a_mode is unboxed with an (int) cast, so slot 2 must still hold a boxed int. A null
			// there throws NullReferenceException, and a boxed long or decimal throws
			// InvalidCastException.
			a_mode = (int)_args[2];
			a_keyval = (string)_args[5];
			// a_buffer's attribute allows 64000 characters, the largest size declared in this
			// class.
			a_buffer = (string)_args[6];
			a_errmsg = (string)_args[7];
			return _invokeRv;
		}

		/// <summary>
		/// No ticket is passed. a_xml (size 60000) and a_errmsg are ref, so slots 2 and 3 are
		/// copied back, while the data source and form code are only sent.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_frm_bld_xml_userfrm([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12)] String a_datasource, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 15)] String a_form_code, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 60000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_xml, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { a_datasource, a_form_code, a_xml, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_frm_bld_xml_userfrm", ref _args);
			a_xml = (string)_args[2];
			a_errmsg = (string)_args[3];
			return _invokeRv;
		}

		/// <summary>
		/// Only the list structure and a_reccnt are read back. a_mode, a_key and the one-character
		/// a_chkbomopt are sent only.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_bom_list([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 20)] String a_key, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Xf_bom_list XF_BOM_LIST, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref int a_reccnt, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1)] String a_chkbomopt)
		{
			object[] _args = new object[] { a_mode, a_key, XF_BOM_LIST, a_reccnt, a_chkbomopt };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_bom_list", ref _args);
			// Casting slot 2 back to Xf_bom_list throws InvalidCastException if the call stores
			// another type there.
			XF_BOM_LIST = (Xf_bom_list)_args[2];
			// a_reccnt is unboxed from slot 3 and follows the same int rule as any other unboxed
			// slot.
			a_reccnt = (int)_args[3];
			return _invokeRv;
		}

		/// <summary>
		/// Here the ticket itself is ref and is read back from slot 0, along with CONHDRA and
		/// a_errmsg. a_mode and the six-character a_keyval are sent only.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_contract([Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref Xf_authticket XF_AUTHTICKET, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 6)] String a_keyval, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Conhdra CONHDRA, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { XF_AUTHTICKET, a_mode, a_keyval, CONHDRA, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_contract", ref _args);
			// Overwrites the caller's ticket with whatever slot 0 holds after the call, even if it
			// was not changed.
			XF_AUTHTICKET = (Xf_authticket)_args[0];
			CONHDRA = (Conhdra)_args[3];
			a_errmsg = (string)_args[4];
			return _invokeRv;
		}

		/// <summary>
		/// Same layout as qr_get_contract, with a_reccnt inserted before a_errmsg. That insertion
		/// moves the message from index 4 to index 5.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_contract_list([Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref Xf_authticket XF_AUTHTICKET, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 6)] String a_key, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Conhdra CONHDRA, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref int a_reccnt, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { XF_AUTHTICKET, a_mode, a_key, CONHDRA, a_reccnt, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_contract_list", ref _args);
			XF_AUTHTICKET = (Xf_authticket)_args[0];
			CONHDRA = (Conhdra)_args[3];
			// a_reccnt is now at slot 4, not slot 3 as in the list methods without a ticket.
			a_reccnt = (int)_args[4];
			a_errmsg = (string)_args[5];
			return _invokeRv;
		}

		/// <summary>
		/// Nine arguments. a_rows is declared JSON with size 0, and a_check_active is a bool whose
		/// attribute declares DECIMAL size 1 coerced to BOOLEAN. a_rows, a_rfa and a_errmsg come
		/// back from slots 3, 7 and 8.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_data(Xf_authticket xf_authticket, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 8)] String a_buffer_name, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 2000)] String a_fields, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.JSON, size = 0, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_rows, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, coerce = Bribevik.xfnlnet.XFAttr.xftype.BOOLEAN, size = 1)] Boolean a_check_active, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 2000)] String a_params_string, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_max_recs, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 6, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_rfa, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 2000, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_errmsg)
		{
			// a_check_active is boxed as a Boolean in slot 4 and a_max_recs as an int in slot 6.
			// Neither is read back.
			object[] _args = new object[] { xf_authticket, a_buffer_name, a_fields, a_rows, a_check_active, a_params_string, a_max_recs, a_rfa, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_data", ref _args);
			a_rows = (string)_args[3];
			a_rfa = (string)_args[7];
			a_errmsg = (string)_args[8];
			return _invokeRv;
		}

		/// <summary>
		/// a_value (size 60000) and a_errmsg are copied back from slots 2 and 3. The nine-character
		/// a_id is sent only.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_group_list(Xf_authticket xf_authticket, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 9)] String a_id, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 60000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_value, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { xf_authticket, a_id, a_value, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_group_list", ref _args);
			a_value = (string)_args[2];
			a_errmsg = (string)_args[3];
			return _invokeRv;
		}

		/// <summary>
		/// No ticket and no message parameter. a_key and ITMMASA are ref and return from slots 1
		/// and 2, so the key the caller passed can come back different.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_item([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 15, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_key, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Itmmasa ITMMASA)
		{
			object[] _args = new object[] { a_mode, a_key, ITMMASA };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_item", ref _args);
			a_key = (string)_args[1];
			ITMMASA = (Itmmasa)_args[2];
			return _invokeRv;
		}

		/// <summary>
		/// Matches qr_get_bom_list slot for slot (mode, key, list, count, option). It differs only
		/// in the list type, the 15-character key size and the name literal.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_item_list([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 15)] String a_key, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Xf_item_list XF_ITEM_LIST, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref int a_reccnt, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1)] String a_chkbomopt)
		{
			object[] _args = new object[] { a_mode, a_key, XF_ITEM_LIST, a_reccnt, a_chkbomopt };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_item_list", ref _args);
			XF_ITEM_LIST = (Xf_item_list)_args[2];
			a_reccnt = (int)_args[3];
			return _invokeRv;
		}

		/// <summary>
		/// a_value comes back from slot 2. a_default, sent after it, is not read back. There is no
		/// message parameter, so the int result is the only other outcome.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_logical(Xf_authticket xf_authticket, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 30)] String a_logical, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_value, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255)] String a_default)
		{
			object[] _args = new object[] { xf_authticket, a_logical, a_value, a_default };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_logical", ref _args);
			a_value = (string)_args[2];
			return _invokeRv;
		}

		/// <summary>
		/// Every parameter is ref, and each of the five slots is copied back to the parameter at
		/// the same position. No ticket or message is involved.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_login_settings([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_qsz_nocompw, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_qsz_nousers, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 10, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_version, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 50, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_username, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_licenceno)
		{
			object[] _args = new object[] { a_qsz_nocompw, a_qsz_nousers, a_version, a_username, a_licenceno };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_login_settings", ref _args);
			// The copy-back runs in slot order 0 to 4; reordering the parameters would require
			// changing both the array and these indices.
			a_qsz_nocompw = (string)_args[0];
			a_qsz_nousers = (string)_args[1];
			a_version = (string)_args[2];
			a_username = (string)_args[3];
			a_licenceno = (string)_args[4];
			return _invokeRv;
		}

		/// <summary>
		/// Same all-ref pattern as qr_get_login_settings: five strings are sent in order and each
		/// is replaced from slots 0 to 4.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_login_user([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_username, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 30, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_fullname, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 3, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_init, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 10, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_odbcuser, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 10, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_odbcpass)
		{
			object[] _args = new object[] { a_username, a_fullname, a_init, a_odbcuser, a_odbcpass };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_login_user", ref _args);
			a_username = (string)_args[0];
			a_fullname = (string)_args[1];
			a_init = (string)_args[2];
			a_odbcuser = (string)_args[3];
			a_odbcpass = (string)_args[4];
			return _invokeRv;
		}

		/// <summary>
		/// Section key, property key and a default go out. a_prop_val at slot 2 and a_errmsg at
		/// slot 4 come back, skipping a_prop_def at slot 3.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_reg_value([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12)] String a_sect_key, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12)] String a_prop_key, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_prop_val, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255)] String a_prop_def, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 255, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { a_sect_key, a_prop_key, a_prop_val, a_prop_def, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_reg_value", ref _args);
			a_prop_val = (string)_args[2];
			a_errmsg = (string)_args[4];
			return _invokeRv;
		}

		/// <summary>
		/// a_date and a_time carry sizes 7 and 6. Together with a_errmsg they are read from slots 1
		/// to 3, while the ticket in slot 0 is not read back.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_server_time(Xf_authticket xf_authticket, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 7, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_date, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 6, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_time, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { xf_authticket, a_date, a_time, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_server_time", ref _args);
			a_date = (string)_args[1];
			a_time = (string)_args[2];
			a_errmsg = (string)_args[3];
			return _invokeRv;
		}

		/// <summary>
		/// a_compstr comes first, so it sits at slot 0 and is the only value copied back. The user
		/// name and password are sent only.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_usercomplist([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 5000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_compstr, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12)] String a_username, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 12)] String a_userpassword)
		{
			object[] _args = new object[] { a_compstr, a_username, a_userpassword };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_usercomplist", ref _args);
			a_compstr = (string)_args[0];
			return _invokeRv;
		}

		/// <summary>
		/// a_mode here is a one-character string, not an int. a_ret_cnt and XF_VENCAT are read back
		/// from slots 1 and 2.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_vend_cats([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1)] String a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref int a_ret_cnt, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Xf_vencat XF_VENCAT)
		{
			object[] _args = new object[] { a_mode, a_ret_cnt, XF_VENCAT };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_vend_cats", ref _args);
			a_ret_cnt = (int)_args[1];
			XF_VENCAT = (Xf_vencat)_args[2];
			return _invokeRv;
		}

		/// <summary>
		/// a_key, XF_VEND_LIST and a_reccnt are all copied back, from slots 1, 2 and 3. Only a_mode
		/// is sent without being returned.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_get_vend_list([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_mode, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 8, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref string a_key, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Xf_vend_list XF_VEND_LIST, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4, dir = Bribevik.xfnlnet.XFAttr.xfdir.OUT)] ref int a_reccnt)
		{
			object[] _args = new object[] { a_mode, a_key, XF_VEND_LIST, a_reccnt };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_get_vend_list", ref _args);
			a_key = (string)_args[1];
			XF_VEND_LIST = (Xf_vend_list)_args[2];
			a_reccnt = (int)_args[3];
			return _invokeRv;
		}

		/// <summary>
		/// A two-slot call: a_prog_name goes out, and a_list (size 200) comes back from slot 1.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_getkeyslist([Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 20)] String a_prog_name, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 200, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_list)
		{
			object[] _args = new object[] { a_prog_name, a_list };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_getkeyslist", ref _args);
			a_list = (string)_args[1];
			return _invokeRv;
		}

		/// <summary>
		/// a_item, a_desc, a_page_num and a_page_size go out after the ticket. a_totalcnt,
		/// a_returncnt, the list and a_errmsg come back from slots 5 to 8.
		/// </summary>
		[Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.INT, size = 4)]
		public int qr_im_doh_getitemlist(Xf_authticket xf_authticket, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 15)] String a_item, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 80)] String a_desc, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_page_num, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.DECIMAL, size = 4)] int a_page_size, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.IMPLIEDDEC, size = 6, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref int a_totalcnt, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.IMPLIEDDEC, size = 6, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref int a_returncnt, [Bribevik.xfnlnet.XFAttr(dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref Xf_doh_itemlist xf_doh_itemlist, [Bribevik.xfnlnet.XFAttr(type = Bribevik.xfnlnet.XFAttr.xftype.STRING, size = 1000, dir = Bribevik.xfnlnet.XFAttr.xfdir.IN)] ref string a_errmsg)
		{
			object[] _args = new object[] { xf_authticket, a_item, a_desc, a_page_num, a_page_size, a_totalcnt, a_returncnt, xf_doh_itemlist, a_errmsg };
			int _invokeRv = (int)m_xfnet.callUserMethod("qr_im_doh_getitemlist", ref _args);
			// a_totalcnt and a_returncnt are declared IMPLIEDDEC size 6 but held as int. The casts
			// throw unless slots 5 and 6 hold boxed ints.
			a_totalcnt = (int)_args[5];
			a_returncnt = (int)_args[6];
			xf_doh_itemlist = (Xf_doh_itemlist)_args[7];
			a_errmsg = (string)_args[8];
			return _invokeRv;
		}
	}
}
