/*
 * Declares the operations that a client object must provide: several hundred calls that each
 * return an int and hand most of their results back through ref parameters, followed by members
 * that open, share and close a connection, set a call timeout and hold a user string. Most calls
 * take an Xf_authticket as their first argument, some by value and some by ref, and most end with
 * a ref String for message text. A few calls take a user name and password, a data source or
 * nothing at all in place of a ticket. No bodies exist here, so the declarations fix only types,
 * parameter order and ref modifiers, not any order in which calls must be made.
 */
using System;
using System.Collections;

namespace LanlaRio
{
    /// <summary>
    /// A class implementing this interface must supply every member with exactly these parameter
    /// types and ref modifiers. A missing ref, a by-value ticket declared as ref, or an Int32
    /// declared as Int64 is a compile error. Changing any signature here therefore forces the same
    /// change in every implementer and every caller.
    /// </summary>
    public interface IBsnWeb
    {
        /// <summary>
        /// Takes no ticket. The cutoff date is passed as a String, and the status comes back
        /// through the caller's own variable, which must be assigned before the call because it is
        /// passed by ref.
        /// </summary>
        int qlog_activity_stop(String a_cutoff_date, ref String a_status);

        /// <summary>
        /// The three colour components come back through three ref Int32 arguments. A caller reads
        /// them from its own variables after the call, as the method returns only an int.
        /// qr_co_get_opc_colour follows the same shape, taking a String code instead of a_loc.
        /// </summary>
        int qr_ad_get_loc_colour(Xf_authticket XF_AUTHTICKET, String a_loc, ref Int32 a_red, ref Int32 a_green, ref Int32 a_blue, ref String a_errmsg);

        /// <summary>
        /// Meter kilometres and hours are Int64 here and in qr_jc_hire_update. qr_jc_hire_complete
        /// takes them as Int32, so a reading such as 3,000,000,000 fits these two calls but must be
        /// narrowed, and would overflow, before it can be passed to the completion call.
        /// </summary>
        int qr_ad_meter_reading_check(Xf_authticket XF_AUTHTICKET, String a_asset_code, String a_meter_date, Int64 a_meter_kms, Int64 a_meter_hrs, String a_meter_comment, ref String a_errmsg);

        /// <summary>
        /// a_params comes before a_errmsg here, and both are ref String. In calls such as
        /// qr_co_add_doc_reg_seq the order is reversed, so a positional caller that swaps them
        /// still compiles and silently gets the two strings in the wrong variables.
        /// </summary>
        int qr_ap_add_doc_reg(Xf_authticket XF_AUTHTICKET, String a_venno, String a_doctyp, String a_docref, String a_desc, String a_notes, String a_crefor, String a_creby, String a_alt_doc, ref String a_params, ref String a_errmsg);

        int qr_ap_del_doc_reg(Xf_authticket XF_AUTHTICKET, String a_venno, String a_seq, ref String a_params, ref String a_errmsg);

        int qr_ap_edit_doc_reg(Xf_authticket XF_AUTHTICKET, String a_venno, String a_seq, String a_desc, String a_notes, ref String a_params, ref String a_errmsg);

        int qr_ap_upd_subcon(Xf_authticket XF_AUTHTICKET, String a_vendor, String a_publ_pol, String a_publ_exp, String a_wrkc_pol, String a_wrkc_exp, ref String a_params, ref String a_errmsg);

        /// <summary>
        /// The ticket, the key, the Ivctblu record and the e-mail are all passed by ref, so the
        /// implementation can write back to any of them. Only a_mode and the name of the record
        /// type are fixed by the caller. qr_co_contact has the same shape with a Conlin1 record.
        /// </summary>
        int qr_ar_contact(ref Xf_authticket XF_AUTHTICKET, Int32 a_mode, ref String a_key, ref String a_name, ref Ivctblu IVCTBLU, ref String a_email, ref String a_errmsg);

        /// <summary>
        /// The transaction amount is an Int64 and the day count an Int32. Amounts across this
        /// interface appear as Int64, Decimal or String depending on the call, so a caller must
        /// convert to each signature's type itself.
        /// </summary>
        int qr_ar_customer_creditcheck(Xf_authticket XF_AUTHTICKET, String a_cusno, String a_option, Int64 a_trxamt, Int32 a_chkssdays, ref String a_errmsg);

        int qr_audit_time_shift(Xf_authticket xf_authticket, String a_mode, ref String a_hours, ref String a_errmsg);

        /// <summary>
        /// Every argument is a ref String, and no ticket or credentials are passed. The second to
        /// sixth parameters share their names with qr_get_login_settings, but this call adds
        /// a_compstr and a_anipath.
        /// </summary>
        int qr_bldcompstr(ref String a_compstr, ref String a_qsz_nocompw, ref String a_qsz_nousers, ref String a_version, ref String a_username, ref String a_licenceno, ref String a_anipath);

        int qr_cfg_get_all_keys(Xf_authticket xf_authticket, ref String a_keys_buffer, ref String a_errmsg);

        int qr_cfg_read(Xf_authticket xf_authticket, String a_cfg_type, String a_cfg_user, String a_cfg_id, ref String a_cfg_spec, ref String a_errmsg);

        int qr_cfg_read_comp(Xf_authticket xf_authticket, String a_id, ref String a_value, ref String a_errmsg);

        /// <summary>
        /// This is the one configuration read that takes a user name and password instead of an
        /// Xf_authticket. It can therefore be called before any ticket-returning call such as
        /// qr_login has run.
        /// </summary>
        int qr_cfg_read_sys(String a_username, String a_userpassword, String a_id, ref String a_value, ref String a_errmsg);

        int qr_cfg_user_read(Xf_authticket xf_authticket, String a_cfg_user, String a_cfg_id, ref String a_cfg_spec, ref String a_errmsg);

        int qr_cfg_user_save(Xf_authticket xf_authticket, String a_cfg_user, String a_cfg_id, String a_cfg_spec, ref String a_errmsg);

        int qr_cfg_write(Xf_authticket xf_authticket, String a_type, String a_code, String a_id, String a_value, ref String a_errmsg);

        int qr_cfg_write_comp(Xf_authticket xf_authticket, String a_id, String a_value, ref String a_errmsg);

        /// <summary>
        /// Checks a menu code without a ticket, taking only the menu string and returning text
        /// through a_errmsg.
        /// </summary>
        int qr_check_menu_access(String a_menu, ref String a_errmsg);

