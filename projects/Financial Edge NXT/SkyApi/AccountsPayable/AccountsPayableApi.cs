namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "8.6.6221.23503")]
    public class AccountsPayableApi : PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientApi
    {
        private string _baseUrl = "https://api.sky.eltelix.com/accountspayable/v1";
        
        public AccountsPayableApi(PriraTor.Connectors.FinancialEdgeNxt.SkyApi.ISession session) : 
                base(session)
        {
        }
        
        /// <summary>
        /// The Type, File, or Link property must be specified. Rate limit applies.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="attachment">body model</param>
        /// <param name="cancellation_token">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        public async System.Threading.Tasks.Task<CreatedResultOfInt32> CreateInvoiceAttachmentAsync(PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Models.AccountsPayable.Attachment attachment, System.Threading.CancellationToken cancellation_token = default(System.Threading.CancellationToken))
        {
            var url = BaseUrl + "/invoices/attachments";
            
            using (var client = await CreateHttpClientAsync(cancellation_token).ConfigureAwait(false))
            {
                var request = new System.Net.Http.HttpRequestMessage();
                request.Method = new System.Net.Http.HttpMethod("POST");
                request.RequestUri = new System.Uri(url, System.UriKind.Absolute);
                request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                if (attachment.Type == PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Models.AccountsPayable.AttachmentType.Physical) {
                    var stream = new System.Net.Http.StreamContent(attachment.File.InputStream);
                    stream.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(attachment.File.ContentType);
                    var formData = new System.Net.Http.MultipartFormDataContent();
                    formData.Add(stream, "File", attachment.File.FileName);
                    formData.Add(new System.Net.Http.StringContent(attachment.ParentId.ToString()), "ParentId");
                    formData.Add(new System.Net.Http.StringContent(attachment.Name), "Name");
                    formData.Add(new System.Net.Http.StringContent(attachment.Type.ToString()), "Type");
                    formData.Add(new System.Net.Http.StringContent(attachment.MediaType), "MediaType");
                    request.Content = formData;
                } else {
                    var json = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(attachment), System.Text.Encoding.UTF8);
                    json.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    request.Content = json;
                }
                
                var response = await client.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellation_token).ConfigureAwait(false);

                await ProcessResponseAsync(client, response).ConfigureAwait(false);

                var responseData = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status = ((int)response.StatusCode).ToString();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<CreatedResultOfInt32>(System.Text.Encoding.UTF8.GetString(responseData, 0, responseData.Length));
                    }
                    catch (System.Exception exception)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", response.StatusCode.ToString(), responseData, exception);
                    }
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the request is not in the correct format.", status, responseData, null);
                else if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to add attachments.", status, responseData, null);
                else
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + status + ").", status, responseData, null);
            }
        }
        
        /// <summary>
        /// Returned when successful. Rate limit applies.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellation_token">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<TransactionCode>> TransactionCodeListAsync(System.Threading.CancellationToken cancellation_token = default(System.Threading.CancellationToken))
        {
            var url = string.Format("{0}/transactioncodes", BaseUrl);
            return this.GetJsonAsync<System.Collections.Generic.List<TransactionCode>>(url, cancellation_token);
        }
        
        /// <summary>
        /// Returned when successful. Rate limit applies.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellation_token">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<TransactionCodeValue>> TransactionCodeValueListAsync(int transaction_code_id, System.Threading.CancellationToken cancellation_token = default(System.Threading.CancellationToken))
        {
            var url = string.Format("{0}/transactioncodes/{1}/values", BaseUrl, transaction_code_id);
            return this.GetJsonAsync<System.Collections.Generic.List<TransactionCodeValue>>(url, cancellation_token);
        }
        
        public string BaseUrl 
        {
            get { return _baseUrl; }
            set { _baseUrl = value; }
        }
        
        /// <summary>
        /// Get a collection of invoice summaries.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="invoice_status">If blank, gets both outstanding and paid invoices. Otherwise, gets invoices of the specified status.</param>
        /// <param name="offset">Number of invoices to offset the request from the first invoice. Blank defaults to 0.</param>
        /// <param name="limit">Number of invoices to return, from offset. Blank defaults to the tenant configuration API limit, which you can set from "Configuration Tool -&gt; Global Parameters -&gt; Service Assembly Parameters"</param>
        /// <param name="to_date">End of date range. Only invoices on or before this date will be returned. Blank defaults to today</param>
        /// <param name="from_date">Start of date range. Only invoices on or after this date will be returned. Blank defaults to January 1st, 1900.</param>
        /// <param name="vendor_name">Vendor search string. This will match any invoice from a vendor whose short name, lookup id, or name matches this string.</param>
        public System.Threading.Tasks.Task<ApiCollectionOfInvoiceSummary> InvoiceListAsync(int? offset, int? limit, string to_date, string from_date, Invoice_status? invoice_status, string vendor_name)
        {
            return InvoiceListAsync(offset, limit, to_date, from_date, invoice_status, vendor_name, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Get a collection of invoice summaries.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="invoice_status">If blank, gets both outstanding and paid invoices. Otherwise, gets invoices of the specified status.</param>
        /// <param name="offset">Number of invoices to offset the request from the first invoice. Blank defaults to 0.</param>
        /// <param name="limit">Number of invoices to return, from offset. Blank defaults to the tenant configuration API limit, which you can set from "Configuration Tool -&gt; Global Parameters -&gt; Service Assembly Parameters"</param>
        /// <param name="to_date">End of date range. Only invoices on or before this date will be returned. Blank defaults to today</param>
        /// <param name="from_date">Start of date range. Only invoices on or after this date will be returned. Blank defaults to January 1st, 1900.</param>
        /// <param name="vendor_name">Vendor search string. This will match any invoice from a vendor whose short name, lookup id, or name matches this string.</param>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<ApiCollectionOfInvoiceSummary> InvoiceListAsync(int? offset, int? limit, string to_date, string from_date, Invoice_status? invoice_status, string vendor_name, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"invoices"}?";
            if (offset != null)
            {
                url_ += $"offset={System.Uri.EscapeDataString(offset.Value.ToString())}&";
            }
            if (limit != null)
            {
                url_ += $"limit={System.Uri.EscapeDataString(limit.Value.ToString())}&";
            }
            if (to_date != null)
            {
                url_ += $"to_date={System.Uri.EscapeDataString(to_date.ToString())}&";
            }
            if (from_date != null)
            {
                url_ += $"from_date={System.Uri.EscapeDataString(from_date.ToString())}&";
            }
            if (invoice_status != null)
            {
                url_ += $"invoice_status={System.Uri.EscapeDataString(invoice_status.Value.ToString())}&";
            }
            if (vendor_name != null)
            {
                url_ += $"vendor_name={System.Uri.EscapeDataString(vendor_name.ToString())}&";
            }
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    ApiCollectionOfInvoiceSummary result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiCollectionOfInvoiceSummary>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ == "400")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the request is not in the correct format.", status_, responseData_, null);
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view invoices.", status_, responseData_, null);
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Creates a new Financial Edge invoice.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<CreatedResultOfInt32> CreateInvoiceAsync(CreateInvoice createInvoice)
        {
            return CreateInvoiceAsync(createInvoice, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Creates a new Financial Edge invoice.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<CreatedResultOfInt32> CreateInvoiceAsync(CreateInvoice createInvoice, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"invoices"}";
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
              var request_ = new System.Net.Http.HttpRequestMessage();
              request_.Content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(createInvoice));
              request_.Content.Headers.ContentType.MediaType = "application/json";
              request_.Method = new System.Net.Http.HttpMethod("POST");
              request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
              request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
              
              var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
              await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
              
              var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
              var status_ = ((int)response_.StatusCode).ToString();
              if (status_ == "200")
              {
                  CreatedResultOfInt32 result_ = null;
                  try
                  {
                    if (responseData_.Length != 0)
                    {
                        result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<CreatedResultOfInt32>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                    }
                    return result_;
                  }
                  catch (System.Exception exception_)
                  {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                  }
              }
              else
              if (status_ == "400")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the request is not in the correct format.", status_, responseData_, null);
              }
              else
              if (status_ == "403")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to create an invoice.", status_, responseData_, null);
              }
              else
              if (status_ != "200" && status_ != "204")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
              }
              
              return null;
            }
        }
    
        
        /// <summary>
        /// Gets collection of vendor summaries.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="offset">Number of vendor to offset the request from the first vendor. Blank defaults to 0.</param>
        /// <param name="limit">Number of vendors to return, from offset. Blank defaults to the tenant configuration API limit, which you can set from "Configuration Tool -&gt; Global Parameters -&gt; Service Assembly Parameters"</param>
        /// <param name="vendor_name">Search string for vendor name and shortname.</param>
        /// <param name="ui_vendor_id">Lookup ID for the vendor (PAMASTER.PAM_UI_VENDOR).</param>
        public System.Threading.Tasks.Task<ApiCollectionOfVendorSummary> VendorListAsync(int? offset, int? limit, string vendor_name = null, Status? status = null, string ui_vendor_id = null)
        {
            return VendorListAsync(offset, limit, vendor_name, status, ui_vendor_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets collection of vendor summaries.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="offset">Number of vendor to offset the request from the first vendor. Blank defaults to 0.</param>
        /// <param name="limit">Number of vendors to return, from offset. Blank defaults to the tenant configuration API limit, which you can set from "Configuration Tool -&gt; Global Parameters -&gt; Service Assembly Parameters"</param>
        /// <param name="vendor_name">Search string for vendor name and shortname.</param>
        /// <param name="ui_vendor_id">Lookup ID for the vendor (PAMASTER.PAM_UI_VENDOR).</param>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<ApiCollectionOfVendorSummary> VendorListAsync(int? offset, int? limit, string vendor_name, Status? status, string ui_vendor_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors"}?";
            if (offset != null)
            {
                url_ += $"offset={System.Uri.EscapeDataString(offset.Value.ToString())}&";
            }
            if (limit != null)
            {
                url_ += $"limit={System.Uri.EscapeDataString(limit.Value.ToString())}&";
            }
            if (vendor_name != null)
            {
                url_ += $"vendor_name={System.Uri.EscapeDataString(vendor_name.ToString())}&";
            }
            if (status != null)
            {
                url_ += $"status={System.Uri.EscapeDataString(status.Value.ToString())}&";
            }
            if (ui_vendor_id != null)
            {
                url_ += $"ui_vendor_id={System.Uri.EscapeDataString(ui_vendor_id.ToString())}&";
            }
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    ApiCollectionOfVendorSummary result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiCollectionOfVendorSummary>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ == "400")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when specified vendor is not in the correct format or is invalid.", status_, responseData_, null);
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view vendors.", status_, responseData_, null);
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Creates a new vendor, AKA Vendor Master record. Vendor header information. See CreateVendor for information on which fields are required.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<CreatedResultOfInt32> CreateVendorAsync(CreateVendor createVendor)
        {
            return CreateVendorAsync(createVendor, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Creates a new vendor, AKA Vendor Master record. Vendor header information. See CreateVendor for information on which fields are required.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<CreatedResultOfInt32> CreateVendorAsync(CreateVendor createVendor, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors"}";
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
              var request_ = new System.Net.Http.HttpRequestMessage();
              request_.Content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(createVendor));
              request_.Content.Headers.ContentType.MediaType = "application/json";
              request_.Method = new System.Net.Http.HttpMethod("POST");
              request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
              request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
              
              var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
              await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
              
              var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
              var status_ = ((int)response_.StatusCode).ToString();
              if (status_ == "200")
              {
                  CreatedResultOfInt32 result_ = null;
                  try
                  {
                    if (responseData_.Length != 0)
                    {
                        result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<CreatedResultOfInt32>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                    }
                    return result_;
                  }
                  catch (System.Exception exception_)
                  {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                  }
              }
              else
              if (status_ == "400")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the request is not in the correct format.", status_, responseData_, null);
              }
              else
              if (status_ == "403")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to create a vendor.", status_, responseData_, null);
              }
              else
              if (status_ != "200" && status_ != "204")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
              }
              
              return null;
            }
        }
    
        
        /// <summary>
        /// Gets specified invoice detail.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<InvoiceDetail> GetInvoiceAsync(int invoice_id)
        {
            return GetInvoiceAsync(invoice_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets specified invoice detail.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<InvoiceDetail> GetInvoiceAsync(int invoice_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"invoices/{invoice_id}"}";
            url_ = url_.Replace("{invoice_id}", System.Uri.EscapeDataString(invoice_id.ToString()));
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    InvoiceDetail result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<InvoiceDetail>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view invoices.", status_, responseData_, null);
                }
                else
                if (status_ == "404")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the specified invoice could not be found.", status_, responseData_, null);
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Gets specified vendor detail.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<VendorDetail> GetVendorAsync(int vendor_id)
        {
            return GetVendorAsync(vendor_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets specified vendor detail.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<VendorDetail> GetVendorAsync(int vendor_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/{vendor_id}"}";
            url_ = url_.Replace("{vendor_id}", System.Uri.EscapeDataString(vendor_id.ToString()));
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    VendorDetail result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<VendorDetail>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view the specified vendor.", status_, responseData_, null);
                }
                else
                if (status_ == "404")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when no vendor is found with the specified ID.", status_, responseData_, null);
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Gets specified vendor's address summaries. Remarks: See GetVendorAddress for detailed addressing information.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<PagedResponseOfVendorAddress> AddressListAsync(int vendor_id)
        {
            return AddressListAsync(vendor_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets specified vendor's address summaries. Remarks: See GetVendorAddress for detailed addressing information.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<PagedResponseOfVendorAddress> AddressListAsync(int vendor_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/{vendor_id}/addresses"}";
            url_ = url_.Replace("{vendor_id}", System.Uri.EscapeDataString(vendor_id.ToString()));
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    PagedResponseOfVendorAddress result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PagedResponseOfVendorAddress>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view the specified vendor's addresses.", status_, responseData_, null);
                }
                else
                if (status_ == "404")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when no vendor is found with the specified ID.", status_, responseData_, null);
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Create a new vendor address. See CreateVendorAddress.Address for fields required to provide a valid address.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<CreatedResultOfInt32> CreateAddressAsync(int vendor_id, CreateVendorAddress createVendorAddress)
        {
            return CreateAddressAsync(vendor_id, createVendorAddress, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Create a new vendor address. See CreateVendorAddress.Address for fields required to provide a valid address.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<CreatedResultOfInt32> CreateAddressAsync(int vendor_id, CreateVendorAddress createVendorAddress, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/{vendor_id}/addresses"}";
            url_ = url_.Replace("{vendor_id}", System.Uri.EscapeDataString(vendor_id.ToString()));
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
              var request_ = new System.Net.Http.HttpRequestMessage();
              request_.Content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(createVendorAddress));
              request_.Content.Headers.ContentType.MediaType = "application/json";
              request_.Method = new System.Net.Http.HttpMethod("POST");
              request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
              request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
              
              var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
              await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
              
              var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
              var status_ = ((int)response_.StatusCode).ToString();
              if (status_ == "200")
              {
                  CreatedResultOfInt32 result_ = null;
                  try
                  {
                    if (responseData_.Length != 0)
                    {
                        result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<CreatedResultOfInt32>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                    }
                    return result_;
                  }
                  catch (System.Exception exception_)
                  {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                  }
              }
              else
              if (status_ == "400")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the request is not in the correct format.", status_, responseData_, null);
              }
              else
              if (status_ == "403")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to create a vendor address.", status_, responseData_, null);
              }
              else
              if (status_ != "200" && status_ != "204")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
              }
              
              return null;
            }
        }
    
        
        /// <summary>
        /// Gets the specified address' contact methods.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<PagedResponseOfAddressContactMethod> ContactMethodListAsync(int vendor_id, int address_id)
        {
            return ContactMethodListAsync(vendor_id, address_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets the specified address' contact methods.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<PagedResponseOfAddressContactMethod> ContactMethodListAsync(int vendor_id, int address_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/{vendor_id}/addresses/{address_id}/contactmethods"}";
            url_ = url_.Replace("{vendor_id}", System.Uri.EscapeDataString(vendor_id.ToString()));
            url_ = url_.Replace("{address_id}", System.Uri.EscapeDataString(address_id.ToString()));
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "404")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when no vendor is found with the specified ID.", status_, responseData_, null);
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view the specified address' contact methods.", status_, responseData_, null);
                }
                else
                if (status_ == "200")
                {
                    PagedResponseOfAddressContactMethod result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PagedResponseOfAddressContactMethod>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Create a new contact method for a given address.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<CreatedResultOfInt32> CreateContactMethodAsync(int vendor_id, int address_id, CreateAddressContactMethod createAddressContactMethod)
        {
            return CreateContactMethodAsync(vendor_id, address_id, createAddressContactMethod, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Create a new contact method for a given address.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<CreatedResultOfInt32> CreateContactMethodAsync(int vendor_id, int address_id, CreateAddressContactMethod createAddressContactMethod, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/{vendor_id}/addresses/{address_id}/contactmethods"}";
            url_ = url_.Replace("{vendor_id}", System.Uri.EscapeDataString(vendor_id.ToString()));
            url_ = url_.Replace("{address_id}", System.Uri.EscapeDataString(address_id.ToString()));
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
              var request_ = new System.Net.Http.HttpRequestMessage();
              request_.Content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(createAddressContactMethod));
              request_.Content.Headers.ContentType.MediaType = "application/json";
              request_.Method = new System.Net.Http.HttpMethod("POST");
              request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
              request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
              
              var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
              await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
              
              var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
              var status_ = ((int)response_.StatusCode).ToString();
              if (status_ == "200")
              {
                  CreatedResultOfInt32 result_ = null;
                  try
                  {
                    if (responseData_.Length != 0)
                    {
                        result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<CreatedResultOfInt32>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                    }
                    return result_;
                  }
                  catch (System.Exception exception_)
                  {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                  }
              }
              else
              if (status_ == "400")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the request is not in the correct format.", status_, responseData_, null);
              }
              else
              if (status_ == "403")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to create an address contact method.", status_, responseData_, null);
              }
              else
              if (status_ != "200" && status_ != "204")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
              }
              
              return null;
            }
        }
    
        
        /// <summary>
        /// Gets the specified vendor's notes.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<PagedResponseOfVendorNoteAction> NoteListAsync(int vendor_id)
        {
            return NoteListAsync(vendor_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets the specified vendor's notes.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<PagedResponseOfVendorNoteAction> NoteListAsync(int vendor_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/{vendor_id}/notes"}";
            url_ = url_.Replace("{vendor_id}", System.Uri.EscapeDataString(vendor_id.ToString()));
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "404")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when no vendor is found with the specified ID.", status_, responseData_, null);
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view the specififed vendor's notes.", status_, responseData_, null);
                }
                else
                if (status_ == "200")
                {
                    PagedResponseOfVendorNoteAction result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PagedResponseOfVendorNoteAction>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Create a new vendor note. See CreateVendorNote.Note for a list of fields and descriptions.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<CreatedResultOfInt32> CreateNoteAsync(int vendor_id, CreateVendorNoteAction createVendorNoteAction)
        {
            return CreateNoteAsync(vendor_id, createVendorNoteAction, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Create a new vendor note. See CreateVendorNote.Note for a list of fields and descriptions.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<CreatedResultOfInt32> CreateNoteAsync(int vendor_id, CreateVendorNoteAction createVendorNoteAction, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/{vendor_id}/notes"}";
            url_ = url_.Replace("{vendor_id}", System.Uri.EscapeDataString(vendor_id.ToString()));
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
              var request_ = new System.Net.Http.HttpRequestMessage();
              request_.Content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(createVendorNoteAction));
              request_.Content.Headers.ContentType.MediaType = "application/json";
              request_.Method = new System.Net.Http.HttpMethod("POST");
              request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
              request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
              
              var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
              await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
              
              var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
              var status_ = ((int)response_.StatusCode).ToString();
              if (status_ == "200")
              {
                  CreatedResultOfInt32 result_ = null;
                  try
                  {
                    if (responseData_.Length != 0)
                    {
                        result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<CreatedResultOfInt32>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                    }
                    return result_;
                  }
                  catch (System.Exception exception_)
                  {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                  }
              }
              else
              if (status_ == "400")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the request is not in the correct format.", status_, responseData_, null);
              }
              else
              if (status_ == "403")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to create a vendor note.", status_, responseData_, null);
              }
              else
              if (status_ != "200" && status_ != "204")
              {
                  throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
              }
              
              return null;
            }
        }
    
        
        /// <summary>
        /// Gets the invoice's custom field options.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<PagedResponseOfCustomFieldOptions> InvoiceCustomFieldListAsync()
        {
            return InvoiceCustomFieldListAsync(System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets the invoice's custom field options.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<PagedResponseOfCustomFieldOptions> InvoiceCustomFieldListAsync(System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"invoices/customfields"}";
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    PagedResponseOfCustomFieldOptions result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PagedResponseOfCustomFieldOptions>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Gets the vendor's custom field options.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<PagedResponseOfCustomFieldOptions> VendorCustomFieldListAsync()
        {
            return VendorCustomFieldListAsync(System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets the vendor's custom field options.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<PagedResponseOfCustomFieldOptions> VendorCustomFieldListAsync(System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"vendors/customfields"}";
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    PagedResponseOfCustomFieldOptions result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PagedResponseOfCustomFieldOptions>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Gets specified invoice's 1099 amounts, which are grouped totals of the invoice detail lines against the GL account's 1099 box assignment.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<Form1099> GetInvoice1099AmountAsync(int invoice_id)
        {
            return GetInvoice1099AmountAsync(invoice_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets specified invoice's 1099 amounts, which are grouped totals of the invoice detail lines against the GL account's 1099 box assignment.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<Form1099> GetInvoice1099AmountAsync(int invoice_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"invoices/{invoice_id}/1099amount"}";
            url_ = url_.Replace("{invoice_id}", System.Uri.EscapeDataString(invoice_id.ToString()));
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    Form1099 result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<Form1099>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view invoices.", status_, responseData_, null);
                }
                else
                if (status_ == "404")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the specified invoice could not be found.", status_, responseData_, null);
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Gets invoice's 1099 categories associated with any invoice detail lines.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<PagedResponseOfBoxNumber> GetInvoice1099BoxNumbersAsync(int invoice_id)
        {
            return GetInvoice1099BoxNumbersAsync(invoice_id, System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets invoice's 1099 categories associated with any invoice detail lines.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<PagedResponseOfBoxNumber> GetInvoice1099BoxNumbersAsync(int invoice_id, System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"invoices/{invoice_id}/1099boxnumber"}";
            url_ = url_.Replace("{invoice_id}", System.Uri.EscapeDataString(invoice_id.ToString()));
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    PagedResponseOfBoxNumber result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PagedResponseOfBoxNumber>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ == "403")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the user does not have permission to view invoices.", status_, responseData_, null);
                }
                else
                if (status_ == "404")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Returned when the specified invoice could not be found.", status_, responseData_, null);
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    
        
        /// <summary>
        /// Gets a collection of media types that can be used to add attachments to a vendor or invoice.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        public System.Threading.Tasks.Task<PagedResponseOfMediaType> MediaTypeListAsync()
        {
            return MediaTypeListAsync(System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Gets a collection of media types that can be used to add attachments to a vendor or invoice.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException"> A server side error occurred.
        /// </exception>
        /// <param name="cancellationToken">Cancellation token</param>
        public async System.Threading.Tasks.Task<PagedResponseOfMediaType> MediaTypeListAsync(System.Threading.CancellationToken cancellationToken)
        {
            var url_ = $"{BaseUrl}/{"mediaTypes"}";
    
            using (var client_ = await CreateHttpClientAsync(cancellationToken).ConfigureAwait(false))
            {
                var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
                await ProcessResponseAsync(client_, response_).ConfigureAwait(false);
    
                var responseData_ = await response_.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var status_ = ((int)response_.StatusCode).ToString();
                if (status_ == "200")
                {
                    PagedResponseOfMediaType result_ = null;
                    try
                    {
                        if (responseData_.Length != 0)
                        {
                            result_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PagedResponseOfMediaType>(System.Text.Encoding.UTF8.GetString(responseData_, 0, responseData_.Length));
                        }
                        return result_;
                    }
                    catch (System.Exception exception_)
                    {
                        throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("Could not deserialize the response body.", status_, responseData_, exception_);
                    }
                }
                else
                if (status_ != "200" && status_ != "204")
                {
                    throw new PriraTor.Connectors.FinancialEdgeNxt.SkyApi.HttpClientException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, null);
                }
                
                return null;
            }
        }
    }
}
