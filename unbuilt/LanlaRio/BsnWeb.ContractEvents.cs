/*
 * Exposes typed wrapper methods on the partial BsnWeb class, each of which forwards one call
 * through the m_xfnet member's callUserMethod. Every wrapper puts its ticket and parameters into
 * an object array in declaration order. It passes that array by ref with a routine name equal to
 * its own method name, then copies chosen array slots back into its ref parameters and returns the
 * int result unchanged. The XFAttr attributes record each parameter's type, size and direction,
 * and mark the return value as a four-byte integer. Wrappers that take the Xf_authticket by ref
 * copy slot 0 back; those that take it by value leave the caller's ticket as it was.
 */
namespace LanlaRio 
{
	using Bribevik.xfnlnet;


	public partial class BsnWeb 
	{

		/// <summary>
		/// Takes the ticket by value, so a ticket the call writes into args[0] never reaches the
		/// caller. Only the sequence, error message and params slots are read back.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_add_doc_reg_seq( Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 3, dir = XFAttr.xfdir.OUT)]
		    ref	int a_docseq
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 5)]
				string a_doctyp
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 8)]
				string a_docref
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 50)]
				string a_desc
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 64000)]
				string a_notes
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_crefor
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_creby
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_params
			)
		{
			// Each value sits at the index of its position in the parameter list, with the ticket
			// at 0, and the read-back lines below hard-code those indices. Inserting or reordering
			// a parameter means renumbering every later read. OUT parameters such as a_docseq and
			// a_errmsg still go into the array with whatever value the caller passed.
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_docseq
					, a_doctyp
					, a_docref
					, a_desc
					, a_notes
					, a_crefor
					, a_creby
					, a_errmsg
					, a_params
				};

			// args is passed by ref, so the call may replace the array itself or its elements, and
			// the reads below see whatever args refers to afterwards. The (int) cast unboxes the
			// returned object, so a result that is not a boxed int throws InvalidCastException.
			int ret = (int)m_xfnet.callUserMethod("qr_co_add_doc_reg_seq", ref args);
			// These are unboxing casts. Each slot must hold exactly the boxed type named, so a
			// boxed long in slot 2 would throw InvalidCastException rather than convert.
			a_docseq = (int)args[2];
			a_errmsg = (string)args[9];
			a_params = (string)args[10];
			return ret;
		}
		/// <summary>
		/// The ticket is INOUT and taken by ref. a_amount and a_cost are ALPHA strings rather than
		/// numbers, so this wrapper does no numeric conversion on them.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_add_var( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 3, dir = XFAttr.xfdir.INOUT)]
		    ref	int a_sequence
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 30)]
				string a_descr
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 6)]
				string a_reference
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 20)]
				string a_amount
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_inc_gst
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 20)]
				string a_cost
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 2)]
				string a_var_type
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_employee
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_reg_events
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 50000)]
				string a_notes
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_params
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 2, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_status
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_errmsg
			)
		{
			// There are fifteen slots: the ticket at 0, then a_contract through a_errmsg at 1 to
			// 14. a_notes at 11 is input only and is not read back.
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_sequence
					, a_descr
					, a_reference
					, a_amount
					, a_inc_gst
					, a_cost
					, a_var_type
					, a_employee
					, a_reg_events
					, a_notes
					, a_params
					, a_status
					, a_errmsg
				};

			// The returned sequence, params, status and error message come from slots 2, 12, 13
			// and 14, which are exactly the INOUT slots.
			int ret = (int)m_xfnet.callUserMethod("qr_co_add_var", ref args);
			// Copying slot 0 back lets a ticket changed by the call reach the caller through the
			// ref parameter.
			xf_authticket = (Xf_authticket)args[0];
			a_sequence = (int)args[2];
			a_params = (string)args[12];
			a_status = (string)args[13];
			a_errmsg = (string)args[14];
			return ret;
		}
		/// <summary>
		/// a_skip_warn is declared after the three OUT strings, so it lands in slot 6 even though
		/// it is input only.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_chk_event_reg( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 5)]
				int a_event
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 2, dir = XFAttr.xfdir.OUT)]
		    ref	string a_status
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10, dir = XFAttr.xfdir.OUT)]
		    ref	string a_fstatus
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_skip_warn
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_event
					, a_status
					, a_fstatus
					, a_errmsg
					, a_skip_warn
				};

			// Slots 3 to 5 are read back; slot 6, a_skip_warn, is not.
			int ret = (int)m_xfnet.callUserMethod("qr_co_chk_event_reg", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_status = (string)args[3];
			a_fstatus = (string)args[4];
			a_errmsg = (string)args[5];
			return ret;
		}
		/// <summary>
		/// This wrapper does not inspect a_mode; it passes the signed value straight through in
		/// slot 1. The Conlin1 record travels as a whole object in slot 3, both in and out.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_contact( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.SIGNED_DECIMAL, size = 4)]
				int a_mode
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 6, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_key
				, [XFAttr(dir = XFAttr.xfdir.INOUT)]
		    ref	Conlin1 conlin1
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 255, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_email
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 255, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_mode
					, a_key
					, conlin1
					, a_email
					, a_errmsg
				};

			// The key, record, email and error message come back from slots 2 to 5. The cast on
			// slot 3 needs the call to leave a Conlin1 there.
			int ret = (int)m_xfnet.callUserMethod("qr_co_contact", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_key = (string)args[2];
			conlin1 = (Conlin1)args[3];
			a_email = (string)args[4];
			a_errmsg = (string)args[5];
			return ret;
		}
		/// <summary>
		/// Same pattern as qr_co_contact but with a Conhdra record. The input-only a_prt_templ and
		/// a_event_list are interleaved with the outputs, which is why the read-back indices skip
		/// over them.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_contract( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.SIGNED_DECIMAL, size = 4)]
				int a_mode
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 6, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_key
				, [XFAttr(dir = XFAttr.xfdir.INOUT)]
		    ref	Conhdra conhdra
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 255, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_prt_templ
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 100, dir = XFAttr.xfdir.OUT)]
		    ref	string a_pdf_file
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 100)]
				string a_event_list
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_mode
					, a_key
					, conhdra
					, a_errmsg
					, a_prt_templ
					, a_pdf_file
					, a_event_list
				};

			// The ticket, key, record and error message come from slots 0 and 2 to 4.
			int ret = (int)m_xfnet.callUserMethod("qr_co_contract", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_key = (string)args[2];
			conhdra = (Conhdra)args[3];
			a_errmsg = (string)args[4];
			// a_pdf_file is read from slot 6, skipping a_prt_templ at 5. a_event_list at 7 is
			// input only.
			a_pdf_file = (string)args[6];
			return ret;
		}
		/// <summary>
		/// Here a_key is plain input, unlike the INOUT key of qr_co_contract. a_contract and
		/// a_customer come back as ALPHA strings rather than the int contract numbers used by the
		/// other wrappers.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_contract_extcopy( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 6)]
				string a_key
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 9)]
				string a_comp
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 6, dir = XFAttr.xfdir.OUT)]
		    ref	string a_contract
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 6, dir = XFAttr.xfdir.OUT)]
		    ref	string a_customer
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 255, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_key
					, a_comp
					, a_contract
					, a_customer
					, a_errmsg
				};

			// The contract, customer and error message are read from slots 3 to 5, after the two
			// inputs at 1 and 2.
			int ret = (int)m_xfnet.callUserMethod("qr_co_contract_extcopy", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_contract = (string)args[3];
			a_customer = (string)args[4];
			a_errmsg = (string)args[5];
			return ret;
		}
		/// <summary>
		/// This has the smallest layout in the class: the ticket, the contract at slot 1 and the
		/// OUT error message at slot 2.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_create_events( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_errmsg
				};

			// The ticket and slot 2 are copied back; the contract number is input only.
			int ret = (int)m_xfnet.callUserMethod("qr_co_create_events", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_errmsg = (string)args[2];
			return ret;
		}
		/// <summary>
		/// The ticket is by value, as in qr_co_add_doc_reg_seq, and a_docseq is input only here, so
		/// the caller gets back only the error message and params.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_del_doc_reg( Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 3)]
				int a_docseq
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_params
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_docseq
					, a_errmsg
					, a_params
				};

			// The error message comes from slot 3 and the INOUT params from slot 4.
			int ret = (int)m_xfnet.callUserMethod("qr_co_del_doc_reg", ref args);
			a_errmsg = (string)args[3];
			a_params = (string)args[4];
			return ret;
		}
		/// <summary>
		/// Same parameters as qr_co_add_doc_reg_seq, plus a_alt_docs after a_desc. Here a_docseq is
		/// INOUT rather than OUT, so the caller's value is meant as input too.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_doc_reg( Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 3, dir = XFAttr.xfdir.INOUT)]
		    ref	int a_docseq
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 5)]
				string a_doctyp
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 8)]
				string a_docref
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 50)]
				string a_desc
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 80)]
				string a_alt_docs
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 64000)]
				string a_notes
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_crefor
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_creby
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_params
			)
		{
			// Because a_alt_docs takes slot 6, a_notes, a_crefor, a_creby, a_errmsg and a_params
			// each sit one index higher than in qr_co_add_doc_reg_seq. That is why the reads below
			// use 10 and 11 instead of 9 and 10.
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_docseq
					, a_doctyp
					, a_docref
					, a_desc
					, a_alt_docs
					, a_notes
					, a_crefor
					, a_creby
					, a_errmsg
					, a_params
				};

			// The sequence is read from slot 2 and the two strings from 10 and 11.
			int ret = (int)m_xfnet.callUserMethod("qr_co_doc_reg", ref args);
			a_docseq = (int)args[2];
			a_errmsg = (string)args[10];
			a_params = (string)args[11];
			return ret;
		}
		/// <summary>
		/// Same array layout as qr_co_add_doc_reg_seq, but a_docseq is an input-only int, so a
		/// sequence value the call writes to slot 2 is not returned.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_edit_doc_reg( Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 3)]
				int a_docseq
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 5)]
				string a_doctyp
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 8)]
				string a_docref
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 50)]
				string a_desc
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 64000)]
				string a_notes
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_crefor
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_creby
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_params
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_docseq
					, a_doctyp
					, a_docref
					, a_desc
					, a_notes
					, a_crefor
					, a_creby
					, a_errmsg
					, a_params
				};

			// Only slots 9 and 10 are read back.
			int ret = (int)m_xfnet.callUserMethod("qr_co_edit_doc_reg", ref args);
			a_errmsg = (string)args[9];
			a_params = (string)args[10];
			return ret;
		}
		/// <summary>
		/// a_errmsg is INOUT here rather than OUT, so the caller's text goes into slot 2 and is
		/// overwritten by whatever the call leaves there.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_event_reforecast( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_errmsg
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_errmsg
				};

			// The ticket and error message are copied back from slots 0 and 2.
			int ret = (int)m_xfnet.callUserMethod("qr_co_event_reforecast", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_errmsg = (string)args[2];
			return ret;
		}
		/// <summary>
		/// a_params is an input-only 50000-wide ALPHA here, unlike the 1000-wide INOUT a_params of
		/// the document wrappers. It is not read back.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_event_reg( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 5)]
				int a_event
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_actdate
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 50000)]
				string a_params
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_errmsg
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_event
					, a_actdate
					, a_params
					, a_errmsg
				};

			// Only the ticket and the error message at slot 5 return to the caller.
			int ret = (int)m_xfnet.callUserMethod("qr_co_event_reg", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_errmsg = (string)args[5];
			return ret;
		}
		/// <summary>
		/// a_amount and a_amount2 are long, whose range covers every 11-digit value; an int stops
		/// at 2,147,483,647. a_lnd_contr is a signed int passed through unchanged.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_event_register( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 5)]
				int a_event
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_actdate
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_regdate
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_foredate
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 11)]
				long a_amount
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 11)]
				long a_amount2
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 12)]
				string a_reference
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_employee
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_gst_code
				, [XFAttr(type = XFAttr.xftype.SIGNED_DECIMAL, size = 4)]
				int a_lnd_contr
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_skip_warn
			)
		{
			// There are fourteen slots: the error message sits at 12 and the input-only
			// a_skip_warn at 13.
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_event
					, a_actdate
					, a_regdate
					, a_foredate
					, a_amount
					, a_amount2
					, a_reference
					, a_employee
					, a_gst_code
					, a_lnd_contr
					, a_errmsg
					, a_skip_warn
				};

			// Of all the parameters, only the ticket and slot 12 are copied back.
			int ret = (int)m_xfnet.callUserMethod("qr_co_event_register", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_errmsg = (string)args[12];
			return ret;
		}
		/// <summary>
		/// Same parameter shape and slot layout as qr_co_event_reg, with the ticket parameter
		/// spelled in capitals. Only the routine name passed to callUserMethod differs.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_event_set_actdte( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket XF_AUTHTICKET
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 5)]
				int a_event
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_actdate
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 50000)]
				string a_params
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.INOUT)]
		    ref	string a_errmsg
			)
		{
			object[] args = 
				{
					XF_AUTHTICKET,
					a_contract
					, a_event
					, a_actdate
					, a_params
					, a_errmsg
				};

			// The ticket and error message are read from slots 0 and 5.
			int ret = (int)m_xfnet.callUserMethod("qr_co_event_set_actdte", ref args);
			XF_AUTHTICKET = (Xf_authticket)args[0];
			a_errmsg = (string)args[5];
			return ret;
		}
		/// <summary>
		/// a_clearall is a signed int passed through unchanged in slot 3; this wrapper does not
		/// test it.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_event_unregister( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 5)]
				int a_event
				, [XFAttr(type = XFAttr.xftype.SIGNED_DECIMAL, size = 4)]
				int a_clearall
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
			)
		{
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_event
					, a_clearall
					, a_errmsg
				};

			// The error message comes from slot 4, after the three inputs.
			int ret = (int)m_xfnet.callUserMethod("qr_co_event_unregister", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_errmsg = (string)args[4];
			return ret;
		}
		/// <summary>
		/// Like qr_co_event_register but with a single long amount, a_amountincgst, and an int
		/// a_pctcmpl in place of the second amount. It also has no a_lnd_contr, so a_errmsg moves
		/// down to slot 11.
		/// </summary>
		[XFAttr(type = XFAttr.xftype.INTEGER, size = 4)]
		public int qr_co_event_update( 
				[XFAttr(dir = XFAttr.xfdir.INOUT)]
				ref	Xf_authticket xf_authticket
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 6)]
				int a_contract
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 5)]
				int a_event
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_actdate
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_regdate
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 10)]
				string a_foredate
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 11)]
				long a_amountincgst
				, [XFAttr(type = XFAttr.xftype.DECIMAL, size = 5)]
				int a_pctcmpl
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 12)]
				string a_reference
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 3)]
				string a_employee
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_gst_code
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1000, dir = XFAttr.xfdir.OUT)]
		    ref	string a_errmsg
				, [XFAttr(type = XFAttr.xftype.ALPHA, size = 1)]
				string a_skip_warn
			)
		{
			// There are thirteen slots: the error message at 11 and a_skip_warn at 12.
			object[] args = 
				{
					xf_authticket,
					a_contract
					, a_event
					, a_actdate
					, a_regdate
					, a_foredate
					, a_amountincgst
					, a_pctcmpl
					, a_reference
					, a_employee
					, a_gst_code
					, a_errmsg
					, a_skip_warn
				};

			// As in the other event wrappers, only the ticket and error message are copied back.
			int ret = (int)m_xfnet.callUserMethod("qr_co_event_update", ref args);
			xf_authticket = (Xf_authticket)args[0];
			a_errmsg = (string)args[11];
			return ret;
		}

	}
}