        int qr_co_add_doc_reg(Xf_authticket xf_authticket, Int32 a_contract, String a_doctyp, String a_docref, String a_desc, String a_notes, String a_crefor, String a_creby, ref String a_errmsg);

        /// <summary>
        /// Differs from qr_co_add_doc_reg by the ref Int32 a_docseq, which lets the sequence number
        /// come back to the caller, and by a trailing ref a_params placed after a_errmsg.
        /// </summary>
        int qr_co_add_doc_reg_seq(Xf_authticket xf_authticket, Int32 a_contract, ref Int32 a_docseq, String a_doctyp, String a_docref, String a_desc, String a_notes, String a_crefor, String a_creby, ref String a_errmsg, ref String a_params);

        int qr_co_add_var(ref Xf_authticket xf_authticket, Int32 a_contract, ref Int32 a_sequence, String a_descr, String a_reference, String a_amount, String a_inc_gst, String a_cost, String a_var_type, String a_employee, String a_reg_events, String a_notes, ref String a_params, ref String a_status, ref String a_errmsg);

        /// <summary>
        /// a_skip_warn is passed by value after the ref a_errmsg; qr_co_event_register and
        /// qr_co_event_update follow the same pattern. Positional callers must supply it last.
        /// </summary>
        int qr_co_chk_event_reg(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, ref String a_status, ref String a_fstatus, ref String a_errmsg, String a_skip_warn);

        int qr_co_contact(ref Xf_authticket xf_authticket, Int32 a_mode, ref String a_key, ref Conlin1 conlin1, ref String a_email, ref String a_errmsg);

        /// <summary>
        /// Beyond the ref Conhdra record, the caller passes a template name and event list by value
        /// and receives a_pdf_file by ref. Both sit after a_errmsg in the argument order.
        /// </summary>
        int qr_co_contract(ref Xf_authticket xf_authticket, Int32 a_mode, ref String a_key, ref Conhdra conhdra, ref String a_errmsg, String a_prt_templ, ref String a_pdf_file, String a_event_list);

        int qr_co_contract_extcopy(ref Xf_authticket xf_authticket, String a_key, String a_comp, ref String a_contract, ref String a_customer, ref String a_errmsg);

        int qr_co_create_events(ref Xf_authticket xf_authticket, Int32 a_contract, ref String a_errmsg);

        int qr_co_del_doc_reg(Xf_authticket xf_authticket, Int32 a_contract, Int32 a_docseq, ref String a_errmsg, ref String a_params);

        int qr_co_doc_reg(Xf_authticket xf_authticket, Int32 a_contract, ref Int32 a_docseq, String a_doctyp, String a_docref, String a_desc, String a_alt_docs, String a_notes, String a_crefor, String a_creby, ref String a_errmsg, ref String a_params);

        int qr_co_edit_doc_reg(Xf_authticket xf_authticket, Int32 a_contract, Int32 a_docseq, String a_doctyp, String a_docref, String a_desc, String a_notes, String a_crefor, String a_creby, ref String a_errmsg, ref String a_params);

        int qr_co_event_reforecast(ref Xf_authticket xf_authticket, Int32 a_contract, ref String a_errmsg);

        int qr_co_event_reg(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, String a_actdate, String a_params, ref String a_errmsg);

        /// <summary>
        /// Takes two Int64 amounts, plus an Int32 a_lnd_contr, which sits among the Strings.
        /// qr_co_event_update instead takes a single Int64 a_amountincgst and an Int32 a_pctcmpl,
        /// so the two calls are not interchangeable even though they share most parameter names.
        /// </summary>
        int qr_co_event_register(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, String a_actdate, String a_regdate, String a_foredate, Int64 a_amount, Int64 a_amount2, String a_reference, String a_employee, String a_gst_code, Int32 a_lnd_contr, ref String a_errmsg, String a_skip_warn);

        int qr_co_event_set_actdte(ref Xf_authticket XF_AUTHTICKET, Int32 a_contract, Int32 a_event, String a_actdate, String a_params, ref String a_errmsg);

        int qr_co_event_unregister(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, Int32 a_clearall, ref String a_errmsg);

        int qr_co_event_update(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, String a_actdate, String a_regdate, String a_foredate, Int64 a_amountincgst, Int32 a_pctcmpl, String a_reference, String a_employee, String a_gst_code, ref String a_errmsg, String a_skip_warn);

        int qr_co_get_contract_details(ref Xf_authticket xf_authticket, ref String a_result, ref String a_params, ref String a_errmsg);

        /// <summary>
        /// The ArrayList is passed by ref, so an implementation may either fill the caller's list
        /// or assign a new instance to the caller's variable. Because ArrayList is non-generic,
        /// elements come out as object and must be cast by the reader.
        /// </summary>
        int qr_co_get_contract_list(ref Xf_authticket xf_authticket, ref ArrayList xf_contract_list, ref String a_errmsg);

        int qr_co_get_current_settings(ref Xf_authticket xf_authticket, ref String a_settings, ref String a_errmsg);

        int qr_co_get_lookup_tables(ref Xf_authticket xf_authticket, ref String a_result, ref String a_params, ref String a_errmsg);

        int qr_co_get_opc_colour(ref Xf_authticket xf_authticket, String a_opc, ref Int32 a_red, ref Int32 a_green, ref Int32 a_blue, ref String a_errmsg);

        /// <summary>
        /// Columns and rows come back as two separate ref strings rather than one buffer. The _ext
        /// variant swaps the Int32 a_event for a String a_param and keeps the same outputs.
        /// </summary>
        int qr_co_get_sync_events(Xf_authticket xf_authticket, Int32 a_event, ref String a_columns, ref String a_rows, ref String a_errmsg);

        int qr_co_get_sync_events_ext(Xf_authticket xf_authticket, String a_param, ref String a_columns, ref String a_rows, ref String a_errmsg);

        int qr_co_get_user_contracts(ref Xf_authticket xf_authticket, ref String a_filename, String a_params, ref String a_errmsg);

        int qr_co_get_user_contracts_list(ref Xf_authticket xf_authticket, ref String a_result, ref String a_params, ref String a_errmsg);

        int qr_co_opcl_svclin(ref Xf_authticket xf_authticket, ref String a_key, ref String a_errmsg);

