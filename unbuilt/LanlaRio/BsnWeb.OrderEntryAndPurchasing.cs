/*
 * Exposes order-entry and purchasing operations as typed C# methods, each of which forwards to a
 * routine of the same name through callUserMethod on the shared m_xfnet object. Each wrapper
 * copies its ticket and arguments into an object array in declared parameter order and passes the
 * array by reference. It then casts the returned object to int and copies the output and
 * input-output slots back into the caller's ref parameters by index. The XFAttr attributes record
 * a type, a size and, where present, a direction for each parameter and return value, so a
 * parameter's array position, attribute and ref handling must stay in step. The wrappers keep no
 * state of their own beyond m_xfnet and impose no call order among themselves.
 */
using Bribevik.xfnlnet;

namespace LanlaRio
{
    public partial class BsnWeb : IBsnWeb
    {
        /// <summary>
        /// Sends a_key, limited to 19 characters by its attribute, to qr_oe_fm_del_clmrule and
        /// hands back the routine's integer result, with a_errmsg taken from slot 2.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_oe_fm_del_clmrule(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 19)] string a_key, 
        [XFAttr(type = XFAttr.xftype.STR, size = 500, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // The array length must equal the number of remote parameters, ticket included. Here
            // there are three slots: ticket, key and message.
            object[] args = new object[3];
            args[0] = XF_AUTHTICKET;
            args[1] = a_key;
            // The output-only message is still stored in slot 2 before the call, so that slot
            // exists and the index read back afterwards lines up.
            args[2] = a_errmsg;
            // callUserMethod returns object, and the (int) cast unboxes it. A null result throws
            // NullReferenceException, and a boxed non-int throws InvalidCastException.
            int retval = (int)m_xfnet.callUserMethod("qr_oe_fm_del_clmrule", ref args);
            // Reading by index after the call picks up whatever is now in the array, or in a
            // replacement array since it is passed by ref. A null there leaves a_errmsg null, and
            // a non-string throws InvalidCastException.
            a_errmsg = (string)args[2];
            return retval;
        }

        /// <summary>
        /// Same shape as qr_oe_fm_del_clmrule, but with a 26-character key, a 1000-character
        /// message size and qr_oe_fm_del_ordlin as the routine name.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_oe_fm_del_ordlin(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 26)] string a_key, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            object[] args = new object[3];
            args[0] = XF_AUTHTICKET;
            args[1] = a_key;
            // Slot 2 holds the message here too. Only that slot is copied back, so a_key is never
            // refreshed by the call.
            args[2] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_oe_fm_del_ordlin", ref args);
            a_errmsg = (string)args[2];
            return retval;
        }

        /// <summary>
        /// Passes six input strings after the ticket. a_qty travels as a string of at most 3
        /// characters by its attribute, so the caller formats it before the call.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_oe_fm_upd_clmrule(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 19)] string a_key, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_itmnum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 4)] string a_code, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_qty, 
        [XFAttr(type = XFAttr.xftype.STR, size = 50)] string a_values, 
        [XFAttr(type = XFAttr.xftype.STR, size = 124)] string a_descr, 
        [XFAttr(type = XFAttr.xftype.STR, size = 500, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Eight slots: the ticket at 0, the six inputs at 1 to 6 in parameter order, and the
            // message last at 7.
            object[] args = new object[8];
            args[0] = XF_AUTHTICKET;
            args[1] = a_key;
            args[2] = a_itmnum;
            args[3] = a_code;
            args[4] = a_qty;
            args[5] = a_values;
            args[6] = a_descr;
            args[7] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_oe_fm_upd_clmrule", ref args);
            // Only slot 7 is read back. Inserting a parameter before a_errmsg means changing this
            // index and the array length together.
            a_errmsg = (string)args[7];
            return retval;
        }

        /// <summary>
        /// Sends line fields as strings; a_position is limited to 6 characters and a_qord and
        /// a_cost to 15 by their attributes. Slot 7 again returns the message.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_oe_fm_upd_ordlin(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 26)] string a_key, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_itmnum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 50)] string a_descr, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_position, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_qord, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_cost, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Slot order follows the parameter list exactly: key, item number, description,
            // position, quantity, cost, then message.
            object[] args = new object[8];
            args[0] = XF_AUTHTICKET;
            args[1] = a_key;
            args[2] = a_itmnum;
            args[3] = a_descr;
            args[4] = a_position;
            args[5] = a_qord;
            args[6] = a_cost;
            args[7] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_oe_fm_upd_ordlin", ref args);
            a_errmsg = (string)args[7];
            return retval;
        }

        /// <summary>
        /// Takes no ticket or arguments, unlike every other method in this file, and returns only
        /// the integer result.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_output_env(
        )
        {
            // Uses the callUserMethod form without an argument array, so nothing is copied back to
            // the caller.
            int retval = (int)m_xfnet.callUserMethod("qr_output_env");
            return retval;
        }

