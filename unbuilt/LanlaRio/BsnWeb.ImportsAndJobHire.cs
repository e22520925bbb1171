/*
 * Forwards import, export, job-costing and hire-job requests to named server routines through the
 * shared m_xfnet connection held by this partial class. Every method follows one pattern. It puts
 * the authentication ticket in slot 0 and its other arguments, in parameter order, into an object
 * array. It then calls callUserMethod with the routine name, copies the slots of inout and out
 * parameters back into the caller's ref variables, and returns the routine's integer status. The
 * XFAttr attributes declare each argument's wire type, size and direction, and the slot indices in
 * each body must stay aligned with the parameter order. Only the item and price imports take the
 * ticket by ref and read it back after the call.
 */
using System.Data.SqlClient;
using Bribevik.xfnlnet;

namespace LanlaRio
{
    /// <summary>
    /// Xfnet proxy class for the server QR_ routines
    /// </summary>
    public partial class BsnWeb : IBsnWeb
    {
        #region Routine Stubs
        #region int qr_im_house_export(
        /// <summary>
        /// Proxy method to invoke QR_IM_HOUSE_EXPORT
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_im_house_export(
            Xf_authticket xf_authticket,
            [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
            int a_mode,
            [XFAttr(type = XFAttr.xftype.TYPE_STRING,size = 0,dir= XFAttr.xfdir.XFARG_INOUT)]
            ref string a_columns,
            [XFAttr(type = XFAttr.xftype.TYPE_STRING,size = 0,dir= XFAttr.xfdir.XFARG_INOUT)]
            ref string a_rows,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2000,dir= XFAttr.xfdir.XFARG_INOUT)]
            ref string a_errmsg
        )
        {
            // The array length equals the parameter count, five here, so slot i carries the i-th
            // parameter; the ticket is passed by value and is never read back.
            object[] call_args = new object[5];
            call_args[0] = xf_authticket;
            call_args[1] = a_mode;
            // Columns and rows are inout, so their current values go out, and the values left in
            // slots 2 and 3 after the call replace them.
            call_args[2] = a_columns;
            call_args[3] = a_rows;
            // a_errmsg is declared inout with a 2000-character alpha size, larger than the 255 or
            // 1000 used by the other routines, so its incoming text is sent as well as returned.
            call_args[4] = a_errmsg;

            // callUserMethod receives the array by ref and results are read from it afterwards, so
            // the copy-back must use the same slots as the packing; the (int) cast unboxes and
            // throws InvalidCastException unless the result is a boxed int, or
            // NullReferenceException if it is null.
            int retval = (int)m_xfnet.callUserMethod("qr_im_house_export",ref call_args);
            // A string cast of a null slot yields null rather than throwing, so callers should be
            // ready for null columns, rows or message.
            a_columns = (string)call_args[2];
            a_rows = (string)call_args[3];
            a_errmsg = (string)call_args[4];
            // The status is returned unchanged; judging success is left to the caller, together
            // with a_errmsg.
            return retval;

        }
        #endregion
        #region int qr_im_item_import(
        /// <summary>
        /// Proxy method to invoke QR_IM_ITEM_IMPORT
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_im_item_import(
            [XFAttr(dir= XFAttr.xfdir.XFARG_INOUT)]
            ref Xf_authticket xf_authticket,
            [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
            int a_mode,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_item,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 90)]
            string a_desc,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_catg,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_usrcd,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 3)]
            string a_cstctr,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_suom,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_puom,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_prcdisp,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1)]
            string a_active,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 5000)]
            string a_spec,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 255,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Thirteen slots, one per parameter: the ticket, the mode, the ten item fields from
            // item code to spec, and the error message in slot 12.
            object[] call_args = new object[13];
            // Unlike most routines in this class, the ticket here is ref and inout, so it is
            // packed and then read back from slot 0 after the call.
            call_args[0] = xf_authticket;
            call_args[1] = a_mode;
            call_args[2] = a_item;
            call_args[3] = a_desc;
            call_args[4] = a_catg;
            call_args[5] = a_usrcd;
            call_args[6] = a_cstctr;
            call_args[7] = a_suom;
            call_args[8] = a_puom;
            call_args[9] = a_prcdisp;
            call_args[10] = a_active;
            // a_spec is declared as 5000 alpha characters, far more than the 90 allowed for the
            // description.
            call_args[11] = a_spec;
            // Although a_errmsg is marked out, its current value still occupies slot 12 so that
            // the array position exists for the routine to fill.
            call_args[12] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_im_item_import",ref call_args);
            // Casting slot 0 back to Xf_authticket replaces the caller's ticket with whatever
            // object the call left there; any other type in that slot throws InvalidCastException.
            xf_authticket = (Xf_authticket)call_args[0];
            // Only the ticket and message are copied back; all item fields are input only, so any
            // change in their slots is discarded.
            a_errmsg = (string)call_args[12];
            return retval;

        }
        #endregion
        #region int qr_im_price_import(
        /// <summary>
        /// Proxy method to invoke QR_IM_PRICE_IMPORT
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_im_price_import(
            [XFAttr(dir= XFAttr.xfdir.XFARG_INOUT)]
            ref Xf_authticket xf_authticket,
            [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
            int a_mode,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_item,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 4)]
            string a_area,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_date,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 20)]
            string a_sell,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1)]
            string a_calc,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 20)]
            string a_cost,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 30)]
            string a_comment,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 255,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Ten slots: ticket, mode, item, area, date, sell, calc flag, cost, comment and the
            // error message at index 9.
            object[] call_args = new object[10];
            call_args[0] = xf_authticket;
            call_args[1] = a_mode;
            call_args[2] = a_item;
            call_args[3] = a_area;
            // The date is an 8-character alpha value, and sell and cost are 20-character strings,
            // so the caller formats these values as text; no conversion happens here.
            call_args[4] = a_date;
            call_args[5] = a_sell;
            call_args[6] = a_calc;
            call_args[7] = a_cost;
            call_args[8] = a_comment;
            call_args[9] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_im_price_import",ref call_args);
            // As with the item import, the ticket is read back from slot 0 so the caller's
            // variable holds the ticket as it stands after the call.
            xf_authticket = (Xf_authticket)call_args[0];
            // Slot 9 holds the message; reading slot 8 instead would hand back the comment.
            a_errmsg = (string)call_args[9];
            return retval;

        }
        #endregion
        #region int qr_import(
        /// <summary>
        /// Proxy method to invoke QR_IMPORT
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_import(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 65535,dir= XFAttr.xfdir.XFARG_INOUT)]
            ref string a_buffer,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Three slots: the ticket, the buffer and the error message; the uppercase ticket name
            // changes nothing in how it is sent.
            object[] call_args = new object[3];
            call_args[0] = XF_AUTHTICKET;
            // a_buffer is inout with a 65535-character alpha size, so one string carries the data
            // in and brings the routine's output back in slot 1.
            call_args[1] = a_buffer;
            call_args[2] = a_errmsg;

            // Only the string name selects the remote routine, so it must match the server routine
            // exactly.
            int retval = (int)m_xfnet.callUserMethod("qr_import",ref call_args);
            // The buffer is overwritten by the returned slot even if the caller expected its input
            // to survive.
            a_buffer = (string)call_args[1];
            a_errmsg = (string)call_args[2];
            return retval;

        }
        #endregion
        #region int qr_import_xmlfile(
        /// <summary>
        /// Proxy method to invoke QR_IMPORT_XMLFILE
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_import_xmlfile(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 65535)]
            string a_xmlfile,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 65535,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_buffer,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Four slots: the ticket, the XML file value, the output buffer and the error message.
            object[] call_args = new object[4];
            call_args[0] = XF_AUTHTICKET;
            // a_xmlfile is input only, so it is never copied back; both it and the buffer are
            // declared with a 65535-character size.
            call_args[1] = a_xmlfile;
            // a_buffer is out, yet its present value still fills slot 2, which keeps the later
            // positions at their indices.
            call_args[2] = a_buffer;
            call_args[3] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_import_xmlfile",ref call_args);
            // Slot 2 becomes the buffer and slot 3 the message; the two must not be swapped,
            // because both are strings and no cast would catch the mistake.
            a_buffer = (string)call_args[2];
            a_errmsg = (string)call_args[3];
            return retval;

        }
        #endregion
        #region int qr_jc_acttot(
        /// <summary>
        /// Proxy method to invoke QR_JC_ACTTOT
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_acttot(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 11,dir= XFAttr.xfdir.XFARG_INOUT)]
            ref long a_costtodate,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 11,dir= XFAttr.xfdir.XFARG_INOUT)]
            ref long a_accrbal,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Five slots carry the 8-character job number, two totals and the message.
            object[] call_args = new object[5];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            // The totals are boxed longs declared as 11-digit decimals, in and out, so the
            // caller's starting values are sent too.
            call_args[2] = a_costtodate;
            call_args[3] = a_accrbal;
            call_args[4] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_acttot",ref call_args);
            // The (long) cast unboxes, so it throws InvalidCastException if the slot holds another
            // numeric type such as a boxed int or decimal, and NullReferenceException if it holds
            // null.
            a_costtodate = (long)call_args[2];
            a_accrbal = (long)call_args[3];
            // The message comes back last, after both totals have been written to the caller's
            // variables.
            a_errmsg = (string)call_args[4];
            return retval;

        }
        #endregion
        #region int qr_jc_add_jobinfo(
        /// <summary>
        /// Proxy method to invoke QR_JC_ADD_JOBINFO
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_add_jobinfo(
            Xf_authticket xf_authticket,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 6)]
            string a_group,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_cat,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 6)]
            string a_code,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000)]
            string a_answer,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Seven slots: ticket, job number, group, category, code, answer and error message.
            object[] call_args = new object[7];
            call_args[0] = xf_authticket;
            call_args[1] = a_jobnum;
            call_args[2] = a_group;
            call_args[3] = a_cat;
            call_args[4] = a_code;
            // a_answer allows up to 1000 alpha characters, while group, category and code are
            // short keys of 6, 2 and 6.
            call_args[5] = a_answer;
            call_args[6] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_add_jobinfo",ref call_args);
            // Only slot 6 is read back, since every other argument is input only.
            a_errmsg = (string)call_args[6];
            return retval;

        }
        #endregion
        #region int qr_jc_comtot(
        /// <summary>
        /// Proxy method to invoke QR_JC_COMTOT
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_comtot(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 11,dir= XFAttr.xfdir.XFARG_INOUT)]
            ref long a_cost,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Four slots: ticket, job number, cost and message.
            object[] call_args = new object[4];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            // a_cost is a boxed long and inout, so its current value goes to the routine and the
            // result in slot 2 replaces it.
            call_args[2] = a_cost;
            call_args[3] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_comtot",ref call_args);
            // The unboxing cast needs slot 2 to still hold a long; it fails on null or on any
            // other boxed type.
            a_cost = (long)call_args[2];
            a_errmsg = (string)call_args[3];
            return retval;

        }
        #endregion
        #region int qr_jc_forecast_create(
        /// <summary>
        /// Proxy method to invoke QR_JC_FORECAST_CREATE
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_forecast_create(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_sect,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_dept,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 3)]
            string a_cstctr,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 10)]
            long a_lab_hrs,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 10)]
            long a_lab_cost,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 10)]
            long a_mat_cost,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Nine slots: ticket, job number, section, department, cost centre, labour hours,
            // labour cost, material cost and message.
            object[] call_args = new object[9];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            call_args[2] = a_sect;
            call_args[3] = a_dept;
            call_args[4] = a_cstctr;
            // The three amounts are longs declared as 10-digit decimals; they are input only, so
            // they are boxed into the array and not read back.
            call_args[5] = a_lab_hrs;
            call_args[6] = a_lab_cost;
            call_args[7] = a_mat_cost;
            call_args[8] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_forecast_create",ref call_args);
            // Apart from the status, slot 8 is the only value returned.
            a_errmsg = (string)call_args[8];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_add_cust_po(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_ADD_CUST_PO
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_add_cust_po(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_cust_po,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_start_date,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_end_date,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 100)]
            string a_comment,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Seven slots: ticket, job number, customer purchase order, start and end dates,
            // comment and message.
            object[] call_args = new object[7];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            call_args[2] = a_cust_po;
            // Dates are passed as 10-character strings, so the caller chooses their format;
            // nothing here parses or checks them.
            call_args[3] = a_start_date;
            call_args[4] = a_end_date;
            call_args[5] = a_comment;
            call_args[6] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_add_cust_po",ref call_args);
            // Only the message returns, from slot 6.
            a_errmsg = (string)call_args[6];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_add_ordlin(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_ADD_ORDLIN
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_add_ordlin(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_itmnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 3)]
            string a_seqnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 30)]
            string a_descr,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2)]
            string a_uom,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_qord,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_price,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_disc,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1)]
            string a_gstcd,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Eleven slots in order: ticket, job, item number, sequence number, description, unit
            // of measure, quantity, price, discount, tax code and message.
            object[] call_args = new object[11];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            call_args[2] = a_itmnum;
            call_args[3] = a_seqnum;
            call_args[4] = a_descr;
            call_args[5] = a_uom;
            // Quantity, price and discount are sent here as 15-character strings, whereas
            // qr_jc_hire_get_item_details returns price and discount as decimals, so values read
            // there must be turned into text before they are passed here.
            call_args[6] = a_qord;
            call_args[7] = a_price;
            call_args[8] = a_disc;
            call_args[9] = a_gstcd;
            call_args[10] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_add_ordlin",ref call_args);
            // Slot 10 is the last index of the eleven-element array and holds the message.
            a_errmsg = (string)call_args[10];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_cancel(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_CANCEL
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_cancel(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_canc_date,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 50)]
            string a_comment,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Five slots: ticket, job number, cancel date, comment and message.
            object[] call_args = new object[5];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            // The cancel date is a 10-character string, and the comment allows 50 characters.
            call_args[2] = a_canc_date;
            call_args[3] = a_comment;
            call_args[4] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_cancel",ref call_args);
            // Only the message is read back, from slot 4.
            a_errmsg = (string)call_args[4];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_check_avail(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_CHECK_AVAIL
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_check_avail(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_asset_code,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_start_date,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_end_date,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_avail,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Seven slots: ticket, job number, asset code, start and end dates, availability flag
            // and message.
            object[] call_args = new object[7];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            call_args[2] = a_asset_code;
            call_args[3] = a_start_date;
            call_args[4] = a_end_date;
            // a_avail is out and only one alpha character wide, so the answer comes back as a
            // single-character string in slot 5.
            call_args[5] = a_avail;
            call_args[6] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_check_avail",ref call_args);
            // The flag is read back before the message; a null slot gives a null string rather
            // than an exception.
            a_avail = (string)call_args[5];
            a_errmsg = (string)call_args[6];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_complete(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_COMPLETE
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_complete(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_compl_date,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,coerce= XFAttr.xftype.TYPE_INT,size = 9)]
            int a_meter_kms,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,coerce= XFAttr.xftype.TYPE_INT,size = 9)]
            int a_meter_hrs,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 50)]
            string a_comment,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Seven slots: ticket, job number, completion date, two meter readings, comment and
            // message.
            object[] call_args = new object[7];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            call_args[2] = a_compl_date;
            // The meter readings are ints whose attributes declare a 9-digit decimal with coerce
            // set to TYPE_INT; they go in as boxed ints and are not read back.
            call_args[3] = a_meter_kms;
            call_args[4] = a_meter_hrs;
            call_args[5] = a_comment;
            call_args[6] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_complete",ref call_args);
            // Only slot 6 returns.
            a_errmsg = (string)call_args[6];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_create(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_CREATE
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_create(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 6)]
            string a_cusnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_asset_code,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 4)]
            string a_asset_type,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 3)]
            string a_opcentre,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 3)]
            string a_district,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 20)]
            string a_custpo,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_date_received,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_date_estonhire,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_date_estoffhire,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Twelve slots: ticket, job number, customer, asset code and type, operating centre,
            // district, purchase order, three dates, and the message in slot 11.
            object[] call_args = new object[12];
            call_args[0] = XF_AUTHTICKET;
            // a_jobnum is out, so the caller's value only holds slot 1 open; the routine supplies
            // the job number.
            call_args[1] = a_jobnum;
            call_args[2] = a_cusnum;
            call_args[3] = a_asset_code;
            call_args[4] = a_asset_type;
            call_args[5] = a_opcentre;
            call_args[6] = a_district;
            call_args[7] = a_custpo;
            call_args[8] = a_date_received;
            call_args[9] = a_date_estonhire;
            call_args[10] = a_date_estoffhire;
            call_args[11] = a_errmsg;

            // The returned value fits the 8-character a_jobnum parameter accepted by the other
            // qr_jc_hire routines.
            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_create",ref call_args);
            // Copying slot 1 back gives the caller the job number; reading any other slot would
            // return an input value instead.
            a_jobnum = (string)call_args[1];
            a_errmsg = (string)call_args[11];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_get_item_details(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_GET_ITEM_DETAILS
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_get_item_details(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 15)]
            string a_itmnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 30,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_descr,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 2,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_uom,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 10,precision = 2,dir= XFAttr.xfdir.XFARG_OUT)]
            ref decimal a_price,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 4,precision = 2,dir= XFAttr.xfdir.XFARG_OUT)]
            ref decimal a_disc,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_gstcd,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Nine slots; every slot after the job and item numbers is out and is read back.
            object[] call_args = new object[9];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_jobnum;
            call_args[2] = a_itmnum;
            call_args[3] = a_descr;
            call_args[4] = a_uom;
            // Price and discount are boxed as decimals to hold their slots, and their incoming
            // values carry no meaning because both are out.
            call_args[5] = a_price;
            call_args[6] = a_disc;
            call_args[7] = a_gstcd;
            call_args[8] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_get_item_details",ref call_args);
            a_descr = (string)call_args[3];
            a_uom = (string)call_args[4];
            // The (decimal) cast unboxes, so a slot holding a double or null would throw instead
            // of converting.
            a_price = (decimal)call_args[5];
            a_disc = (decimal)call_args[6];
            // The tax code and message follow the price and discount, so the copy-back order
            // matches the packing order.
            a_gstcd = (string)call_args[7];
            a_errmsg = (string)call_args[8];
            return retval;

        }
        #endregion
        #region int qr_jc_hire_update(
        /// <summary>
        /// Proxy method to invoke QR_JC_HIRE_UPDATE
        /// </summary>
        [XFAttr(type = XFAttr.xftype.TYPE_INT,size = 4)]