        int qr_co_set_duedate(ref Xf_authticket xf_authticket, Int32 a_contract, String a_duedate, Int32 a_clear, ref String a_errmsg);

        int qr_co_set_event_forecast(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, String a_foredate, ref String a_errmsg);

        int qr_co_set_pctcompl(Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, Int32 a_pctcompl, ref String a_errmsg);

        int qr_co_svclin(ref Xf_authticket xf_authticket, Int32 a_mode, ref String a_key, ref Svclina svclina, String a_notes, String a_vnotes, ref String a_errmsg);

        int qr_co_update_event(ref Xf_authticket XF_AUTHTICKET, Int32 a_contract, Int32 a_event, String a_foredate, Int64 a_amount, String a_reference, String a_employee, ref String a_errmsg);

        int qr_co_update_event_notes(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_event, String a_notes, ref String a_errmsg);

        int qr_co_var_event_register(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_varseq, Int32 a_event, String a_actdate, Int64 a_sellamt, Int64 a_costamt, Int64 a_gstamt, String a_reference, String a_employee, String a_gstcode, ref String a_errmsg);

        int qr_co_var_event_unregister(ref Xf_authticket xf_authticket, Int32 a_contract, Int32 a_varseq, Int32 a_event, Int32 a_clearall, ref String a_errmsg);

        int qr_copy_file(Xf_authticket xf_authticket, String a_from, String a_to, ref String a_errmsg);

        int qr_edi_get_partners(Xf_authticket XF_AUTHTICKET, String a_params, ref String a_errmsg);

        int qr_edi_log_notify(Xf_authticket XF_AUTHTICKET, String a_partner_id, String a_subscribers, String a_params, ref String a_errmsg);

        int qr_edi_po_gendoc(Xf_authticket XF_AUTHTICKET, String a_partner_id, Int32 a_max_docs, String a_params, ref String a_errmsg);

        int qr_edi_rcvdoc(Xf_authticket XF_AUTHTICKET, String a_partner_id, Int32 a_max_docs, String a_params, ref String a_errmsg);

        int qr_edi_senddoc(Xf_authticket XF_AUTHTICKET, String a_partner_id, Int32 a_max_docs, String a_params, ref String a_errmsg);

        int qr_email_capture(Xf_authticket xf_authticket, ref String a_errmsg);

        int qr_export_report(Xf_authticket xf_authticket, String a_report_name, String a_export_filename, String a_formula_string, ref String a_errmsg);

        /// <summary>
        /// Uses a data source string instead of a ticket. a_mode, a_keyval and a_buffer are all
        /// ref, so the mode the caller passes can be replaced by the call along with the key and
        /// buffer.
        /// </summary>
        int qr_frm_action(String a_datasrc, String a_method, ref Int32 a_mode, String a_action, String a_subtxt, ref String a_keyval, ref String a_buffer, ref String a_errmsg);

        int qr_frm_bld_xml_userfrm(String a_datasource, String a_form_code, ref String a_xml, ref String a_errmsg);

        /// <summary>
        /// The record count comes back in a_reccnt beside the ref Xf_bom_list. No error-message
        /// parameter exists, so the int return and the count are all a caller gets back.
        /// qr_get_item_list has the same layout.
        /// </summary>
        int qr_get_bom_list(Int32 a_mode, String a_key, ref Xf_bom_list XF_BOM_LIST, ref Int32 a_reccnt, String a_chkbomopt);

        int qr_get_contract(ref Xf_authticket XF_AUTHTICKET, Int32 a_mode, String a_keyval, ref Conhdra CONHDRA, ref String a_errmsg);

        int qr_get_contract_list(ref Xf_authticket XF_AUTHTICKET, Int32 a_mode, String a_key, ref Conhdra CONHDRA, ref Int32 a_reccnt, ref String a_errmsg);

        /// <summary>
        /// a_check_active is a bool here but an Int32 in qr_test_string, whose otherwise similar
        /// parameters also sit in a different order. Code that moves between the two must convert
        /// the flag and reorder the arguments.
        /// </summary>
        int qr_get_data(Xf_authticket xf_authticket, String a_buffer_name, String a_fields, ref String a_rows, bool a_check_active, String a_params_string, Int32 a_max_recs, ref String a_rfa, ref String a_errmsg);

        int qr_get_group_list(Xf_authticket xf_authticket, String a_id, ref String a_value, ref String a_errmsg);

        /// <summary>
        /// Returns the item through a ref Itmmasa and may also rewrite a_key. It takes neither a
        /// ticket nor an error-message string.
        /// </summary>
        int qr_get_item(Int32 a_mode, ref String a_key, ref Itmmasa ITMMASA);

        int qr_get_item_list(Int32 a_mode, String a_key, ref Xf_item_list XF_ITEM_LIST, ref Int32 a_reccnt, String a_chkbomopt);

        /// <summary>
        /// The fallback is passed by value in a_default, and the result is returned in the ref
        /// a_value. There is no message parameter.
        /// </summary>
        int qr_get_logical(Xf_authticket xf_authticket, String a_logical, ref String a_value, String a_default);

        int qr_get_login_settings(ref String a_qsz_nocompw, ref String a_qsz_nousers, ref String a_version, ref String a_username, ref String a_licenceno);

        int qr_get_login_user(ref String a_username, ref String a_fullname, ref String a_init, ref String a_odbcuser, ref String a_odbcpass);

        int qr_get_reg_value(String a_sect_key, String a_prop_key, ref String a_prop_val, String a_prop_def, ref String a_errmsg);

        int qr_get_server_time(Xf_authticket xf_authticket, ref String a_date, ref String a_time, ref String a_errmsg);

        int qr_get_usercomplist(ref String a_compstr, String a_username, String a_userpassword);

        int qr_get_vend_cats(String a_mode, ref Int32 a_ret_cnt, ref Xf_vencat XF_VENCAT);

        int qr_get_vend_list(Int32 a_mode, ref String a_key, ref Xf_vend_list XF_VEND_LIST, ref Int32 a_reccnt);

        int qr_getkeyslist(String a_prog_name, ref String a_list);