        /// <summary>
        /// Sends a_jobnum, a_cstctr and a_venno as inputs. a_ponum is output only, while a_params
        /// is input-output: the caller's value goes in and the routine's value replaces it.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_alloc_po(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 8)] string a_jobnum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_cstctr, 
        [XFAttr(type = XFAttr.xftype.STR, size = 8)] string a_venno, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15, dir = XFAttr.xfdir.OUTPUT)] ref string a_ponum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Seven slots: the ticket, three inputs, then a_ponum at 4, a_params at 5 and a_errmsg
            // at 6.
            object[] args = new object[7];
            args[0] = XF_AUTHTICKET;
            args[1] = a_jobnum;
            args[2] = a_cstctr;
            args[3] = a_venno;
            // a_ponum's current value fills slot 4 even though it is output only, which keeps the
            // positions after it correct.
            args[4] = a_ponum;
            args[5] = a_params;
            args[6] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_alloc_po", ref args);
            // Three slots are copied back, at 4, 5 and 6. The inputs at 1 to 3 are left untouched
            // in the caller.
            a_ponum = (string)args[4];
            a_params = (string)args[5];
            a_errmsg = (string)args[6];
            return retval;
        }

        /// <summary>
        /// Here a_errmsg comes before a_params in the parameter list, so the message sits at slot 5
        /// and the parameters at slot 6. This is the reverse of most other methods in this file.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_cancel_po(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_ponum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 2)] string a_reason, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_mode, 
        [XFAttr(type = XFAttr.xftype.STR, size = 20)] string a_value, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params 
        )
        {
            // By their attributes a_mode is limited to one character and a_reason to two. All four
            // inputs are stored as given.
            object[] args = new object[7];
            args[0] = XF_AUTHTICKET;
            args[1] = a_ponum;
            args[2] = a_reason;
            args[3] = a_mode;
            args[4] = a_value;
            args[5] = a_errmsg;
            args[6] = a_params;
            int retval = (int)m_xfnet.callUserMethod("qr_po_cancel_po", ref args);
            // These indices match the swapped order: 5 for the message and 6 for a_params.
            a_errmsg = (string)args[5];
            a_params = (string)args[6];
            return retval;
        }

        /// <summary>
        /// Sends a one-character a_sts and receives a_short (size 3), a_desc (size 20) and the
        /// message.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_get_sts_desc(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_sts, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3, dir = XFAttr.xfdir.OUTPUT)] ref string a_short, 
        [XFAttr(type = XFAttr.xftype.STR, size = 20, dir = XFAttr.xfdir.OUTPUT)] ref string a_desc, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Five slots: the ticket, the status, then the three outputs at 2, 3 and 4.
            object[] args = new object[5];
            args[0] = XF_AUTHTICKET;
            args[1] = a_sts;
            args[2] = a_short;
            args[3] = a_desc;
            args[4] = a_errmsg;
            // qr_po_irq_get_sts_desc below uses the same pattern, and only the routine name string
            // differs. The two must keep their own strings when either is edited.
            int retval = (int)m_xfnet.callUserMethod("qr_po_get_sts_desc", ref args);
            a_short = (string)args[2];
            a_desc = (string)args[3];
            a_errmsg = (string)args[4];
            return retval;
        }

        /// <summary>
        /// a_venno is the only input. a_new_id and a_date are output only, and a_params is
        /// input-output.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_add(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 8)] string a_venno, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6, dir = XFAttr.xfdir.OUTPUT)] ref string a_new_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 10, dir = XFAttr.xfdir.OUTPUT)] ref string a_date, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Six slots; every slot after the vendor number is read back after the call.
            object[] args = new object[6];
            args[0] = XF_AUTHTICKET;
            args[1] = a_venno;
            args[2] = a_new_id;
            args[3] = a_date;
            args[4] = a_params;
            args[5] = a_errmsg;
            // Slot 2 becomes a_new_id and slot 3 becomes a_date, while slots 4 and 5 feed a_params
            // and a_errmsg.
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_add", ref args);
            a_new_id = (string)args[2];
            a_date = (string)args[3];
            a_params = (string)args[4];
            a_errmsg = (string)args[5];
            return retval;
        }

        /// <summary>
        /// Carries the largest input in this file, a_notes with size 10000, alongside a_docpath of
        /// size 100. Only a_params and a_errmsg come back.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_add_doc_reg(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 5)] string a_code, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_crefor, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_docref, 
        [XFAttr(type = XFAttr.xftype.STR, size = 50)] string a_comments, 
        [XFAttr(type = XFAttr.xftype.STR, size = 10000)] string a_notes, 
        [XFAttr(type = XFAttr.xftype.STR, size = 100)] string a_docpath, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Ten slots: the ticket, seven inputs at 1 to 7, a_params at 8 and a_errmsg at 9.
            object[] args = new object[10];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_code;
            args[3] = a_crefor;
            args[4] = a_docref;
            args[5] = a_comments;
            args[6] = a_notes;
            args[7] = a_docpath;
            args[8] = a_params;
            args[9] = a_errmsg;
            // None of the seven inputs is read back, so any change the routine makes to those
            // slots does not reach the caller.
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_add_doc_reg", ref args);
            a_params = (string)args[8];
            a_errmsg = (string)args[9];
            return retval;
        }

        /// <summary>
        /// Sends a_id, a_ponum and a_poseq as inputs and returns a_params and a_errmsg.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_add_line(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_ponum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_poseq, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Six slots; a_params sits at 4 and a_errmsg at 5, the two indices read back after the
            // call.
            object[] args = new object[6];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_ponum;
            args[3] = a_poseq;
            args[4] = a_params;
            args[5] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_add_line", ref args);
            a_params = (string)args[4];
            a_errmsg = (string)args[5];
            return retval;
        }

        /// <summary>
        /// Takes a_id and a_seq as its only inputs, with the same slot layout as qr_po_irq_del_line
        /// but a different routine name.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_del_doc_reg(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_seq, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Five slots; a_params at 3 and a_errmsg at 4 are the only ones read after the call.
            object[] args = new object[5];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_seq;
            args[3] = a_params;
            args[4] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_del_doc_reg", ref args);
            a_params = (string)args[3];
            a_errmsg = (string)args[4];
            return retval;
        }

        /// <summary>
        /// Has an identical signature and slot layout to qr_po_irq_del_doc_reg. The routine name
        /// string is the only thing that tells them apart, so a copied body must have that string
        /// changed.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_del_line(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_seq, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            object[] args = new object[5];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_seq;
            args[3] = a_params;
            args[4] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_del_line", ref args);
            a_params = (string)args[3];
            a_errmsg = (string)args[4];
            return retval;
        }

        /// <summary>
        /// Sends a_comments (size 50) and a_notes (size 10000) together with a_id and a_seq.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_edit_doc_reg(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_seq, 
        [XFAttr(type = XFAttr.xftype.STR, size = 50)] string a_comments, 
        [XFAttr(type = XFAttr.xftype.STR, size = 10000)] string a_notes, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            object[] args = new object[7];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_seq;
            args[3] = a_comments;
            args[4] = a_notes;
            args[5] = a_params;
            args[6] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_edit_doc_reg", ref args);
            a_params = (string)args[5];
            a_errmsg = (string)args[6];
            return retval;
        }

        /// <summary>
        /// a_qty, a_amount and the one-character a_incgst all travel as strings, so the caller
        /// supplies them already formatted.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_edit_line(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_seq, 
        [XFAttr(type = XFAttr.xftype.STR, size = 12)] string a_qty, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_amount, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_incgst, 
        [XFAttr(type = XFAttr.xftype.STR, size = 30)] string a_comments, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Nine slots: six inputs at 1 to 6, a_params at 7 and a_errmsg at 8.
            object[] args = new object[9];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_seq;
            args[3] = a_qty;
            args[4] = a_amount;
            args[5] = a_incgst;
            args[6] = a_comments;
            args[7] = a_params;
            args[8] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_edit_line", ref args);
            a_params = (string)args[7];
            a_errmsg = (string)args[8];
            return retval;
        }

        /// <summary>
        /// Same shape as qr_po_get_sts_desc: a one-character a_sts goes in, and a_short, a_desc and
        /// a_errmsg come out at slots 2 to 4.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_get_sts_desc(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_sts, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3, dir = XFAttr.xfdir.OUTPUT)] ref string a_short, 
        [XFAttr(type = XFAttr.xftype.STR, size = 20, dir = XFAttr.xfdir.OUTPUT)] ref string a_desc, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            object[] args = new object[5];
            args[0] = XF_AUTHTICKET;
            args[1] = a_sts;
            args[2] = a_short;
            args[3] = a_desc;
            args[4] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_get_sts_desc", ref args);
            a_short = (string)args[2];
            a_desc = (string)args[3];
            a_errmsg = (string)args[4];
            return retval;
        }

        /// <summary>
        /// Sends a_sts and the one-character a_is_admin. a_sts_list comes back as a single string
        /// of up to 500 characters by its attribute, not as a collection.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_sts_chg_list(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_sts, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_is_admin, 
        [XFAttr(type = XFAttr.xftype.STR, size = 500, dir = XFAttr.xfdir.OUTPUT)] ref string a_sts_list, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // a_sts_list is output only but still occupies slot 3, so that a_errmsg lands at 4.
            object[] args = new object[5];
            args[0] = XF_AUTHTICKET;
            args[1] = a_sts;
            args[2] = a_is_admin;
            args[3] = a_sts_list;
            args[4] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_sts_chg_list", ref args);
            a_sts_list = (string)args[3];
            a_errmsg = (string)args[4];
            return retval;
        }

        /// <summary>
        /// Sends six inputs with a_id, including a_notes of size 10000, and returns a_params and
        /// a_errmsg.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_upd(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_type, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_invnum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_ref, 
        [XFAttr(type = XFAttr.xftype.STR, size = 30)] string a_comments, 
        [XFAttr(type = XFAttr.xftype.STR, size = 10000)] string a_notes, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            // Slots 7 and 8 are the only ones read back, so adding an input means shifting both
            // indices and the array length.
            object[] args = new object[9];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_type;
            args[3] = a_invnum;
            args[4] = a_ref;
            args[5] = a_comments;
            args[6] = a_notes;
            args[7] = a_params;
            args[8] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_upd", ref args);
            a_params = (string)args[7];
            a_errmsg = (string)args[8];
            return retval;
        }

        /// <summary>
        /// Sends a_id and a one-character a_sts, with a_params and a_errmsg at slots 3 and 4.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_irq_upd_sts(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 6)] string a_id, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_sts, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            object[] args = new object[5];
            args[0] = XF_AUTHTICKET;
            args[1] = a_id;
            args[2] = a_sts;
            args[3] = a_params;
            args[4] = a_errmsg;
            int retval = (int)m_xfnet.callUserMethod("qr_po_irq_upd_sts", ref args);
            a_params = (string)args[3];
            a_errmsg = (string)args[4];
            return retval;
        }

        /// <summary>
        /// Eight inputs follow the ticket, then a_errmsg before a_params as in qr_po_cancel_po.
        /// This gives the longest array in this file, at eleven slots.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_issue_po(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_ponum, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_iss_type, 
        [XFAttr(type = XFAttr.xftype.STR, size = 15)] string a_iss_againt, 
        [XFAttr(type = XFAttr.xftype.STR, size = 2)] string a_ets_code, 
        [XFAttr(type = XFAttr.xftype.STR, size = 30)] string a_ets_comments, 
        [XFAttr(type = XFAttr.xftype.STR, size = 40)] string a_ets_comments2, 
        [XFAttr(type = XFAttr.xftype.STR, size = 2)] string a_ets_addinfo, 
        [XFAttr(type = XFAttr.xftype.STR, size = 3)] string a_ets_perresp, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.INPUTOUTPUT)] ref string a_params 
        )
        {
            // Eleven slots: the ticket at 0, inputs at 1 to 8, the message at 9 and the parameters
            // at 10.
            object[] args = new object[11];
            args[0] = XF_AUTHTICKET;
            args[1] = a_ponum;
            args[2] = a_iss_type;
            args[3] = a_iss_againt;
            args[4] = a_ets_code;
            args[5] = a_ets_comments;
            args[6] = a_ets_comments2;
            args[7] = a_ets_addinfo;
            args[8] = a_ets_perresp;
            args[9] = a_errmsg;
            args[10] = a_params;
            int retval = (int)m_xfnet.callUserMethod("qr_po_issue_po", ref args);
            // The read-back indices 9 and 10 follow this method's own parameter order, not the
            // params-then-message order used by most methods here.
            a_errmsg = (string)args[9];
            a_params = (string)args[10];
            return retval;
        }

        /// <summary>
        /// Same layout as qr_po_irq_sts_chg_list but a different routine name. Status and admin
        /// flag go in, and a_sts_list and a_errmsg come out at slots 3 and 4.
        /// </summary>
        [XFAttr(type = XFAttr.xftype.INT, size = 4)]
        public int
        qr_po_sts_chg_list(
        Xf_authticket XF_AUTHTICKET, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_sts, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1)] string a_is_admin, 
        [XFAttr(type = XFAttr.xftype.STR, size = 500, dir = XFAttr.xfdir.OUTPUT)] ref string a_sts_list, 
        [XFAttr(type = XFAttr.xftype.STR, size = 1000, dir = XFAttr.xfdir.OUTPUT)] ref string a_errmsg 
        )
        {
            object[] args = new object[5];
            args[0] = XF_AUTHTICKET;
            args[1] = a_sts;
            args[2] = a_is_admin;
            args[3] = a_sts_list;
            args[4] = a_errmsg;
            // The integer result is returned without inspection, so the caller interprets its
            // value, with a_errmsg alongside it.
            int retval = (int)m_xfnet.callUserMethod("qr_po_sts_chg_list", ref args);
            a_sts_list = (string)args[3];
            a_errmsg = (string)args[4];
            return retval;
        }
    }
}