public int qr_jc_hire_update(
            Xf_authticket XF_AUTHTICKET,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 3)]
            string a_type,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 8)]
            string a_jobnum,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_start_date,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 10)]
            string a_end_date,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 11)]
            long a_meter_kms,
            [XFAttr(type = XFAttr.xftype.TYPE_DECIMAL,size = 11)]
            long a_meter_hrs,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 6)]
            string a_location,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 50)]
            string a_comment,
            [XFAttr(type = XFAttr.xftype.TYPE_ALPHA,size = 1000,dir= XFAttr.xfdir.XFARG_OUT)]
            ref string a_errmsg
        )
        {
            // Ten slots; unlike the other hire routines, a_type comes before the job number here,
            // so it occupies slot 1 and the job number takes slot 2.
            object[] call_args = new object[10];
            call_args[0] = XF_AUTHTICKET;
            call_args[1] = a_type;
            call_args[2] = a_jobnum;
            call_args[3] = a_start_date;
            call_args[4] = a_end_date;
            // Meter readings here are longs declared as 11-digit decimals, while
            // qr_jc_hire_complete sends them as ints, so a caller passing the same reading to both
            // must convert between long and int.
            call_args[5] = a_meter_kms;
            call_args[6] = a_meter_hrs;
            call_args[7] = a_location;
            call_args[8] = a_comment;
            call_args[9] = a_errmsg;

            int retval = (int)m_xfnet.callUserMethod("qr_jc_hire_update",ref call_args);
            // Slot 9 holds the message; every other argument is input only.
            a_errmsg = (string)call_args[9];
            return retval;

        }
        #endregion
        #endregion

    }
}