        /// <summary>
        /// The caller supplies a page number and a page size. Two counts come back by ref together
        /// with the Xf_doh_itemlist, and the qr_oe_doh_getjoblines and qr_oe_doh_getosjoblist calls
        /// use the same four paging parameters.
        /// </summary>
        int qr_im_doh_getitemlist(Xf_authticket xf_authticket, String a_item, String a_desc, Int32 a_page_num, Int32 a_page_size, ref Int32 a_totalcnt, ref Int32 a_returncnt, ref Xf_doh_itemlist xf_doh_itemlist, ref String a_errmsg);

        int qr_im_house_export(Xf_authticket xf_authticket, Int32 a_mode, ref String a_columns, ref String a_rows, ref String a_errmsg);

        int qr_im_item_import(ref Xf_authticket xf_authticket, Int32 a_mode, String a_item, String a_desc, String a_catg, String a_usrcd, String a_cstctr, String a_suom, String a_puom, String a_prcdisp, String a_active, String a_spec, ref String a_errmsg);

        int qr_im_price_import(ref Xf_authticket xf_authticket, Int32 a_mode, String a_item, String a_area, String a_date, String a_sell, String a_calc, String a_cost, String a_comment, ref String a_errmsg);

        int qr_import(Xf_authticket XF_AUTHTICKET, ref String a_buffer, ref String a_errmsg);

        int qr_import_xmlfile(Xf_authticket XF_AUTHTICKET, String a_xmlfile, ref String a_buffer, ref String a_errmsg);

        int qr_jc_acttot(Xf_authticket XF_AUTHTICKET, String a_jobnum, ref Int64 a_costtodate, ref Int64 a_accrbal, ref String a_errmsg);

        int qr_jc_add_jobinfo(Xf_authticket xf_authticket, String a_jobnum, String a_group, String a_cat, String a_code, String a_answer, ref String a_errmsg);

        int qr_jc_comtot(Xf_authticket XF_AUTHTICKET, String a_jobnum, ref Int64 a_cost, ref String a_errmsg);

        int qr_jc_forecast_create(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_sect, String a_dept, String a_cstctr, Int64 a_lab_hrs, Int64 a_lab_cost, Int64 a_mat_cost, ref String a_errmsg);

        int qr_jc_hire_add_cust_po(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_cust_po, String a_start_date, String a_end_date, String a_comment, ref String a_errmsg);

        int qr_jc_hire_add_ordlin(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_itmnum, String a_seqnum, String a_descr, String a_uom, String a_qord, String a_price, String a_disc, String a_gstcd, ref String a_errmsg);

        int qr_jc_hire_cancel(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_canc_date, String a_comment, ref String a_errmsg);

        int qr_jc_hire_check_avail(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_asset_code, String a_start_date, String a_end_date, ref String a_avail, ref String a_errmsg);

        int qr_jc_hire_complete(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_compl_date, Int32 a_meter_kms, Int32 a_meter_hrs, String a_comment, ref String a_errmsg);

        int qr_jc_hire_create(Xf_authticket XF_AUTHTICKET, ref String a_jobnum, String a_cusnum, String a_asset_code, String a_asset_type, String a_opcentre, String a_district, String a_custpo, String a_date_received, String a_date_estonhire, String a_date_estoffhire, ref String a_errmsg);

        /// <summary>
        /// Price and discount come back as ref Decimal, unlike the String and Int64 amounts
        /// elsewhere, so callers need Decimal variables for them.
        /// </summary>
        int qr_jc_hire_get_item_details(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_itmnum, ref String a_descr, ref String a_uom, ref Decimal a_price, ref Decimal a_disc, ref String a_gstcd, ref String a_errmsg);

        int qr_jc_hire_update(Xf_authticket XF_AUTHTICKET, String a_type, String a_jobnum, String a_start_date, String a_end_date, Int64 a_meter_kms, Int64 a_meter_hrs, String a_location, String a_comment, ref String a_errmsg);

        /// <summary>
        /// The user, date and time are all returned by ref, with the date and time typed as Int32
        /// rather than String. The two qr_jc_qa_close calls use the same trio.
        /// </summary>
        int qr_jc_qa_assign_user(Xf_authticket XF_AUTHTICKET, String a_jobnum, ref String a_ass_user, ref Int32 a_ass_date, ref Int32 a_ass_time, String a_option, ref String a_errmsg);

        int qr_jc_qa_close_jobhead(Xf_authticket XF_AUTHTICKET, String a_jobnum, ref String a_cls_user, ref Int32 a_cls_date, ref Int32 a_cls_time, String a_option, ref String a_errmsg);

        int qr_jc_qa_close_ordlin(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_seqnum, ref String a_cls_user, ref Int32 a_cls_date, ref Int32 a_cls_time, String a_option, ref String a_errmsg);

        /// <summary>
        /// Takes a data source string instead of a ticket, and returns the template through a ref
        /// Xf_large_buffer with a separate buffer count.
        /// </summary>
        int qr_jc_sest_get_template(String a_datasrc, String a_tmpl_code, ref Xf_large_buffer XF_LARGE_BUFFER, ref Int32 a_xml_bufcnt, ref String a_errmsg);

        int qr_jc_slsest_copy_job_heading(Xf_authticket XF_AUTHTICKET, String a_src_jobnum, String a_src_section, String a_src_heading, String a_dst_jobnum, String a_dst_section, String a_dst_heading, Int32 a_fl_upd_mgn, ref String a_errmsg);

        int qr_jc_slsest_copy_job_paragraph(Xf_authticket XF_AUTHTICKET, String a_src_key, String a_dst_key, Int32 a_fl_upd_mgn, String a_cpy_opt, ref String a_errmsg, ref String a_params);

        int qr_jc_slsest_copy_tmpl_to_job(ref Xf_authticket XF_AUTHTICKET, String a_src_template, String a_src_heading, String a_dst_jobnum, String a_dst_section, String a_dst_heading, ref String a_errmsg);

        /// <summary>
        /// a_mode is ref, so the value passed in may be replaced. a_connid is a by-value Int32, as
        /// in qr_session_log.
        /// </summary>
        int qr_jc_slsest_jobsect_inuse(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_sect, ref Int32 a_mode, Int32 a_connid, ref String a_errmsg);

        int qr_jc_slsest_updheading(Xf_authticket XF_AUTHTICKET, Int32 a_mode, String a_jobnum, String a_section, String a_heading, String a_desc, String a_stsopt, ref String a_errmsg);

