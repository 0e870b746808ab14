/*
 * Describes the e-Despatch SOAP service to WCF and provides a client for it. IIntegrationService
 * lists the operations. IntegrationServiceClient implements it by handing each call to the
 * ClientBase channel. The DataContract classes and enums are the request and reply bodies that
 * DataContractSerializer writes and reads. Login returns a string, and every other operation takes
 * that string back as its first sessionCode argument, so calls go Login, then the others with the
 * returned code, then Logout. The client fixes its address when it is constructed and derives the
 * transport security from that address's scheme.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;

// The e-Despatch integration web service interface (service reference): the operations and
// data contracts that the samples in Program.cs call.
namespace Global.Test.EDespatch.ConsoleTestIntegrationService.IntegrationServiceRef
{
    /// <summary>
    /// No Name or Namespace is given, so WCF takes the contract name from the interface and the
    /// default contract namespace. It builds each SOAP action from those and the method name, and
    /// each request element from the parameter names. Renaming the interface, a method or a
    /// parameter therefore changes the message, and the service will no longer match it.
    /// </summary>
    [ServiceContract]
    public interface IIntegrationService
    {
        /// <summary>
        /// A service error declared by this FaultContract reaches the caller as
        /// FaultException&lt;WelvorioServiceFault&gt;, whose Detail carries FaultCode and
        /// FaultDescription. Transport failures and undeclared faults arrive as other
        /// CommunicationException types. The binding keeps no WCF session, so the returned string
        /// is the only link between this call and later ones.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        string Login(string userName, string password);

        /// <summary>
        /// Not marked IsOneWay, so Logout still waits for the reply, and a fault from it is thrown
        /// to the caller even though nothing is returned.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        void Logout(string sessionCode);

        /// <summary>
        /// The returned TransferFileUniqueId is what GetTransferSalesDespatchFileStatus takes. The
        /// WithIntegrationCode variant adds a code from the caller, which the matching
        /// WithIntegrationCode status and download operations accept instead.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferResult TransferSalesDespatchFile(string sessionCode, EDespatchTransferFile transferFile);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferResult TransferSalesDespatchFileWithIntegrationCode(string sessionCode, EDespatchTransferFile transferFile, string integrationCode);

        /// <summary>
        /// The purchase-side counterpart for answer files, with the same pair of overloads: one
        /// looked up later by TransferFileUniqueId, one by the integration code passed in.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferResult TransferPurchaseDespatchAnswerFile(string sessionCode, EDespatchTransferFile transferFile);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferResult TransferPurchaseDespatchAnswerFileWithIntegrationCode(string sessionCode, EDespatchTransferFile transferFile, string integrationCode);

        /// <summary>
        /// Takes the derived EDespatchDocumentSendFile, so a send carries the transfer-file members
        /// plus UseSerieCode and SerieCode. The DocumentSendResult reply returns DocumentUUID and
        /// DocumentNumber for later lookups by UUID or by number.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        DocumentSendResult SendDocumentFile(string sessionCode, EDespatchDocumentSendFile documentFile);

        /// <summary>
        /// These four status queries return only the three state members of TransferQueryResult.
        /// The despatch status queries below return derived results that add answer and envelope
        /// states.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferQueryResult GetTransferSalesDespatchFileStatus(string sessionCode, string transferFileUniqueId);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferQueryResult GetTransferSalesDespatchFileStatusWithIntegrationCode(string sessionCode, string integrationCode);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferQueryResult GetTransferPurchaseDespatchAnswerFileStatus(string sessionCode, string transferFileUniqueId);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        TransferQueryResult GetTransferPurchaseDespatchAnswerFileStatusWithIntegrationCode(string sessionCode, string integrationCode);

        /// <summary>
        /// Sales status can be asked by UUID, integration code or despatch number; the purchase
        /// side offers only UUID and number.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        EDespatchSalesQueryResult GetSalesDespatchStatusWithDespatchUUID(string sessionCode, string despatchUUID);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        EDespatchSalesQueryResult GetSalesDespatchStatusWithIntegrationCode(string sessionCode, string integrationCode);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        EDespatchSalesQueryResult GetSalesDespatchStatusWithDespatchNumber(string sessionCode, string despatchNumber);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        EDespatchPurchaseQueryResult GetPurchaseDespatchStatusWithDespatchUUID(string sessionCode, string despatchUUID);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        EDespatchPurchaseQueryResult GetPurchaseDespatchStatusWithDespatchNumber(string sessionCode, string despatchNumber);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        CustomerData[] GetCustomerAliasListWithRegisterNumber(string sessionCode, string registerNumber);

        /// <summary>
        /// DateTime arguments are written as xs:dateTime according to their Kind: Utc values carry
        /// a Z, Local ones the machine's offset, and Unspecified ones no zone. The same clock time
        /// therefore goes out differently depending on how the caller built it.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        string[] GetSalesDespatchUUIDList(string sessionCode, DateTime startDate, DateTime endDate, string customerRegisterNumber);

        /// <summary>
        /// Unlike the sales list, this one takes no customer register number, only the date range.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        string[] GetPurchaseDespatchUUIDList(string sessionCode, DateTime startDate, DateTime endDate);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        string[] GetUnTransferredPurchaseDespatchUUIDList(string sessionCode);

        /// <summary>
        /// Takes a despatch UUID and reports its outcome as a bool, in addition to any declared
        /// fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        bool SetUnTransferredPurchaseDespatchDone(string sessionCode, string despatchUUID);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        string[] GetWaitAnswerPurchaseDespatchUUIDList(string sessionCode);

        /// <summary>
        /// The same three DownloadDocumentDataTypes selectors serve sales, purchase and answer
        /// downloads. Sales despatches can be fetched by UUID, number or integration code; purchase
        /// despatches only by UUID or number.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        DownloadResult DownloadSalesDespatchWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        DownloadResult DownloadSalesDespatchWithDespatchNumber(string sessionCode, DownloadDocumentDataTypes dataType, string despatchNumber);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        DownloadResult DownloadSalesDespatchWithIntegrationCode(string sessionCode, DownloadDocumentDataTypes dataType, string integrationCode);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        DownloadResult DownloadPurchaseDespatchWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        DownloadResult DownloadPurchaseDespatchWithDespatchNumber(string sessionCode, DownloadDocumentDataTypes dataType, string despatchNumber);

        /// <summary>
        /// The answer operations that follow identify an answer by the despatchUUID of the sales
        /// despatch it belongs to, not by an answer UUID of its own.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        string[] GetUnTransferredSalesDespatchAnswerUUIDList(string sessionCode);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        bool SetUnTransferredSalesDespatchAnswerDone(string sessionCode, string despatchUUID);

        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        DownloadResult DownloadSalesDespatchAnswerWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID);

        /// <summary>
        /// Here customerRegisterNumber comes before the dates, whereas GetSalesDespatchUUIDList
        /// takes it after them, so arguments cannot be copied positionally between the two calls.
        /// </summary>
        [OperationContract, FaultContract(typeof(WelvorioServiceFault))]
        PurchaseDespatchData[] GetPurchaseDespatchListByCustomer(string sessionCode, string customerRegisterNumber, DateTime startDate, DateTime endDate);
    }

    /// <summary>
    /// The service client. .NET does not read App.config, so the address comes from the
    /// environment variable INTEGRATION_SERVICE_URL, else the local default.
    /// </summary>
    public class IntegrationServiceClient : ClientBase<IIntegrationService>, IIntegrationService
    {
        /// <summary>
        /// The variable is read once per client. The ?? replaces only a missing variable, so a set
        /// but empty INTEGRATION_SERVICE_URL is passed on, and EndpointAddress rejects it as an
        /// invalid URI.
        /// </summary>
        public IntegrationServiceClient() : this(Environment.GetEnvironmentVariable("INTEGRATION_SERVICE_URL") ?? "http://localhost:5080/IntegrationService.svc") { }

        /// <summary>
        /// Transport security is chosen only for an https: address, compared case-insensitively,
        /// because BasicHttpBinding refuses an https address without it and an http address with
        /// it. MaxReceivedMessageSize rises from the 65,536-byte default to 64 × 1024 × 1024 =
        /// 67,108,864 bytes. Byte arrays arrive as base64, four characters per three bytes, so one
        /// reply can hold about 48 MiB of file data. ReaderQuotas.Max lifts reader limits, such as
        /// the 16,384 array-length default, that would otherwise stop those arrays.
        /// </summary>
        private IntegrationServiceClient(string address)
            : base(new BasicHttpBinding(address.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = 64 * 1024 * 1024,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            }, new EndpointAddress(address)) { }

        /// <summary>
        /// Each member is a one-line pass-through to Channel, which ClientBase creates and opens on
        /// first use. Nothing here checks arguments, retries or converts faults, so every exception
        /// from the call reaches the caller unchanged.
        /// </summary>
        public string Login(string userName, string password) => Channel.Login(userName, password);
        public void Logout(string sessionCode) => Channel.Logout(sessionCode);
        public TransferResult TransferSalesDespatchFile(string sessionCode, EDespatchTransferFile transferFile) => Channel.TransferSalesDespatchFile(sessionCode, transferFile);
        public TransferResult TransferSalesDespatchFileWithIntegrationCode(string sessionCode, EDespatchTransferFile transferFile, string integrationCode) => Channel.TransferSalesDespatchFileWithIntegrationCode(sessionCode, transferFile, integrationCode);
        public TransferResult TransferPurchaseDespatchAnswerFile(string sessionCode, EDespatchTransferFile transferFile) => Channel.TransferPurchaseDespatchAnswerFile(sessionCode, transferFile);
        public TransferResult TransferPurchaseDespatchAnswerFileWithIntegrationCode(string sessionCode, EDespatchTransferFile transferFile, string integrationCode) => Channel.TransferPurchaseDespatchAnswerFileWithIntegrationCode(sessionCode, transferFile, integrationCode);
        public DocumentSendResult SendDocumentFile(string sessionCode, EDespatchDocumentSendFile documentFile) => Channel.SendDocumentFile(sessionCode, documentFile);
        public TransferQueryResult GetTransferSalesDespatchFileStatus(string sessionCode, string transferFileUniqueId) => Channel.GetTransferSalesDespatchFileStatus(sessionCode, transferFileUniqueId);
        public TransferQueryResult GetTransferSalesDespatchFileStatusWithIntegrationCode(string sessionCode, string integrationCode) => Channel.GetTransferSalesDespatchFileStatusWithIntegrationCode(sessionCode, integrationCode);
        public TransferQueryResult GetTransferPurchaseDespatchAnswerFileStatus(string sessionCode, string transferFileUniqueId) => Channel.GetTransferPurchaseDespatchAnswerFileStatus(sessionCode, transferFileUniqueId);
        public TransferQueryResult GetTransferPurchaseDespatchAnswerFileStatusWithIntegrationCode(string sessionCode, string integrationCode) => Channel.GetTransferPurchaseDespatchAnswerFileStatusWithIntegrationCode(sessionCode, integrationCode);
        public EDespatchSalesQueryResult GetSalesDespatchStatusWithDespatchUUID(string sessionCode, string despatchUUID) => Channel.GetSalesDespatchStatusWithDespatchUUID(sessionCode, despatchUUID);
        public EDespatchSalesQueryResult GetSalesDespatchStatusWithIntegrationCode(string sessionCode, string integrationCode) => Channel.GetSalesDespatchStatusWithIntegrationCode(sessionCode, integrationCode);
        public EDespatchSalesQueryResult GetSalesDespatchStatusWithDespatchNumber(string sessionCode, string despatchNumber) => Channel.GetSalesDespatchStatusWithDespatchNumber(sessionCode, despatchNumber);
        public EDespatchPurchaseQueryResult GetPurchaseDespatchStatusWithDespatchUUID(string sessionCode, string despatchUUID) => Channel.GetPurchaseDespatchStatusWithDespatchUUID(sessionCode, despatchUUID);
        public EDespatchPurchaseQueryResult GetPurchaseDespatchStatusWithDespatchNumber(string sessionCode, string despatchNumber) => Channel.GetPurchaseDespatchStatusWithDespatchNumber(sessionCode, despatchNumber);
        public CustomerData[] GetCustomerAliasListWithRegisterNumber(string sessionCode, string registerNumber) => Channel.GetCustomerAliasListWithRegisterNumber(sessionCode, registerNumber);
        public string[] GetSalesDespatchUUIDList(string sessionCode, DateTime startDate, DateTime endDate, string customerRegisterNumber) => Channel.GetSalesDespatchUUIDList(sessionCode, startDate, endDate, customerRegisterNumber);
        public string[] GetPurchaseDespatchUUIDList(string sessionCode, DateTime startDate, DateTime endDate) => Channel.GetPurchaseDespatchUUIDList(sessionCode, startDate, endDate);
        public string[] GetUnTransferredPurchaseDespatchUUIDList(string sessionCode) => Channel.GetUnTransferredPurchaseDespatchUUIDList(sessionCode);
        public bool SetUnTransferredPurchaseDespatchDone(string sessionCode, string despatchUUID) => Channel.SetUnTransferredPurchaseDespatchDone(sessionCode, despatchUUID);
        public string[] GetWaitAnswerPurchaseDespatchUUIDList(string sessionCode) => Channel.GetWaitAnswerPurchaseDespatchUUIDList(sessionCode);
        public DownloadResult DownloadSalesDespatchWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID) => Channel.DownloadSalesDespatchWithDespatchUUID(sessionCode, dataType, despatchUUID);
        public DownloadResult DownloadSalesDespatchWithDespatchNumber(string sessionCode, DownloadDocumentDataTypes dataType, string despatchNumber) => Channel.DownloadSalesDespatchWithDespatchNumber(sessionCode, dataType, despatchNumber);
        public DownloadResult DownloadSalesDespatchWithIntegrationCode(string sessionCode, DownloadDocumentDataTypes dataType, string integrationCode) => Channel.DownloadSalesDespatchWithIntegrationCode(sessionCode, dataType, integrationCode);
        public DownloadResult DownloadPurchaseDespatchWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID) => Channel.DownloadPurchaseDespatchWithDespatchUUID(sessionCode, dataType, despatchUUID);
        public DownloadResult DownloadPurchaseDespatchWithDespatchNumber(string sessionCode, DownloadDocumentDataTypes dataType, string despatchNumber) => Channel.DownloadPurchaseDespatchWithDespatchNumber(sessionCode, dataType, despatchNumber);
        public string[] GetUnTransferredSalesDespatchAnswerUUIDList(string sessionCode) => Channel.GetUnTransferredSalesDespatchAnswerUUIDList(sessionCode);
        public bool SetUnTransferredSalesDespatchAnswerDone(string sessionCode, string despatchUUID) => Channel.SetUnTransferredSalesDespatchAnswerDone(sessionCode, despatchUUID);
        public DownloadResult DownloadSalesDespatchAnswerWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID) => Channel.DownloadSalesDespatchAnswerWithDespatchUUID(sessionCode, dataType, despatchUUID);
        public PurchaseDespatchData[] GetPurchaseDespatchListByCustomer(string sessionCode, string customerRegisterNumber, DateTime startDate, DateTime endDate) => Channel.GetPurchaseDespatchListByCustomer(sessionCode, customerRegisterNumber, startDate, endDate);
    }

    /// <summary>
    /// None of the DataContracts here set a Namespace, so the serializer derives it from this CLR
    /// namespace. Members without Order go on the wire in alphabetical order, after the base
    /// class's members. Moving a class or renaming a property changes what the other side must
    /// send. A member that a reply leaves out keeps its CLR default: null, false, 0 or
    /// DateTime.MinValue.
    /// </summary>
    [DataContract]
    public class WelvorioServiceFault
    {
        [DataMember] public string FaultCode { get; set; }
        [DataMember] public string FaultDescription { get; set; }
    }

    /// <summary>
    /// Enums without a DataContract attribute travel as their member names, not as numbers, so
    /// renaming XML or XML_INZIP changes the text sent and breaks the match with the service.
    /// </summary>
    public enum TransferDocumentDataTypes { XML, XML_INZIP }

    /// <summary>
    /// Sent by name in the same way, so these three member names must stay as they are.
    /// </summary>
    public enum DownloadDocumentDataTypes { XML_INZIP, HTML_INZIP, PDF_INZIP }

    [DataContract]
    public class EDespatchTransferFile
    {
        [DataMember] public string FileNameWithExtension { get; set; }
        [DataMember] public TransferDocumentDataTypes FileDataType { get; set; }
        /// <summary>
        /// Goes out as base64 text, so a file of N bytes adds about 4N/3 characters to the request.
        /// </summary>
        [DataMember] public byte[] BinaryData { get; set; }
        /// <summary>
        /// Filled from HashGenerator.GetMD5Hash over exactly the bytes put in BinaryData. It must
        /// be computed after any zipping and recomputed whenever BinaryData changes.
        /// </summary>
        [DataMember] public string BinaryDataHash { get; set; }
        [DataMember] public string CustomerAlias { get; set; }
        [DataMember] public bool IsDirectSend { get; set; }
    }

    /// <summary>
    /// Inherits all six transfer-file members, which the serializer writes before UseSerieCode and
    /// SerieCode.
    /// </summary>
    [DataContract]
    public class EDespatchDocumentSendFile : EDespatchTransferFile
    {
        [DataMember] public bool UseSerieCode { get; set; }
        [DataMember] public string SerieCode { get; set; }
    }

    [DataContract]
    public class TransferResult
    {
        /// <summary>
        /// A reply without this element reads as false, so a missing member and a refused transfer
        /// look the same to the caller.
        /// </summary>
        [DataMember] public bool OperationCompleted { get; set; }
        [DataMember] public string TransferFileUniqueId { get; set; }
    }

    [DataContract]
    public class DocumentSendResult
    {
        [DataMember] public bool OperationCompleted { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string DocumentUUID { get; set; }
        [DataMember] public string DocumentNumber { get; set; }
    }

    [DataContract]
    public class TransferQueryResult
    {
        /// <summary>
        /// The state comes as a code, name and description triple. A reply without StateCode reads
        /// as 0.
        /// </summary>
        [DataMember] public int StateCode { get; set; }
        [DataMember] public string StateName { get; set; }
        [DataMember] public string StateDescription { get; set; }
    }

    /// <summary>The state of a despatch, of its answer and of both their envelopes.</summary>
    [DataContract]
    public class EDespatchQueryResult : TransferQueryResult
    {
        /// <summary>
        /// Repeats the inherited three-part code, name and description layout twice: once for the
        /// answer's state and once for its type.
        /// </summary>
        [DataMember] public int AnswerStateCode { get; set; }
        [DataMember] public string AnswerStateName { get; set; }
        [DataMember] public string AnswerStateDescription { get; set; }
        [DataMember] public int AnswerTypeCode { get; set; }
        [DataMember] public string AnswerTypeName { get; set; }
        [DataMember] public string AnswerTypeDescription { get; set; }
        /// <summary>
        /// The envelope members come as pairs for the despatch and for its answer, each with an
        /// identifier, a code, a state name and a creation time.
        /// </summary>
        [DataMember] public string EnvelopeIdentifier { get; set; }
        [DataMember] public int EnvelopeGIBCode { get; set; }
        [DataMember] public string EnvelopeGIBStateName { get; set; }
        /// <summary>
        /// Nullable, so an absent or nil element reads as null. Non-nullable members such as
        /// CustomerData.RegisterTime fall back to DateTime.MinValue instead.
        /// </summary>
        [DataMember] public DateTime? EnvelopeCreationTime { get; set; }
        [DataMember] public string AnswerEnvelopeIdentifier { get; set; }
        [DataMember] public int AnswerEnvelopeGIBCode { get; set; }
        [DataMember] public string AnswerEnvelopeGIBStateName { get; set; }
        [DataMember] public DateTime? AnswerEnvelopeCreationTime { get; set; }
    }

    /// <summary>
    /// Has no members of its own, so a sales or purchase reply can be read through
    /// EDespatchQueryResult. The separate types give the two replies distinct contract names.
    /// </summary>
    [DataContract]
    public class EDespatchSalesQueryResult : EDespatchQueryResult { }

    [DataContract]
    public class EDespatchPurchaseQueryResult : EDespatchQueryResult { }

    [DataContract]
    public class CustomerData
    {
        [DataMember] public string IdentifierNumber { get; set; }
        [DataMember] public string Alias { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Type { get; set; }
        /// <summary>
        /// Not nullable, so a missing value arrives as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember] public DateTime RegisterTime { get; set; }
        [DataMember] public DateTime AliasCreationTime { get; set; }
        [DataMember] public string DocumentType { get; set; }
    }

    [DataContract]
    public class DownloadResult
    {
        [DataMember] public string ReferenceCode { get; set; }
        [DataMember] public string DownloadDescription { get; set; }
        [DataMember] public bool DownloadFileReady { get; set; }
        /// <summary>
        /// Null whenever the reply omits it, so read FileData only after checking both this and
        /// DownloadFileReady.
        /// </summary>
        [DataMember] public DownloadedFile DownloadFile { get; set; }
    }

    [DataContract]
    public class DownloadedFile
    {
        /// <summary>
        /// The archive bytes that ZipPackage.GetCompressedByte takes. It returns each non-directory
        /// entry's name and content in archive order.
        /// </summary>
        [DataMember] public byte[] FileData { get; set; }
    }

    [DataContract]
    public class PurchaseDespatchData
    {
        [DataMember] public string DespatchUUID { get; set; }
        [DataMember] public DateTime IssueTime { get; set; }
        [DataMember] public string CustomerRegisterNumber { get; set; }
        [DataMember] public string CustomerTitle { get; set; }
        [DataMember] public string DespatchNumber { get; set; }
        [DataMember] public string DespatchProfile { get; set; }
        [DataMember] public string DespatchType { get; set; }
        [DataMember] public decimal DeliveryTotalAmount { get; set; }
        [DataMember] public bool IsRead { get; set; }
        /// <summary>
        /// The property name is the element name on the wire, so it must stay spelled exactly as it
        /// is.
        /// </summary>
        [DataMember] public bool IsTransfferedToErp { get; set; }
    }
}
