/*
 * Forwards each method of BsnWeb as a named call through the shared m_xfnet field, with the
 * arguments packed into one object array. Every method follows the same three steps: it copies its
 * parameters into the array in declaration order, passes its own name as a string to
 * callUserMethod, then copies selected slots back into its ref parameters and unboxes the returned
 * object as the int result. Only ref parameters are read back, so a caller's variable for a value
 * parameter, including the ticket in some methods, is never reassigned. The XFAttr attributes
 * record each parameter's type, size and direction next to the code.
 */
using System.Data.OleDb;
using Bribevik.xfnlnet;

namespace LanlaRio
{
	/// <summary>
	/// Instantiable class BsnWeb
	/// </summary>
	public class BsnWeb:IBsnWeb
	{
		/// <summary>
		/// Every method calls through this field; if it is null when a method runs, the call throws
		/// NullReferenceException before any slot is read back.
		/// </summary>
		private XFNet m_xfnet;

		/// <summary>
		/// Sends the ticket and three strings in slots 0 to 3 and reads all four back, so a_result,
		/// a_params and a_errmsg may each be replaced by the call even though their attributes mark
		/// them as input.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_contract_details([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_result, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_params, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			// The array length equals the number of parameters, and each later index is tied to
			// one parameter's position, so adding or removing a parameter means renumbering every
			// slot after it.
			object[] xf_args=new object[4];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_result;
			xf_args[2]=a_params;
			xf_args[3]=a_errmsg;
			// The string must match the remote method name exactly; because the array is passed by
			// ref, the callee may replace single slots or the whole array before the copies below
			// read it.
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_contract_details", ref xf_args);
			// Copy-back runs only after callUserMethod returns; if that call throws, none of the
			// caller's ref parameters are changed.
			xf_authticket=(Xf_authticket)xf_args[0];
			a_result=(string)xf_args[1];
			a_params=(string)xf_args[2];
			a_errmsg=(string)xf_args[3];
			// The returned object must be a boxed int; a null return or any other boxed type makes
			// this unboxing throw.
			return (int)xfRetVal;
		}