        /// <summary>
        /// qr_jc_slsest_upditem_ovr repeats this parameter list and appends a_uprice and a_spec
        /// after a_errmsg. Switching between the two requires adding those trailing arguments.
        /// </summary>
        int qr_jc_slsest_upditem(Xf_authticket XF_AUTHTICKET, ref String a_keyval, String a_rectype, String a_jobnum, String a_section, String a_heading, String a_paragraph, String a_itemno, String a_desc, String a_chkd, String a_qty, String a_prcflg, ref Int32 a_mode, ref String a_errmsg);

        int qr_jc_slsest_upditem_ovr(Xf_authticket XF_AUTHTICKET, ref String a_keyval, String a_rectype, String a_jobnum, String a_section, String a_heading, String a_paragraph, String a_itemno, String a_desc, String a_chkd, String a_qty, String a_prcflg, ref Int32 a_mode, ref String a_errmsg, String a_uprice, String a_spec);

        int qr_jc_upd_jobinfo(Xf_authticket xf_authticket, String a_key, String a_answer, ref String a_errmsg);

        int qr_jc_update_status(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_jobsts, String a_comments, ref String a_errmsg);

        /// <summary>
        /// The maximum user count is written back through a ref Int32.
        /// </summary>
        int qr_license_active(Xf_authticket XF_AUTHTICKET, String a_producer, String a_product, ref Int32 a_maxusers, ref String a_errmsg);

        /// <summary>
        /// The token is returned through a ref Int32. qr_license_logout takes the same producer,
        /// product, seat and device, but receives the token by value, so a caller holds it in its
        /// own variable between the two calls.
        /// </summary>
        int qr_license_login(Xf_authticket XF_AUTHTICKET, String a_producer, String a_product, Int32 a_seat, String a_device, ref Int32 a_token, ref String a_errmsg);

        int qr_license_logout(Xf_authticket XF_AUTHTICKET, String a_producer, String a_product, Int32 a_seat, String a_device, Int32 a_token, ref String a_errmsg);

        int qr_load_menu(Xf_authticket xf_authticket, ref String a_errmsg);

        int qr_log_activity_purge(String a_cutoff_date, ref String a_status);

        /// <summary>
        /// This is the only output parameter here that uses an o_ prefix. The activity key still
        /// comes back through ref like every other result.
        /// </summary>
        int qr_log_activity_start(String a_menu, String a_type, String a_extra, String a_recordkey, ref String o_activity_key);

        /// <summary>
        /// Takes only a menu string and returns nothing through parameters. qlog_activity_stop,
        /// near the top, has a different parameter list entirely.
        /// </summary>
        int qr_log_activity_stop(String a_menu);

        /// <summary>
        /// The username, password, company and workstation values are passed by value. The full
        /// name, initials, session and connection ids, the Xf_authticket and a parameter string
        /// come back by ref. The message parameter is named a_errtxt here rather than a_errmsg.
        /// </summary>
        int qr_login(String a_username, String a_password, ref String a_fullname, ref String a_userinit, String a_company, String a_comppw, String a_wrkstat_name, String a_wrkstat_ip, ref Int32 a_sessionid, ref Int32 a_connectid, ref Xf_authticket xf_authticket, ref String a_errtxt, ref String a_params_string);

        /// <summary>
        /// Takes the ticket by value, so the implementation cannot replace the caller's ticket
        /// variable through this call.
        /// </summary>
        int qr_logout(Xf_authticket xf_authticket, ref String a_errtxt);

        /// <summary>
        /// qr_memo and qr_memo_string have identical parameter lists: an action code, a file name,
        /// a ref spec and eight key segments passed by value. Callers must fill all eight
        /// positions, even with empty strings.
        /// </summary>
        int qr_memo(Xf_authticket xf_authticket, Int32 a_action, String a_filename, ref String a_spec, String a_key_seg1, String a_key_seg2, String a_key_seg3, String a_key_seg4, String a_key_seg5, String a_key_seg6, String a_key_seg7, String a_key_seg8, ref String a_errmsg);

        int qr_memo_string(Xf_authticket xf_authticket, Int32 a_action, String a_filename, ref String a_spec, String a_key_seg1, String a_key_seg2, String a_key_seg3, String a_key_seg4, String a_key_seg5, String a_key_seg6, String a_key_seg7, String a_key_seg8, ref String a_errmsg);

        int qr_memo_update(Xf_authticket xf_authticket, Int32 a_type, String a_id, String a_memo, ref String a_errmsg);

        int qr_oe_doh_getjobdetails(Xf_authticket XF_AUTHTICKET, String a_jobnum, ref Xf_doh_jobdetail XF_DOH_JOBDETAIL, ref String a_comments, ref String a_errmsg);

        int qr_oe_doh_getjoblines(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_vendor, Int32 a_page_num, Int32 a_page_size, ref Int32 a_totalcnt, ref Int32 a_returncnt, ref Xf_doh_jobline XF_DOH_JOBLINE, ref String a_errmsg);

        int qr_oe_doh_getlinedetails(Xf_authticket XF_AUTHTICKET, String a_jobnum, Int32 a_seqnum, ref String a_vendor, ref String a_item, ref String a_uom, ref String a_oqty, ref String a_qty, ref String a_loc, ref String a_desc, ref String a_comments, ref String a_notes, ref String a_warr_make, ref String a_warr_model, ref String a_warr_serno, ref String a_warr_date, ref String a_warr_notes, ref String a_errmsg);

        int qr_oe_doh_getosjoblist(Xf_authticket XF_AUTHTICKET, Int32 a_option, String a_code, Int32 a_page_num, Int32 a_page_size, ref Int32 a_totalcnt, ref Int32 a_returncnt, ref Xf_doh_joblist XF_DOH_JOBLIST, ref String a_errmsg);

        int qr_oe_doh_getosjobsum(Xf_authticket XF_AUTHTICKET, Int32 a_option, String a_code, ref Int32 a_totalcnt, ref Xf_doh_jobsum XF_DOH_JOBSUM, ref String a_errmsg);

        int qr_oe_doh_jobline_update(Xf_authticket XF_AUTHTICKET, Int32 a_option, String a_jobnum, String a_vendor, Int32 a_seqnum, String a_item, String a_qty, String a_loc, String a_notes, String a_warr_make, String a_warr_model, String a_warr_serno, String a_warr_date, String a_warr_notes, ref String a_errmsg);

