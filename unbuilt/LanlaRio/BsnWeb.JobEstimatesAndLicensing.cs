/*
 * Forwards each public method to a remote routine of the same name through the shared m_xfnet
 * connection. Each method boxes its arguments into an object array in parameter order and passes
 * that array, with the routine's name, to callUserMethod. Afterwards it unboxes the elements at
 * the positions of parameters marked IO or OUTPUT back into the caller's ref parameters. The
 * XFAttr attributes record each value's wire type, width and direction, and the integer result of
 * the remote call is returned unchanged. Most methods send the authentication ticket in slot 0.
 * qr_jc_sest_get_template and qr_log_activity_purge send none, and qr_jc_slsest_copy_tmpl_to_job
 * is the only method that reads the ticket back.
 */
using Bribevik.xfnlnet;

namespace LanlaRio
{
/// <summary>
/// Each method is a fixed-layout proxy: the array length equals the parameter count and slot
/// indexes follow declaration order. Adding, removing or reordering a parameter therefore means
/// changing the array size, every later index and the copy-back lines together.
/// </summary>
public class BsnWeb : IBsnWeb
{
	/// <summary>
	/// Connection shared by every method. Each call passes it a routine name and the args array by
	/// ref, so it can write results into the array's elements.
	/// </summary>
	private XFNet m_xfnet;

