using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace WebServices.Cws.DocumentManagement    {
    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "AddToCollectionResponse", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    internal class AddToCollectionResponse { 
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        public AddToCollectionResponse() {
        }
        
        public AddToCollectionResponse(OTAuthentication OTAuthentication) {
            this.OTAuthentication = OTAuthentication;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="AddVersion", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class AddVersionRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long ID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public Metadata metadata;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public Attachment attach;
        
        public AddVersionRequest() {
        }
        
        public AddVersionRequest(OTAuthentication OTAuthentication, long ID, Metadata metadata, Attachment attach) {
            this.OTAuthentication = OTAuthentication;
            this.ID = ID;
            this.metadata = metadata;
            this.attach = attach;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="AddVersionResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class AddVersionResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Version AddVersionResult;
        
        public AddVersionResponse() {
        }
        
        public AddVersionResponse(OTAuthentication OTAuthentication, Version AddVersionResult) {
            this.OTAuthentication = OTAuthentication;
            this.AddVersionResult = AddVersionResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="AddVersionContext", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class AddVersionContextRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long ID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public Metadata metadata;
        
        public AddVersionContextRequest() {
        }
        
        public AddVersionContextRequest(OTAuthentication OTAuthentication, long ID, Metadata metadata) {
            this.OTAuthentication = OTAuthentication;
            this.ID = ID;
            this.metadata = metadata;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="AddVersionContextResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class AddVersionContextResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public string AddVersionContextResult;
        
        public AddVersionContextResponse() {
        }
        
        public AddVersionContextResponse(OTAuthentication OTAuthentication, string AddVersionContextResult) {
            this.OTAuthentication = OTAuthentication;
            this.AddVersionContextResult = AddVersionContextResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CopyNode", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CopyNodeRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long ID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public long parentID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string newName;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=3)]
        public CopyOptions copyOptions;
        
        public CopyNodeRequest() {
        }
        
        public CopyNodeRequest(OTAuthentication OTAuthentication, long ID, long parentID, string newName, CopyOptions copyOptions) {
            this.OTAuthentication = OTAuthentication;
            this.ID = ID;
            this.parentID = parentID;
            this.newName = newName;
            this.copyOptions = copyOptions;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CopyNodeResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CopyNodeResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node CopyNodeResult;
        
        public CopyNodeResponse() {
        }
        
        public CopyNodeResponse(OTAuthentication OTAuthentication, Node CopyNodeResult) {
            this.OTAuthentication = OTAuthentication;
            this.CopyNodeResult = CopyNodeResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateCategory", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateCategoryRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long parentID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public string name;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string comment;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=3)]
        [XmlElement("attributes", IsNullable=true)]
        public Attribute[] attributes;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=4)]
        public Metadata metadata;
        
        public CreateCategoryRequest() {
        }
        
        public CreateCategoryRequest(OTAuthentication OTAuthentication, long parentID, string name, string comment, Attribute[] attributes, Metadata metadata) {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
            this.comment = comment;
            this.attributes = attributes;
            this.metadata = metadata;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateCategoryResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateCategoryResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node CreateCategoryResult;
        
        public CreateCategoryResponse() {
        }
        
        public CreateCategoryResponse(OTAuthentication OTAuthentication, Node CreateCategoryResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateCategoryResult = CreateCategoryResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateDocument", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateDocumentRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long parentID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public string name;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string comment;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=3)]
        public bool advancedVersionControl;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=4)]
        public Metadata metadata;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=5)]
        public Attachment attach;
        
        public CreateDocumentRequest() {
        }
        
        public CreateDocumentRequest(OTAuthentication OTAuthentication, long parentID, string name, string comment, bool advancedVersionControl, Metadata metadata, Attachment attach) {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
            this.comment = comment;
            this.advancedVersionControl = advancedVersionControl;
            this.metadata = metadata;
            this.attach = attach;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateDocumentResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateDocumentResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node CreateDocumentResult;
        
        public CreateDocumentResponse() {
        }
        
        public CreateDocumentResponse(OTAuthentication OTAuthentication, Node CreateDocumentResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateDocumentResult = CreateDocumentResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateDocumentContext", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateDocumentContextRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long parentID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public string name;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string comment;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=3)]
        public bool advancedVersionControl;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=4)]
        public Metadata metadata;
        
        public CreateDocumentContextRequest() {
        }
        
        public CreateDocumentContextRequest(OTAuthentication OTAuthentication, long parentID, string name, string comment, bool advancedVersionControl, Metadata metadata) {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
            this.comment = comment;
            this.advancedVersionControl = advancedVersionControl;
            this.metadata = metadata;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateDocumentContextResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateDocumentContextResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public string CreateDocumentContextResult;
        
        public CreateDocumentContextResponse() {
        }
        
        public CreateDocumentContextResponse(OTAuthentication OTAuthentication, string CreateDocumentContextResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateDocumentContextResult = CreateDocumentContextResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateFolder", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateFolderRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long parentID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public string name;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string comment;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=3)]
        public Metadata metadata;
        
        public CreateFolderRequest() {
        }
        
        public CreateFolderRequest(OTAuthentication OTAuthentication, long parentID, string name, string comment, Metadata metadata) {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
            this.comment = comment;
            this.metadata = metadata;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateFolderResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateFolderResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node CreateFolderResult;
        
        public CreateFolderResponse() {
        }
        
        public CreateFolderResponse(OTAuthentication OTAuthentication, Node CreateFolderResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateFolderResult = CreateFolderResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateNode", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateNodeRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node node;
        
        public CreateNodeRequest() {
        }
        
        public CreateNodeRequest(OTAuthentication OTAuthentication, Node node) {
            this.OTAuthentication = OTAuthentication;
            this.node = node;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateNodeResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateNodeResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node CreateNodeResult;
        
        public CreateNodeResponse() {
        }
        
        public CreateNodeResponse(OTAuthentication OTAuthentication, Node CreateNodeResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateNodeResult = CreateNodeResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateNodeAndVersion", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateNodeAndVersionRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node node;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public Attachment attach;
        
        public CreateNodeAndVersionRequest() {
        }
        
        public CreateNodeAndVersionRequest(OTAuthentication OTAuthentication, Node node, Attachment attach) {
            this.OTAuthentication = OTAuthentication;
            this.node = node;
            this.attach = attach;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateNodeAndVersionResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateNodeAndVersionResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node CreateNodeAndVersionResult;
        
        public CreateNodeAndVersionResponse() {
        }
        
        public CreateNodeAndVersionResponse(OTAuthentication OTAuthentication, Node CreateNodeAndVersionResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateNodeAndVersionResult = CreateNodeAndVersionResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateNodeAndVersionContext", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateNodeAndVersionContextRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Node node;
        
        public CreateNodeAndVersionContextRequest() {
        }
        
        public CreateNodeAndVersionContextRequest(OTAuthentication OTAuthentication, Node node) {
            this.OTAuthentication = OTAuthentication;
            this.node = node;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateNodeAndVersionContextResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateNodeAndVersionContextResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public string CreateNodeAndVersionContextResult;
        
        public CreateNodeAndVersionContextResponse() {
        }
        
        public CreateNodeAndVersionContextResponse(OTAuthentication OTAuthentication, string CreateNodeAndVersionContextResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateNodeAndVersionContextResult = CreateNodeAndVersionContextResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateRelease", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateReleaseRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long ID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public bool major;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string releaseName;
        
        public CreateReleaseRequest() {
        }
        
        public CreateReleaseRequest(OTAuthentication OTAuthentication, long ID, bool major, string releaseName) {
            this.OTAuthentication = OTAuthentication;
            this.ID = ID;
            this.major = major;
            this.releaseName = releaseName;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateReleaseResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateReleaseResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public CompoundDocRelease CreateReleaseResult;
        
        public CreateReleaseResponse() {
        }
        
        public CreateReleaseResponse(OTAuthentication OTAuthentication, CompoundDocRelease CreateReleaseResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateReleaseResult = CreateReleaseResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateRendition", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateRenditionRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long nodeID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public long versionNum;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string renditionType;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=3)]
        public Attachment attach;
        
        public CreateRenditionRequest() {
        }
        
        public CreateRenditionRequest(OTAuthentication OTAuthentication, long nodeID, long versionNum, string renditionType, Attachment attach) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.versionNum = versionNum;
            this.renditionType = renditionType;
            this.attach = attach;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateRenditionResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateRenditionResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public Version CreateRenditionResult;
        
        public CreateRenditionResponse() {
        }
        
        public CreateRenditionResponse(OTAuthentication OTAuthentication, Version CreateRenditionResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateRenditionResult = CreateRenditionResult;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateRenditionContext", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateRenditionContextRequest {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public long nodeID;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public long versionNum;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string renditionType;
        
        public CreateRenditionContextRequest() {
        }
        
        public CreateRenditionContextRequest(OTAuthentication OTAuthentication, long nodeID, long versionNum, string renditionType) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.versionNum = versionNum;
            this.renditionType = renditionType;
        }
    }

    [GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName="CreateRenditionContextResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateRenditionContextResponse {
        
        [MessageHeader(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [MessageBodyMember(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public string CreateRenditionContextResult;
        
        public CreateRenditionContextResponse() {
        }
        
        public CreateRenditionContextResponse(OTAuthentication OTAuthentication, string CreateRenditionContextResult) {
            this.OTAuthentication = OTAuthentication;
            this.CreateRenditionContextResult = CreateRenditionContextResult;
        }
    }
}