		/// <summary>
		/// Resets the caller's list before the call: whatever it held is cleared and one new
		/// Xf_contract_list element is added, so a list of five items goes out as a single fresh
		/// element. ArrayList is a reference type, so the caller's list stays cleared even if the
		/// call then throws, and the list must not be null or Clear throws.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_contract_list([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.ARRAY,size=150,dir=XFAttr.xfdir.I)] ref System.Collections.ArrayList xf_contract_list, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[3];
			xf_args[0]=xf_authticket;
			//initialize arrays
			xf_contract_list.Clear();
			// Without this element the list would be sent empty.
			Xf_contract_list xf_contract_list_element=new Xf_contract_list();
			xf_contract_list.Add(xf_contract_list_element);
			xf_args[1]=xf_contract_list;
			xf_args[2]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_contract_list", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			// The caller's variable is pointed at whatever ArrayList sits in slot 1 afterwards,
			// which may be the same list filled in place or a different one; any other type there
			// throws InvalidCastException.
			xf_contract_list=(System.Collections.ArrayList)xf_args[1];
			a_errmsg=(string)xf_args[2];
			return (int)xfRetVal;
		}

		/// <summary>
		/// a_settings is sent as well as read back, so whatever the caller passes in reaches the
		/// remote side before being replaced from slot 1.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_current_settings([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DEC,size=5000,dir=XFAttr.xfdir.IO)] ref string a_settings, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[3];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_settings;
			xf_args[2]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_current_settings", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_settings=(string)xf_args[1];
			a_errmsg=(string)xf_args[2];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Uses the same four-slot layout as qr_co_get_contract_details and
		/// qr_co_get_user_contracts_list; only the name string sent to callUserMethod differs.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_lookup_tables([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_result, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_params, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[4];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_result;
			xf_args[2]=a_params;
			xf_args[3]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_lookup_tables", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_result=(string)xf_args[1];
			a_params=(string)xf_args[2];
			a_errmsg=(string)xf_args[3];
			return (int)xfRetVal;
		}

		/// <summary>
		/// The three colour ints are boxed into slots 2 to 4, so the call works on copies and the
		/// caller sees new values only through the unboxing after it; for example, a_red passed as
		/// 0 ends up as whatever int sits in slot 2. Each of those slots must still hold a boxed
		/// int, or the cast throws.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_opc_colour([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DEC,size=3)] string a_opc, [XFAttr(type=XFAttr.xftype.INTEGER,size=4,dir=XFAttr.xfdir.IO)] ref int a_red, [XFAttr(type=XFAttr.xftype.INTEGER,size=4,dir=XFAttr.xfdir.IO)] ref int a_green, [XFAttr(type=XFAttr.xftype.INTEGER,size=4,dir=XFAttr.xfdir.IO)] ref int a_blue, [XFAttr(type=XFAttr.xftype.DEC,size=255,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			// Six slots are used. a_opc is passed by value, so only slots 2, 3, 4 and 5
			// are read back after the call.
			object[] xf_args=new object[6];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_opc;
			xf_args[2]=a_red;
			xf_args[3]=a_green;
			xf_args[4]=a_blue;
			xf_args[5]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_opc_colour", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			// Slot 1 is not copied back, because its parameter is not ref.
			a_red=(int)xf_args[2];
			a_green=(int)xf_args[3];
			a_blue=(int)xf_args[4];
			a_errmsg=(string)xf_args[5];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Takes the ticket by value, so slot 0 is not copied back; a_event goes out as a boxed int
		/// in slot 1 and is not read back either, leaving a_columns, a_rows and a_errmsg in slots 2
		/// to 4 as the only results.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_sync_events(Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.INTEGER,size=4)] int a_event, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_columns, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_rows, [XFAttr(type=XFAttr.xftype.DEC,size=2000,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_event;
			xf_args[2]=a_columns;
			xf_args[3]=a_rows;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_sync_events", ref xf_args);
			a_columns=(string)xf_args[2];
			a_rows=(string)xf_args[3];
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Same layout as qr_co_get_sync_events except that slot 1 carries the string a_param in
		/// place of an int.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_sync_events_ext(Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.STRING,size=0)] string a_param, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_columns, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_rows, [XFAttr(type=XFAttr.xftype.DEC,size=2000,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_param;
			xf_args[2]=a_columns;
			xf_args[3]=a_rows;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_sync_events_ext", ref xf_args);
			a_columns=(string)xf_args[2];
			a_rows=(string)xf_args[3];
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}

		/// <summary>
		/// a_params is a value parameter, so slot 2 is sent but skipped on the way back, while
		/// a_filename in slot 1 is both sent and replaced from the result.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_user_contracts([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DEC,size=100,dir=XFAttr.xfdir.IO)] ref string a_filename, [XFAttr(type=XFAttr.xftype.DEC,size=60000)] string a_params, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[4];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_filename;
			xf_args[2]=a_params;
			xf_args[3]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_user_contracts", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_filename=(string)xf_args[1];
			a_errmsg=(string)xf_args[3];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Same four-slot round trip as qr_co_get_contract_details, with every slot copied back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_get_user_contracts_list([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_result, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_params, [XFAttr(type=XFAttr.xftype.STRING,size=0,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[4];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_result;
			xf_args[2]=a_params;
			xf_args[3]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_get_user_contracts_list", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_result=(string)xf_args[1];
			a_params=(string)xf_args[2];
			a_errmsg=(string)xf_args[3];
			return (int)xfRetVal;
		}

		/// <summary>
		/// a_key is sent and then replaced from slot 1, so the caller's key may come back different
		/// from the one passed in.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_opcl_svclin([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DEC,size=20,dir=XFAttr.xfdir.I)] ref string a_key, [XFAttr(type=XFAttr.xftype.DEC,size=255,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[3];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_key;
			xf_args[2]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_opcl_svclin", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_key=(string)xf_args[1];
			a_errmsg=(string)xf_args[2];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Only the ticket and a_errmsg come back; a_contract, a_duedate and a_clear are value
		/// parameters sent in slots 1 to 3 and ignored afterwards, so the outcome reaches the
		/// caller only through the int result and a_errmsg.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_set_duedate([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DECIL,size=6)] int a_contract, [XFAttr(type=XFAttr.xftype.DEC,size=10)] string a_duedate, [XFAttr(type=XFAttr.xftype.INTEGER,size=4)] int a_clear, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_contract;
			xf_args[2]=a_duedate;
			xf_args[3]=a_clear;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_set_duedate", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Mirrors qr_co_set_duedate, with slot 2 holding the event number and slot 3 the date
		/// string; only slots 0 and 4 are read back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_set_event_forecast([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DECIL,size=6)] int a_contract, [XFAttr(type=XFAttr.xftype.DECIL,size=5)] int a_event, [XFAttr(type=XFAttr.xftype.DEC,size=10)] string a_foredate, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_contract;
			xf_args[2]=a_event;
			xf_args[3]=a_foredate;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_set_event_forecast", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}

		/// <summary>
		/// The ticket is by value here, unlike qr_co_set_duedate and qr_co_set_event_forecast, so
		/// only a_errmsg is read back, from slot 4.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_set_pctcompl(Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DECIL,size=6)] int a_contract, [XFAttr(type=XFAttr.xftype.DECIL,size=5)] int a_event, [XFAttr(type=XFAttr.xftype.DECIL,size=5)] int a_pctcompl, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_contract;
			xf_args[2]=a_event;
			xf_args[3]=a_pctcompl;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_set_pctcompl", ref xf_args);
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}

		/// <summary>
		/// The seven slots mix directions: a_mode, a_notes and a_vnotes are sent only, while a_key
		/// and the Svclina record in slots 2 and 3 are replaced from the result. Slot 3 must hold a
		/// Svclina afterwards or the cast throws InvalidCastException.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_svclin([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.INTEGER,size=4)] int a_mode, [XFAttr(type=XFAttr.xftype.DEC,size=6,dir=XFAttr.xfdir.I)] ref string a_key, [XFAttr(dir=XFAttr.xfdir.I)] ref Svclina svclina, [XFAttr(type=XFAttr.xftype.DEC,size=5000)] string a_notes, [XFAttr(type=XFAttr.xftype.DEC,size=5000)] string a_vnotes, [XFAttr(type=XFAttr.xftype.DEC,size=255,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[7];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_mode;
			xf_args[2]=a_key;
			xf_args[3]=svclina;
			xf_args[4]=a_notes;
			xf_args[5]=a_vnotes;
			xf_args[6]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_svclin", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_key=(string)xf_args[2];
			svclina=(Svclina)xf_args[3];
			a_errmsg=(string)xf_args[6];
			return (int)xfRetVal;
		}

		/// <summary>
		/// a_amount is a long, so slot 4 holds a boxed long rather than an int; the capitalised
		/// ticket parameter is handled like the others, sent in slot 0 and copied back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_update_event([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket XF_AUTHTICKET, [XFAttr(type=XFAttr.xftype.DECIL,coerce=XFAttr.xftype.DECI,size=6)] int a_contract, [XFAttr(type=XFAttr.xftype.DECIL,coerce=XFAttr.xftype.DECI,size=5)] int a_event, [XFAttr(type=XFAttr.xftype.DEC,size=10)] string a_foredate, [XFAttr(type=XFAttr.xftype.DECIL,coerce=XFAttr.xftype.DECIS,size=11)] long a_amount, [XFAttr(type=XFAttr.xftype.DEC,size=12)] string a_reference, [XFAttr(type=XFAttr.xftype.DEC,size=3)] string a_employee, [XFAttr(type=XFAttr.xftype.DEC,size=300,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[8];
			xf_args[0]=XF_AUTHTICKET;
			xf_args[1]=a_contract;
			xf_args[2]=a_event;
			xf_args[3]=a_foredate;
			xf_args[4]=a_amount;
			xf_args[5]=a_reference;
			xf_args[6]=a_employee;
			xf_args[7]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_update_event", ref xf_args);
			XF_AUTHTICKET=(Xf_authticket)xf_args[0];
			a_errmsg=(string)xf_args[7];
			return (int)xfRetVal;
		}

		/// <summary>
		/// a_notes travels by value in slot 3 and is not read back; only the ticket and a_errmsg in
		/// slot 4 return.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_update_event_notes([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DECIL,size=6)] int a_contract, [XFAttr(type=XFAttr.xftype.DECIL,size=5)] int a_event, [XFAttr(type=XFAttr.xftype.DEC,size=60000)] string a_notes, [XFAttr(type=XFAttr.xftype.DEC,size=300,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_contract;
			xf_args[2]=a_event;
			xf_args[3]=a_notes;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_update_event_notes", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}

		/// <summary>
		/// The largest layout in the class, twelve slots in declaration order, with the three long
		/// amounts in slots 5 to 7 and a_errmsg last in slot 11. Only slots 0 and 11 are read back,
		/// so inserting a parameter means shifting every later index, including the one used for
		/// a_errmsg.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_var_event_register([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DECIL,size=6)] int a_contract, [XFAttr(type=XFAttr.xftype.DECIL,size=3)] int a_varseq, [XFAttr(type=XFAttr.xftype.DECIL,size=5)] int a_event, [XFAttr(type=XFAttr.xftype.DEC,size=10)] string a_actdate, [XFAttr(type=XFAttr.xftype.DECIL,size=11)] long a_sellamt, [XFAttr(type=XFAttr.xftype.DECIL,size=11)] long a_costamt, [XFAttr(type=XFAttr.xftype.DECIL,size=11)] long a_gstamt, [XFAttr(type=XFAttr.xftype.DEC,size=12)] string a_reference, [XFAttr(type=XFAttr.xftype.DEC,size=3)] string a_employee, [XFAttr(type=XFAttr.xftype.DEC,size=1)] string a_gstcode, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[12];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_contract;
			xf_args[2]=a_varseq;
			xf_args[3]=a_event;
			xf_args[4]=a_actdate;
			xf_args[5]=a_sellamt;
			xf_args[6]=a_costamt;
			xf_args[7]=a_gstamt;
			xf_args[8]=a_reference;
			xf_args[9]=a_employee;
			xf_args[10]=a_gstcode;
			xf_args[11]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_var_event_register", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_errmsg=(string)xf_args[11];
			return (int)xfRetVal;
		}

		/// <summary>
		/// a_clearall in slot 4 is a plain int that is sent only; a_errmsg comes back from slot 5
		/// and the ticket from slot 0.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_co_var_event_unregister([XFAttr(dir=XFAttr.xfdir.I)] ref Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DECIL,size=6)] int a_contract, [XFAttr(type=XFAttr.xftype.DECIL,size=3)] int a_varseq, [XFAttr(type=XFAttr.xftype.DECIL,size=5)] int a_event, [XFAttr(type=XFAttr.xftype.INTEGER,size=4)] int a_clearall, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[6];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_contract;
			xf_args[2]=a_varseq;
			xf_args[3]=a_event;
			xf_args[4]=a_clearall;
			xf_args[5]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_co_var_event_unregister", ref xf_args);
			xf_authticket=(Xf_authticket)xf_args[0];
			a_errmsg=(string)xf_args[5];
			return (int)xfRetVal;
		}

		/// <summary>
		/// The two paths go out as strings in slots 1 and 2; the ticket is by value and not read
		/// back, so the only results are a_errmsg and the int return.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_copy_file(Xf_authticket xf_authticket, [XFAttr(type=XFAttr.xftype.DEC,size=1000)] string a_from, [XFAttr(type=XFAttr.xftype.DEC,size=1000)] string a_to, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.IO)] ref string a_errmsg) 
		{
			object[] xf_args=new object[4];
			xf_args[0]=xf_authticket;
			xf_args[1]=a_from;
			xf_args[2]=a_to;
			xf_args[3]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_copy_file", ref xf_args);
			a_errmsg=(string)xf_args[3];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Reads back only a_errmsg from slot 2; a_params goes out by value, so anything the call
		/// produces reaches the caller only through the int result or a_errmsg.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_edi_get_partners(Xf_authticket XF_AUTHTICKET, [XFAttr(type=XFAttr.xftype.DEC,size=1000)] string a_params, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[3];
			xf_args[0]=XF_AUTHTICKET;
			xf_args[1]=a_params;
			xf_args[2]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_edi_get_partners", ref xf_args);
			a_errmsg=(string)xf_args[2];
			return (int)xfRetVal;
		}

		/// <summary>
		/// Partner id, subscribers and params occupy slots 1 to 3 and are sent only; a_errmsg in
		/// slot 4 is the single value copied back.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_edi_log_notify(Xf_authticket XF_AUTHTICKET, [XFAttr(type=XFAttr.xftype.DEC,size=8)] string a_partner_id, [XFAttr(type=XFAttr.xftype.DEC,size=1000)] string a_subscribers, [XFAttr(type=XFAttr.xftype.DEC,size=1000)] string a_params, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=XF_AUTHTICKET;
			xf_args[1]=a_partner_id;
			xf_args[2]=a_subscribers;
			xf_args[3]=a_params;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_edi_log_notify", ref xf_args);
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}

		/// <summary>
		/// a_max_docs is boxed as an int in slot 2 with no range check before the call; as in the
		/// other EDI methods, the ticket is by value and only a_errmsg returns.
		/// </summary>
		[XFAttr(type=XFAttr.xftype.INT,size=4)]
		public int qr_edi_po_gendoc(Xf_authticket XF_AUTHTICKET, [XFAttr(type=XFAttr.xftype.DEC,size=8)] string a_partner_id, [XFAttr(type=XFAttr.xftype.INTEGER,size=3)] int a_max_docs, [XFAttr(type=XFAttr.xftype.DEC,size=1000)] string a_params, [XFAttr(type=XFAttr.xftype.DEC,size=1000,dir=XFAttr.xfdir.I)] ref string a_errmsg) 
		{
			object[] xf_args=new object[5];
			xf_args[0]=XF_AUTHTICKET;
			xf_args[1]=a_partner_id;
			xf_args[2]=a_max_docs;
			xf_args[3]=a_params;
			xf_args[4]=a_errmsg;
			object xfRetVal=m_xfnet.callUserMethod("qr_edi_po_gendoc", ref xf_args);
			a_errmsg=(string)xf_args[4];
			return (int)xfRetVal;
		}
	}
}