        int qr_oe_fm_add_clmrule(Xf_authticket XF_AUTHTICKET, String a_itmnum, String a_code, String a_qty, String a_values, String a_desc, ref String a_errmsg);

        int qr_oe_fm_add_ordlin(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_vendor, String a_itmnum, String a_descr, String a_position, String a_qord, String a_cost, ref String a_errmsg);

        int qr_oe_fm_del_clmrule(Xf_authticket XF_AUTHTICKET, String a_key, ref String a_errmsg);

        int qr_oe_fm_del_ordlin(Xf_authticket XF_AUTHTICKET, String a_key, ref String a_errmsg);

        int qr_oe_fm_upd_clmrule(Xf_authticket XF_AUTHTICKET, String a_key, String a_itmnum, String a_code, String a_qty, String a_values, String a_descr, ref String a_errmsg);

        int qr_oe_fm_upd_ordlin(Xf_authticket XF_AUTHTICKET, String a_key, String a_itmnum, String a_descr, String a_position, String a_qord, String a_cost, ref String a_errmsg);

        /// <summary>
        /// Takes no arguments and returns only an int.
        /// </summary>
        int qr_output_env();

        int qr_po_alloc_po(Xf_authticket XF_AUTHTICKET, String a_jobnum, String a_cstctr, String a_venno, ref String a_ponum, ref String a_params, ref String a_errmsg);

        int qr_po_cancel_po(Xf_authticket XF_AUTHTICKET, String a_ponum, String a_reason, String a_mode, String a_value, ref String a_errmsg, ref String a_params);

        int qr_po_get_sts_desc(Xf_authticket XF_AUTHTICKET, String a_sts, ref String a_short, ref String a_desc, ref String a_errmsg);

        int qr_po_irq_add(Xf_authticket XF_AUTHTICKET, String a_venno, ref String a_new_id, ref String a_date, ref String a_params, ref String a_errmsg);

        int qr_po_irq_add_doc_reg(Xf_authticket XF_AUTHTICKET, String a_id, String a_code, String a_crefor, String a_docref, String a_comments, String a_notes, String a_docpath, ref String a_params, ref String a_errmsg);

        int qr_po_irq_add_line(Xf_authticket XF_AUTHTICKET, String a_id, String a_ponum, String a_poseq, ref String a_params, ref String a_errmsg);

        int qr_po_irq_del_doc_reg(Xf_authticket XF_AUTHTICKET, String a_id, String a_seq, ref String a_params, ref String a_errmsg);

        int qr_po_irq_del_line(Xf_authticket XF_AUTHTICKET, String a_id, String a_seq, ref String a_params, ref String a_errmsg);

        int qr_po_irq_edit_doc_reg(Xf_authticket XF_AUTHTICKET, String a_id, String a_seq, String a_comments, String a_notes, ref String a_params, ref String a_errmsg);

        int qr_po_irq_edit_line(Xf_authticket XF_AUTHTICKET, String a_id, String a_seq, String a_qty, String a_amount, String a_incgst, String a_comments, ref String a_params, ref String a_errmsg);

        int qr_po_irq_get_sts_desc(Xf_authticket XF_AUTHTICKET, String a_sts, ref String a_short, ref String a_desc, ref String a_errmsg);

        int qr_po_irq_sts_chg_list(Xf_authticket XF_AUTHTICKET, String a_sts, String a_is_admin, ref String a_sts_list, ref String a_errmsg);

        int qr_po_irq_upd(Xf_authticket XF_AUTHTICKET, String a_id, String a_type, String a_invnum, String a_ref, String a_comments, String a_notes, ref String a_params, ref String a_errmsg);

        int qr_po_irq_upd_sts(Xf_authticket XF_AUTHTICKET, String a_id, String a_sts, ref String a_params, ref String a_errmsg);

        int qr_po_issue_po(Xf_authticket XF_AUTHTICKET, String a_ponum, String a_iss_type, String a_iss_againt, String a_ets_code, String a_ets_comments, String a_ets_comments2, String a_ets_addinfo, String a_ets_perresp, ref String a_errmsg, ref String a_params);

        int qr_po_sts_chg_list(Xf_authticket XF_AUTHTICKET, String a_sts, String a_is_admin, ref String a_sts_list, ref String a_errmsg);

        int qr_po_upd_callup(Xf_authticket XF_AUTHTICKET, String a_ponum, String a_venno, String a_callup_status, String a_callup_date, String a_callup_expdate, String a_callup_user, String a_callup_notes, ref String a_errmsg);

        int qr_po_upd_supplier(Xf_authticket XF_AUTHTICKET, String a_ponum, String a_venno, ref String a_errmsg);

        /// <summary>
        /// Extends the qr_login parameter list with ref vendor, vendor-contact Int32 and customer
        /// outputs, inserted after the initials. Positional callers cannot reuse a qr_login
        /// argument list.
        /// </summary>
        int qr_portal_login(String a_username, String a_password, ref String a_fullname, ref String a_userinit, ref String a_vendor, ref Int32 a_vencont, ref String a_customer, String a_company, String a_comppw, String a_wrkstat_name, String a_wrkstat_ip, ref Int32 a_sessionid, ref Int32 a_connectid, ref Xf_authticket xf_authticket, ref String a_errtxt, ref String a_params_string);

        int qr_pr_add_ts_head(Xf_authticket xf_authticket, String a_sheet_type, String a_sheet_id, String a_empno, String a_date, String a_plant_id, String a_ts_sts, String a_job_ts, String a_weekly_hrs, String a_jobnum, String a_payend_date, String a_created_by, ref String a_errmsg);

        int qr_pr_add_ts_line(Xf_authticket xf_authticket, String a_sheet_id, String a_date, String a_time, String a_empno, String a_jobnum, String a_section, String a_cstctr, String a_dept, String a_actcde, String a_tshcat, String a_type, String a_hours, String a_award, String a_rate, String a_baserate, String a_origrate, String a_adcode, String a_adamt, ref String a_errmsg);

        /// <summary>
        /// The Prtshda record is passed by ref in this call and in the ready, unready, unapprove
        /// and can-approve calls. That allows each of them to write back into the caller's record.
        /// </summary>
        int qr_pr_approve_ts(ref Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_errmsg);

