namespace WebServicesApi {
    using System.ServiceModel;
    using System.Xml.Linq;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocumentWithHandler3", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocumentWithHandler3Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string UploadHandler;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string xmlParameters;

        public UploadDocumentWithHandler3Request() {
        }

        public UploadDocumentWithHandler3Request(string AuthenticationTicket, string Path, string UploadHandler, string xmlParameters) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
            this.UploadHandler = UploadHandler;
            this.xmlParameters = xmlParameters;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocumentWithHandler3Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocumentWithHandler3Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadDocumentWithHandler3Result;

        public UploadDocumentWithHandler3Response() {
        }

        public UploadDocumentWithHandler3Response(System.Xml.Linq.XElement UploadDocumentWithHandler3Result) {
            this.UploadDocumentWithHandler3Result = UploadDocumentWithHandler3Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadNewDocumentWidthHandler", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadNewDocumentWidthHandlerRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string FolderPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string DocumentName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string UploadHandler;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string xmlParameters;

        public UploadNewDocumentWidthHandlerRequest() {
        }

        public UploadNewDocumentWidthHandlerRequest(string AuthenticationTicket, string FolderPath, string DocumentName, string UploadHandler, string xmlParameters) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.FolderPath = FolderPath;
            this.DocumentName = DocumentName;
            this.UploadHandler = UploadHandler;
            this.xmlParameters = xmlParameters;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadNewDocumentWidthHandlerResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadNewDocumentWidthHandlerResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadNewDocumentWidthHandlerResult;

        public UploadNewDocumentWidthHandlerResponse() {
        }

        public UploadNewDocumentWidthHandlerResponse(System.Xml.Linq.XElement UploadNewDocumentWidthHandlerResult) {
            this.UploadNewDocumentWidthHandlerResult = UploadNewDocumentWidthHandlerResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocumentRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public byte[] FileContent;

        public UploadDocumentRequest() {
        }

        public UploadDocumentRequest(string AuthenticationTicket, string Path, byte[] FileContent) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
            this.FileContent = FileContent;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocumentResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocumentResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadDocumentResult;

        public UploadDocumentResponse() {
        }

        public UploadDocumentResponse(System.Xml.Linq.XElement UploadDocumentResult) {
            this.UploadDocumentResult = UploadDocumentResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument1", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument1Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public byte[] FileContent;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string VersionComment;

        public UploadDocument1Request() {
        }

        public UploadDocument1Request(string AuthenticationTicket, string Path, byte[] FileContent, string VersionComment) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
            this.FileContent = FileContent;
            this.VersionComment = VersionComment;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument1Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument1Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadDocument1Result;

        public UploadDocument1Response() {
        }

        public UploadDocument1Response(System.Xml.Linq.XElement UploadDocument1Result) {
            this.UploadDocument1Result = UploadDocument1Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument2", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument2Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public byte[] FileContent;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public bool Checkout;

        public UploadDocument2Request() {
        }

        public UploadDocument2Request(string AuthenticationTicket, string Path, byte[] FileContent, bool Checkout) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
            this.FileContent = FileContent;
            this.Checkout = Checkout;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument2Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument2Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadDocument2Result;

        public UploadDocument2Response() {
        }

        public UploadDocument2Response(System.Xml.Linq.XElement UploadDocument2Result) {
            this.UploadDocument2Result = UploadDocument2Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument3", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument3Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public byte[] FileContent;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string VersionComment;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public bool Checkout;

        public UploadDocument3Request() {
        }

        public UploadDocument3Request(string AuthenticationTicket, string Path, byte[] FileContent, string VersionComment, bool Checkout) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
            this.FileContent = FileContent;
            this.VersionComment = VersionComment;
            this.Checkout = Checkout;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument3Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument3Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadDocument3Result;

        public UploadDocument3Response() {
        }

        public UploadDocument3Response(System.Xml.Linq.XElement UploadDocument3Result) {
            this.UploadDocument3Result = UploadDocument3Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument4", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument4Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public byte[] FileContent;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string xmlParameters;

        public UploadDocument4Request() {
        }

        public UploadDocument4Request(string AuthenticationTicket, string Path, byte[] FileContent, string xmlParameters) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
            this.FileContent = FileContent;
            this.xmlParameters = xmlParameters;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "UploadDocument4Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class UploadDocument4Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadDocument4Result;

        public UploadDocument4Response() {
        }

        public UploadDocument4Response(System.Xml.Linq.XElement UploadDocument4Result) {
            this.UploadDocument4Result = UploadDocument4Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "RegisterEmail", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class RegisterEmailRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string TargetPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Senders;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string Recipients;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string CCAddress;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
        public string BCCAddress;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 6)]
        public System.DateTime SentDate;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 7)]
        public string Subject;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 8)]
        public string header;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 9)]
        public string htmlBody;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 10)]
        public string textBody;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 11)]
        public string AttachmentHandlers;

        public RegisterEmailRequest() {
        }

        public RegisterEmailRequest(string AuthenticationTicket, string TargetPath, string Senders, string Recipients, string CCAddress, string BCCAddress, System.DateTime SentDate, string Subject, string header, string htmlBody, string textBody, string AttachmentHandlers) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.TargetPath = TargetPath;
            this.Senders = Senders;
            this.Recipients = Recipients;
            this.CCAddress = CCAddress;
            this.BCCAddress = BCCAddress;
            this.SentDate = SentDate;
            this.Subject = Subject;
            this.header = header;
            this.htmlBody = htmlBody;
            this.textBody = textBody;
            this.AttachmentHandlers = AttachmentHandlers;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "RegisterEmailResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class RegisterEmailResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement RegisterEmailResult;

        public RegisterEmailResponse() {
        }

        public RegisterEmailResponse(System.Xml.Linq.XElement RegisterEmailResult) {
            this.RegisterEmailResult = RegisterEmailResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "RegisterEmail1", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class RegisterEmail1Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string TargetPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Senders;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string Recipients;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string CCAddress;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
        public string BCCAddress;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 6)]
        public System.DateTime SentDate;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 7)]
        public string Subject;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 8)]
        public string header;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 9)]
        public string htmlBody;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 10)]
        public string textBody;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 11)]
        public string AttachmentHandlers;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 12)]
        public string keywords;

        public RegisterEmail1Request() {
        }

        public RegisterEmail1Request(string AuthenticationTicket, string TargetPath, string Senders, string Recipients, string CCAddress, string BCCAddress, System.DateTime SentDate, string Subject, string header, string htmlBody, string textBody, string AttachmentHandlers, string keywords) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.TargetPath = TargetPath;
            this.Senders = Senders;
            this.Recipients = Recipients;
            this.CCAddress = CCAddress;
            this.BCCAddress = BCCAddress;
            this.SentDate = SentDate;
            this.Subject = Subject;
            this.header = header;
            this.htmlBody = htmlBody;
            this.textBody = textBody;
            this.AttachmentHandlers = AttachmentHandlers;
            this.keywords = keywords;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "RegisterEmail1Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class RegisterEmail1Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement RegisterEmail1Result;

        public RegisterEmail1Response() {
        }

        public RegisterEmail1Response(System.Xml.Linq.XElement RegisterEmail1Result) {
            this.RegisterEmail1Result = RegisterEmail1Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "RegisterEmail2", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class RegisterEmail2Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string FolderPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string EmailName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string Senders;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string Recipients;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
        public string CCAddress;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 6)]
        public string BCCAddress;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 7)]
        public System.DateTime SentDate;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 8)]
        public string Subject;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 9)]
        public string header;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 10)]
        public string htmlBody;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 11)]
        public string textBody;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 12)]
        public string AttachmentHandlers;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 13)]
        public string keywords;

        public RegisterEmail2Request() {
        }

        public RegisterEmail2Request(string AuthenticationTicket, string FolderPath, string EmailName, string Senders, string Recipients, string CCAddress, string BCCAddress, System.DateTime SentDate, string Subject, string header, string htmlBody, string textBody, string AttachmentHandlers, string keywords) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.FolderPath = FolderPath;
            this.EmailName = EmailName;
            this.Senders = Senders;
            this.Recipients = Recipients;
            this.CCAddress = CCAddress;
            this.BCCAddress = BCCAddress;
            this.SentDate = SentDate;
            this.Subject = Subject;
            this.header = header;
            this.htmlBody = htmlBody;
            this.textBody = textBody;
            this.AttachmentHandlers = AttachmentHandlers;
            this.keywords = keywords;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "RegisterEmail2Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class RegisterEmail2Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement RegisterEmail2Result;

        public RegisterEmail2Response() {
        }

        public RegisterEmail2Response(System.Xml.Linq.XElement RegisterEmail2Result) {
            this.RegisterEmail2Result = RegisterEmail2Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "ServerSideImport", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class ServerSideImportRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string BaseServerSidePath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Items;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string TargetIRPath;

        public ServerSideImportRequest() {
        }

        public ServerSideImportRequest(string AuthenticationTicket, string BaseServerSidePath, string Items, string TargetIRPath) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.BaseServerSidePath = BaseServerSidePath;
            this.Items = Items;
            this.TargetIRPath = TargetIRPath;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "ServerSideImportResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class ServerSideImportResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement ServerSideImportResult;

        public ServerSideImportResponse() {
        }

        public ServerSideImportResponse(System.Xml.Linq.XElement ServerSideImportResult) {
            this.ServerSideImportResult = ServerSideImportResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "CreateDocumentUsingTemplate", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class CreateDocumentUsingTemplateRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string TemplatePath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string xmlContent;

        public CreateDocumentUsingTemplateRequest() {
        }

        public CreateDocumentUsingTemplateRequest(string AuthenticationTicket, string Path, string TemplatePath, string xmlContent) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
            this.TemplatePath = TemplatePath;
            this.xmlContent = xmlContent;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "CreateDocumentUsingTemplateResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class CreateDocumentUsingTemplateResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement CreateDocumentUsingTemplateResult;

        public CreateDocumentUsingTemplateResponse() {
        }

        public CreateDocumentUsingTemplateResponse(System.Xml.Linq.XElement CreateDocumentUsingTemplateResult) {
            this.CreateDocumentUsingTemplateResult = CreateDocumentUsingTemplateResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.0-preview-30131-0887"), MessageContract(WrapperName = "IsLockPossible", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal class IsLockPossibleRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        public IsLockPossibleRequest() {
        }

        public IsLockPossibleRequest(string AuthenticationTicket, string Path) {
            this.AuthenticationTicket = AuthenticationTicket;
            this.Path = Path;
        }
    }
}