	/// <summary>
	/// The return attribute describes the remote result as a 4-byte value. The method casts the
	/// object returned by callUserMethod to int, and that cast throws if the boxed result is not an
	/// int.
	/// </summary>
	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_qa_assign_user(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3, dir=XFAttr.xfdir.IO)] ref string a_ass_user,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=7, dir=XFAttr.xfdir.IO)] ref int a_ass_date,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.IO)] ref int a_ass_time,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_option,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Seven slots, one per parameter. The OUTPUT a_errmsg still gets a slot holding its
		// current value, so that later positions stay aligned with the remote signature.
		object [] args = new object[7];
		args[0] = XF_AUTHTICKET;
		args[1] = a_jobnum;
		args[2] = a_ass_user;
		args[3] = a_ass_date;
		args[4] = a_ass_time;
		args[5] = a_option;
		args[6] = a_errmsg;
		// The routine name passed here matches the method name, as it does throughout this file.
		// Results are read from args after the call, not from the locals, because the call can
		// only change the array's elements.
		int retval = (int)m_xfnet.callUserMethod("qr_jc_qa_assign_user", ref args);

		// Only IO and OUTPUT parameters are copied back; a_jobnum and a_option stay as passed.
		// Each (int) cast unboxes and throws if its element is null or not a boxed int, while the
		// (string) cast lets null through.
		a_ass_user = (string)args[2];
		a_ass_date = (int)args[3];
		a_ass_time = (int)args[4];
		a_errmsg = (string)args[6];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_qa_close_jobhead(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3, dir=XFAttr.xfdir.IO)] ref string a_cls_user,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=7, dir=XFAttr.xfdir.IO)] ref int a_cls_date,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.IO)] ref int a_cls_time,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_option,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Same seven-slot layout as qr_jc_qa_assign_user, with the close user, date and time in
		// slots 2 to 4 and the message in slot 6.
		object [] args = new object[7];
		args[0] = XF_AUTHTICKET;
		args[1] = a_jobnum;
		args[2] = a_cls_user;
		args[3] = a_cls_date;
		args[4] = a_cls_time;
		args[5] = a_option;
		args[6] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_qa_close_jobhead", ref args);

		a_cls_user = (string)args[2];
		a_cls_date = (int)args[3];
		a_cls_time = (int)args[4];
		a_errmsg = (string)args[6];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_qa_close_ordlin(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3)] string a_seqnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=3, dir=XFAttr.xfdir.IO)] ref string a_cls_user,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=7, dir=XFAttr.xfdir.IO)] ref int a_cls_date,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6, dir=XFAttr.xfdir.IO)] ref int a_cls_time,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_option,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Eight slots, because a_seqnum sits in slot 2 and moves every later value one place up
		// compared with qr_jc_qa_close_jobhead.
		object [] args = new object[8];
		args[0] = XF_AUTHTICKET;
		args[1] = a_jobnum;
		args[2] = a_seqnum;
		args[3] = a_cls_user;
		args[4] = a_cls_date;
		args[5] = a_cls_time;
		args[6] = a_option;
		args[7] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_qa_close_ordlin", ref args);

		// The indexes are shifted by one: the close user comes from slot 3 and the message from
		// slot 7, not from slots 2 and 6.
		a_cls_user = (string)args[3];
		a_cls_date = (int)args[4];
		a_cls_time = (int)args[5];
		a_errmsg = (string)args[7];

		return retval;
	}

	/// <summary>
	/// No authentication ticket is passed. Slot 0 holds a_datasrc, so every index here is one less
	/// than in the ticketed methods.
	/// </summary>
	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_sest_get_template(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=12)] string a_datasrc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_tmpl_code,
			[XFAttr(dir=XFAttr.xfdir.OUTPUT)] ref Xf_large_buffer XF_LARGE_BUFFER,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4, dir=XFAttr.xfdir.IO)] ref int a_xml_bufcnt,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		object [] args = new object[5];
		args[0] = a_datasrc;
		args[1] = a_tmpl_code;
		// The large buffer is OUTPUT, yet its current value is still placed in slot 2, and the
		// value found there after the call replaces it.
		args[2] = XF_LARGE_BUFFER;
		args[3] = a_xml_bufcnt;
		args[4] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_sest_get_template", ref args);

		// The buffer and the IO count a_xml_bufcnt are both copied back. The cast throws if slot 2
		// holds an object of another type, and then the count and message keep their pre-call
		// values.
		XF_LARGE_BUFFER = (Xf_large_buffer)args[2];
		a_xml_bufcnt = (int)args[3];
		a_errmsg = (string)args[4];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_slsest_copy_job_heading(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_src_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_src_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_src_heading,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_dst_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_dst_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_dst_heading,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)] int a_fl_upd_mgn,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.IO)] ref string a_errmsg)
	{
		// The source and destination are each given as a job number, section and heading in slots
		// 1 to 6. a_fl_upd_mgn travels as a 4-byte integer in slot 7.
		object [] args = new object[9];
		args[0] = XF_AUTHTICKET;
		args[1] = a_src_jobnum;
		args[2] = a_src_section;
		args[3] = a_src_heading;
		args[4] = a_dst_jobnum;
		args[5] = a_dst_section;
		args[6] = a_dst_heading;
		args[7] = a_fl_upd_mgn;
		args[8] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_slsest_copy_job_heading", ref args);

		// a_errmsg is IO here, so any text the caller passes in reaches the remote routine before
		// being replaced from slot 8.
		a_errmsg = (string)args[8];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_slsest_copy_job_paragraph(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=18)] string a_src_key,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=18)] string a_dst_key,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)] int a_fl_upd_mgn,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_cpy_opt,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.IO)] ref string a_errmsg,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.IO)] ref string a_params)
	{
		// The source and destination are single 18-character keys. a_errmsg and a_params are both
		// IO, in slots 5 and 6, and both are read back after the call.
		object [] args = new object[7];
		args[0] = XF_AUTHTICKET;
		args[1] = a_src_key;
		args[2] = a_dst_key;
		args[3] = a_fl_upd_mgn;
		args[4] = a_cpy_opt;
		args[5] = a_errmsg;
		args[6] = a_params;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_slsest_copy_job_paragraph", ref args);

		a_errmsg = (string)args[5];
		a_params = (string)args[6];

		return retval;
	}

	/// <summary>
	/// Unlike the other ticketed methods, the ticket is a ref IO parameter, so the value the remote
	/// call leaves in slot 0 replaces the caller's ticket.
	/// </summary>
	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_slsest_copy_tmpl_to_job(
			[XFAttr(dir=XFAttr.xfdir.IO)] ref Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_src_template,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_src_heading,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_dst_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_dst_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_dst_heading,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=255, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		object [] args = new object[7];
		args[0] = XF_AUTHTICKET;
		args[1] = a_src_template;
		args[2] = a_src_heading;
		args[3] = a_dst_jobnum;
		args[4] = a_dst_section;
		args[5] = a_dst_heading;
		args[6] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_slsest_copy_tmpl_to_job", ref args);

		// The ticket is read back before the message, so a failed ticket cast throws before
		// a_errmsg is updated.
		XF_AUTHTICKET = (Xf_authticket)args[0];
		a_errmsg = (string)args[6];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_slsest_jobsect_inuse(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_sect,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4, dir=XFAttr.xfdir.IO)] ref int a_mode,
			[XFAttr(type=XFAttr.xftype.DECIMAL, size=6)] int a_connid,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.IO)] ref string a_errmsg)
	{
		// a_mode is IO and comes back from slot 3. a_connid is declared as a size-6 DECIMAL but is
		// held as an int on this side, and it is input only.
		object [] args = new object[6];
		args[0] = XF_AUTHTICKET;
		args[1] = a_jobnum;
		args[2] = a_sect;
		args[3] = a_mode;
		args[4] = a_connid;
		args[5] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_slsest_jobsect_inuse", ref args);

		a_mode = (int)args[3];
		a_errmsg = (string)args[5];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_slsest_updheading(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)] int a_mode,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_heading,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30)] string a_desc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_stsopt,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Here a_mode is input only and sits in slot 1, ahead of the job number. Only the message
		// in slot 7 is read back.
		object [] args = new object[8];
		args[0] = XF_AUTHTICKET;
		args[1] = a_mode;
		args[2] = a_jobnum;
		args[3] = a_section;
		args[4] = a_heading;
		args[5] = a_desc;
		args[6] = a_stsopt;
		args[7] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_slsest_updheading", ref args);

		a_errmsg = (string)args[7];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_slsest_upditem(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30, dir=XFAttr.xfdir.IO)] ref string a_keyval,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_rectype,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_heading,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_paragraph,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)] string a_itemno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000)] string a_desc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_chkd,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)] string a_qty,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_prcflg,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4, dir=XFAttr.xfdir.IO)] ref int a_mode,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Fourteen slots. The key value and mode are IO, so the remote routine can return a new
		// key in slot 1 and a changed mode in slot 12. The quantity is passed as 20-character
		// text, not as a number.
		object [] args = new object[14];
		args[0] = XF_AUTHTICKET;
		args[1] = a_keyval;
		args[2] = a_rectype;
		args[3] = a_jobnum;
		args[4] = a_section;
		args[5] = a_heading;
		args[6] = a_paragraph;
		args[7] = a_itemno;
		args[8] = a_desc;
		args[9] = a_chkd;
		args[10] = a_qty;
		args[11] = a_prcflg;
		args[12] = a_mode;
		args[13] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_slsest_upditem", ref args);

		// Values are copied back in slot order 1, 12, 13. If an earlier cast throws, the later ref
		// parameters keep their pre-call values.
		a_keyval = (string)args[1];
		a_mode = (int)args[12];
		a_errmsg = (string)args[13];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_slsest_upditem_ovr(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=30, dir=XFAttr.xfdir.IO)] ref string a_keyval,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_rectype,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_section,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_heading,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=4)] string a_paragraph,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=15)] string a_itemno,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000)] string a_desc,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1)] string a_chkd,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)] string a_qty,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_prcflg,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4, dir=XFAttr.xfdir.IO)] ref int a_mode,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=80, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=20)] string a_uprice,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=64000)] string a_spec)
	{
		// The first fourteen slots match qr_jc_slsest_upditem, so the copy-back indexes are the
		// same. a_uprice and a_spec are appended after a_errmsg in slots 14 and 15, and both are
		// input only.
		object [] args = new object[16];
		args[0] = XF_AUTHTICKET;
		args[1] = a_keyval;
		args[2] = a_rectype;
		args[3] = a_jobnum;
		args[4] = a_section;
		args[5] = a_heading;
		args[6] = a_paragraph;
		args[7] = a_itemno;
		args[8] = a_desc;
		args[9] = a_chkd;
		args[10] = a_qty;
		args[11] = a_prcflg;
		args[12] = a_mode;
		args[13] = a_errmsg;
		args[14] = a_uprice;
		args[15] = a_spec;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_slsest_upditem_ovr", ref args);

		a_keyval = (string)args[1];
		a_mode = (int)args[12];
		a_errmsg = (string)args[13];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_upd_jobinfo(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=27)] string a_key,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000)] string a_answer,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// The ticket arrives under a lowercase parameter name but still goes in slot 0. The key
		// and answer are input only, and only the message in slot 3 returns.
		object [] args = new object[4];
		args[0] = xf_authticket;
		args[1] = a_key;
		args[2] = a_answer;
		args[3] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_upd_jobinfo", ref args);

		a_errmsg = (string)args[3];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_jc_update_status(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=8)] string a_jobnum,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2)] string a_jobsts,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=50)] string a_comments,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Sends the job number, the two-character status and the comment text. Only the message in
		// slot 4 is read back.
		object [] args = new object[5];
		args[0] = XF_AUTHTICKET;
		args[1] = a_jobnum;
		args[2] = a_jobsts;
		args[3] = a_comments;
		args[4] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_jc_update_status", ref args);

		a_errmsg = (string)args[4];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_license_active(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_producer,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_product,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4, dir=XFAttr.xfdir.OUTPUT)] ref int a_maxusers,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// a_maxusers is OUTPUT: its incoming value is still sent in slot 3 and is overwritten from
		// that slot after the call.
		object [] args = new object[5];
		args[0] = XF_AUTHTICKET;
		args[1] = a_producer;
		args[2] = a_product;
		args[3] = a_maxusers;
		args[4] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_license_active", ref args);

		a_maxusers = (int)args[3];
		a_errmsg = (string)args[4];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_license_login(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_producer,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_product,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)] int a_seat,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40)] string a_device,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4, dir=XFAttr.xfdir.OUTPUT)] ref int a_token,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Sends the seat number and a 40-character device text. The integer token returned in slot
		// 5 has the same type and position that qr_license_logout takes as input.
		object [] args = new object[7];
		args[0] = XF_AUTHTICKET;
		args[1] = a_producer;
		args[2] = a_product;
		args[3] = a_seat;
		args[4] = a_device;
		args[5] = a_token;
		args[6] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_license_login", ref args);

		a_token = (int)args[5];
		a_errmsg = (string)args[6];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_license_logout(
			Xf_authticket XF_AUTHTICKET,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_producer,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=6)] string a_product,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)] int a_seat,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=40)] string a_device,
			[XFAttr(type=XFAttr.xftype.INTEGER, size=4)] int a_token,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// Same seven-slot layout as qr_license_login, but a_token is input only here, so only the
		// message in slot 6 is read back.
		object [] args = new object[7];
		args[0] = XF_AUTHTICKET;
		args[1] = a_producer;
		args[2] = a_product;
		args[3] = a_seat;
		args[4] = a_device;
		args[5] = a_token;
		args[6] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_license_logout", ref args);

		a_errmsg = (string)args[6];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=4)]
	public int qr_load_menu(
			Xf_authticket xf_authticket,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=1000, dir=XFAttr.xfdir.OUTPUT)] ref string a_errmsg)
	{
		// The smallest ticketed call, with only the ticket and the message slot.
		object [] args = new object[2];
		args[0] = xf_authticket;
		args[1] = a_errmsg;
		int retval = (int)m_xfnet.callUserMethod("qr_load_menu", ref args);

		a_errmsg = (string)args[1];

		return retval;
	}

	[XFAttr(type=XFAttr.xftype.VALUE, size=1)]
	public int qr_log_activity_purge(
			[XFAttr(type=XFAttr.xftype.ALPHA, size=7)] string a_cutoff_date,
			[XFAttr(type=XFAttr.xftype.ALPHA, size=2, dir=XFAttr.xfdir.OUTPUT)] ref string a_status)
	{
		// No ticket is sent, and the cutoff date travels as 7-character text. The return attribute
		// declares a 1-byte value, yet the result is still cast to int, so the boxed result must
		// be an int for the cast to succeed.
		object [] args = new object[2];
		args[0] = a_cutoff_date;
		args[1] = a_status;
		int retval = (int)m_xfnet.callUserMethod("qr_log_activity_purge", ref args);

		// a_status, read from slot 1, is the only value copied back.
		a_status = (string)args[1];

		return retval;
	}
}
} // namespace LanlaRio