        int qr_pr_calc_ts_adamt(Xf_authticket xf_authticket, String a_sheet_id, String a_empno, String a_jobnum, String a_section, String a_cstctr, String a_dept, String a_actcde, String a_tshcat, String a_type, String a_hours, String a_award, String a_rate, String a_baserate, String a_origrate, String a_adcode, ref Int32 a_adamt, ref String a_errmsg);

        int qr_pr_calc_ts_rate(Xf_authticket xf_authticket, String a_empno, String a_jobnum, String a_award, String a_type, ref Int32 a_baserate, ref Int32 a_rate, ref String a_errmsg);

        int qr_pr_chk_access_all_emp(ref Xf_authticket xf_authticket, ref String a_errmsg);

        int qr_pr_chk_can_approve_ts(ref Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_errmsg);

        int qr_pr_del_ts_head(Xf_authticket xf_authticket, String a_key, ref String a_errmsg);

        int qr_pr_del_ts_line(Xf_authticket xf_authticket, String a_key, ref String a_errmsg);

        int qr_pr_get_last_paydate(Xf_authticket xf_authticket, ref String a_lastpaydate, ref Int32 a_lastday, ref String a_errmsg);

        int qr_pr_get_last_week_day(Xf_authticket XF_AUTHTICKET, ref Int32 a_lastday, ref String a_errmsg);

        /// <summary>
        /// Both data tables are passed by ref, so the implementation may replace the caller's
        /// instances. The employee is an Int32 here, whereas elsewhere in payroll calls employee
        /// numbers are Strings.
        /// </summary>
        int qr_pr_get_ts_data(Xf_authticket xf_authticket, ref PrtshdaDT a_ts_dt, ref PrtslndDT a_ts_lines_dt, Int32 a_employee, bool a_current_only, String a_status_list, ref String a_errmsg);

        int qr_pr_get_ts_jobs(Xf_authticket xf_authticket, ref String a_jobs, ref String a_errmsg);

        int qr_pr_jc_transfer_ts(Xf_authticket xf_authticket, ref String a_errmsg);

        int qr_pr_list_rate_type(Xf_authticket xf_authticket, ref String a_rate_list, ref String a_errmsg);

        int qr_pr_myosh_employee_xml(ref Xf_authticket xf_authticket, ref String a_params, ref String a_errmsg);

        int qr_pr_myosh_site_xml(ref Xf_authticket xf_authticket, ref String a_params, ref String a_errmsg);

        int qr_pr_myosh_workhours_xml(ref Xf_authticket xf_authticket, ref String a_params, ref String a_errmsg);

        int qr_pr_prtshda_get(ref Xf_authticket xf_authticket, String a_key, ref Prtshda prtshda, ref String a_errmsg);

        int qr_pr_prtshda_tot(ref Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_errmsg);

        int qr_pr_prtslnd_add(ref Xf_authticket xf_authticket, ref Prtslnd prtslnd, ref Prtshda prtshda, ref String a_errmsg);

        /// <summary>
        /// The Prtslnd line is passed by value, whereas qr_pr_prtslnd_add takes it and its Prtshda
        /// by ref. A caller cannot get an updated line back from a delete.
        /// </summary>
        int qr_pr_prtslnd_del(ref Xf_authticket xf_authticket, Prtslnd prtslnd, ref String a_errmsg);

        int qr_pr_ready_ts(ref Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_errmsg);

        int qr_pr_ts_empdefs(Xf_authticket xf_authticket, String a_empno, ref String a_dept, ref String a_actcde, ref String a_award, ref String a_errmsg);

        int qr_pr_unapprove_ts(ref Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_errmsg);

        int qr_pr_unready_ts(ref Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_errmsg);

        int qr_pr_upd_ts_head(Xf_authticket xf_authticket, String a_sheet_id, String a_empno, String a_date, String a_plant_id, String a_ts_sts, String a_weekly_hrs, String a_jobnum, String a_payend_date, String a_approved_by, ref String a_errmsg);

        int qr_pr_upd_ts_line(Xf_authticket xf_authticket, String a_key, String a_date, String a_time, String a_empno, String a_jobnum, String a_section, String a_cstctr, String a_dept, String a_actcde, String a_tshcat, String a_type, String a_hours, String a_award, String a_rate, String a_baserate, String a_origrate, String a_adcode, String a_adamt, ref String a_errmsg);

        /// <summary>
        /// Starts five groups of five calls, one group each for Prtshda, Prtslna, Prtslnb, Prtslnc
        /// and Prtslnd, all with the same layout. Defaults passes the record by ref with a String
        /// mode. Fetch takes a criteria string and returns the record and a_rawdata by ref. Insert
        /// and update pass both by ref. Delete takes the record and a_rawdata by value.
        /// </summary>
        int qr_prtshda_defaults(Xf_authticket xf_authticket, ref Prtshda prtshda, String a_mode, ref String a_errmsg);

        int qr_prtshda_delete(Xf_authticket xf_authticket, Prtshda prtshda, String a_rawdata, ref String a_errmsg);

        int qr_prtshda_fetch(Xf_authticket xf_authticket, String a_criteria, ref Prtshda prtshda, ref String a_rawdata, ref String a_errmsg);

        int qr_prtshda_insert(Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_rawdata, ref String a_errmsg);

        int qr_prtshda_update(Xf_authticket xf_authticket, ref Prtshda prtshda, ref String a_rawdata, ref String a_errmsg);

        /// <summary>
        /// Same five-call layout as the Prtshda group, applied to Prtslna.
        /// </summary>
        int qr_prtslna_defaults(Xf_authticket xf_authticket, ref Prtslna prtslna, String a_mode, ref String a_errmsg);

        int qr_prtslna_delete(Xf_authticket xf_authticket, Prtslna prtslna, String a_rawdata, ref String a_errmsg);

        int qr_prtslna_fetch(Xf_authticket xf_authticket, String a_criteria, ref Prtslna prtslna, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslna_insert(Xf_authticket xf_authticket, ref Prtslna prtslna, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslna_update(Xf_authticket xf_authticket, ref Prtslna prtslna, ref String a_rawdata, ref String a_errmsg);

        /// <summary>
        /// Same five-call layout, applied to Prtslnb.
        /// </summary>
        int qr_prtslnb_defaults(Xf_authticket xf_authticket, ref Prtslnb prtslnb, String a_mode, ref String a_errmsg);

        int qr_prtslnb_delete(Xf_authticket xf_authticket, Prtslnb prtslnb, String a_rawdata, ref String a_errmsg);

        int qr_prtslnb_fetch(Xf_authticket xf_authticket, String a_criteria, ref Prtslnb prtslnb, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslnb_insert(Xf_authticket xf_authticket, ref Prtslnb prtslnb, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslnb_update(Xf_authticket xf_authticket, ref Prtslnb prtslnb, ref String a_rawdata, ref String a_errmsg);

        /// <summary>
        /// Same five-call layout, applied to Prtslnc.
        /// </summary>
        int qr_prtslnc_defaults(Xf_authticket xf_authticket, ref Prtslnc prtslnc, String a_mode, ref String a_errmsg);

        int qr_prtslnc_delete(Xf_authticket xf_authticket, Prtslnc prtslnc, String a_rawdata, ref String a_errmsg);

        int qr_prtslnc_fetch(Xf_authticket xf_authticket, String a_criteria, ref Prtslnc prtslnc, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslnc_insert(Xf_authticket xf_authticket, ref Prtslnc prtslnc, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslnc_update(Xf_authticket xf_authticket, ref Prtslnc prtslnc, ref String a_rawdata, ref String a_errmsg);

        /// <summary>
        /// Same five-call layout, applied to Prtslnd.
        /// </summary>
        int qr_prtslnd_defaults(Xf_authticket xf_authticket, ref Prtslnd prtslnd, String a_mode, ref String a_errmsg);

        int qr_prtslnd_delete(Xf_authticket xf_authticket, Prtslnd prtslnd, String a_rawdata, ref String a_errmsg);

        int qr_prtslnd_fetch(Xf_authticket xf_authticket, String a_criteria, ref Prtslnd prtslnd, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslnd_insert(Xf_authticket xf_authticket, ref Prtslnd prtslnd, ref String a_rawdata, ref String a_errmsg);

        int qr_prtslnd_update(Xf_authticket xf_authticket, ref Prtslnd prtslnd, ref String a_rawdata, ref String a_errmsg);

        int qr_qimptlb(Xf_authticket xf_authticket, ref String a_errmsg);

        int qr_qimptli(Xf_authticket xf_authticket, ref String a_errmsg);

        /// <summary>
        /// Options and parameters are passed as strings, and the result comes back in the ref
        /// a_buffer. qr_update takes an extra Int32 a_mode in front of the option and has the same
        /// buffer output.
        /// </summary>
        int qr_query(Xf_authticket XF_AUTHTICKET, String a_option, String a_params, ref String a_buffer, ref String a_errtxt);

        int qr_report(Xf_authticket XF_AUTHTICKET, String a_qry_name, String a_out_option, String a_out_file, String a_rpt_name, ref String a_errmsg, ref String a_params);

        int qr_sec_check(Xf_authticket xf_authticket, String a_module, Int32 a_id, ref String a_errmsg);

        int qr_sec_menu_bld_xml(ref Xf_authticket XF_AUTHTICKET, String a_username, String a_menu_code, ref String a_xml, ref String a_errmsg);

        /// <summary>
        /// a_connid follows the ref a_errmsg, so it is the last positional argument. No ticket is
        /// passed.
        /// </summary>
        int qr_session_log(String a_option, String a_buffer, ref String a_errmsg, Int32 a_connid);

        int qr_sf_batch_upd_employee(String a_datasrc, String a_batchid, String a_emplist, Int32 a_mode, ref String a_errmsg);

        int qr_sf_build_dept_xml(String a_datasource, String a_form, String a_dept, ref String a_xmlstr, ref String a_errmsg);

        int qr_test(ref String a_data);

        /// <summary>
        /// Passes an Xf_test by ref as its only argument.
        /// </summary>
        int qr_test_juldate(ref Xf_test XF_TEST);

        int qr_test_string(Xf_authticket xf_authticket, String a_table_name, String a_buffer_name, ref String a_rows, String a_fields, Int32 a_check_active, Int32 a_max_recs, ref String a_rfa, ref String a_errmsg);

        int qr_upd_field(Xf_authticket xf_authticket, String a_key, String a_field, String a_value, ref String a_errmsg);

        /// <summary>
        /// Takes no ticket. The buffer name and key are passed by value, and the outcome comes back
        /// only through a_status and the int return.
        /// </summary>
        int qr_upd_syncsys(String a_buffer_name, String a_key, ref String a_status);

        int qr_update(Xf_authticket XF_AUTHTICKET, Int32 a_mode, String a_option, String a_params, ref String a_buffer, ref String a_errmsg);

        int qr_validateticket(Xf_authticket xf_authticket, ref String a_errmsg);

        int qr_xi_add_extrainfo(Xf_authticket xf_authticket, String a_module, String a_refcode, String a_code, String a_anscode, String a_answer, ref String a_errmsg);

        int qr_xi_del_extrainfo(Xf_authticket xf_authticket, String a_key, ref String a_errmsg);

        int qr_xi_upd_extrainfo(Xf_authticket xf_authticket, String a_key, String a_anscode, String a_answer, ref String a_errmsg);

        /// <summary>
        /// connect has three overloads, chosen by argument count: none, host and port, or host,
        /// port and a minimum and maximum port. Each returns void, so a failure can reach the
        /// caller only as an exception.
        /// </summary>
        void connect();

        void connect(String hostIP, Int32 hostPort, Int32 minPort, Int32 maxPort);

        void connect(String hostIP, Int32 hostPort);

        /// <summary>
        /// Returns void and takes no arguments.
        /// </summary>
        void disconnect();

        /// <summary>
        /// Both values are ref and may be written back by the implementation. debugStart takes
        /// nothing and returns nothing.
        /// </summary>
        void debugInit(ref String hexip, ref Int32 port);

        void debugStart();

        /// <summary>
        /// The return type matches shareConnect's parameter type, so the value from one instance's
        /// getConnect can be handed to another instance's shareConnect. Because both are typed
        /// Object, the compiler does not check what is passed.
        /// </summary>
        Object getConnect();

        void shareConnect(Object connect);

        /// <summary>
        /// The timeout is an Int32 number of seconds. The declaration puts no range on it.
        /// </summary>
        void setCallTimeout(Int32 seconds);

        /// <summary>
        /// Paired with getUserString, which takes no arguments and returns a String.
        /// </summary>
        void setUserString(String userString);

        String getUserString();
    }
}
