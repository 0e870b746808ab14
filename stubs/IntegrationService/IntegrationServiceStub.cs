// Stand-in for the e-Despatch integration web service, which can't be had here: a small working
// replacement, not the real service. It keeps its state in memory and computes every answer from
// what it is sent and from its data folder.
using System.Globalization;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Global.Test.EDespatch.ConsoleTestIntegrationService.IntegrationServiceRef;

namespace IntegrationServiceStandIn;

public record State(int Code, string Name, string Description);

/// <summary>A despatch (DespatchAdvice) or an answer (ReceiptAdvice), sent or received.</summary>
public class Document
{
    public bool Outgoing, IsDespatch, Read, Transferred;
    public string UUID, Number, Profile, TypeCode, PartyNumber, PartyTitle, ReferenceNumber, IntegrationCode;
    public DateTime IssueTime;
    public decimal Amount, ReceivedQuantity, RejectedQuantity;
    public byte[] Xml;
    public State State;
    public string EnvelopeId = Guid.NewGuid().ToString();
    public DateTime EnvelopeTime = DateTime.Now;
}

public class IntegrationServiceStub : IIntegrationService
{
    static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    static readonly State Received = new(100, "RECEIVED", "Belge alındı."),
        Delivered = new(200, "DELIVERED", "Belge alıcıya iletildi."),
        WaitingAnswer = new(300, "WAITING_ANSWER", "Cevap bekleniyor."),
        NoAnswer = new(0, "NONE", "Cevap yok."),
        Accepted = new(1, "ACCEPTED", "Kabul edildi."),
        Rejected = new(2, "REJECTED", "Reddedildi."),
        PartlyAccepted = new(3, "PARTLY_ACCEPTED", "Kısmen kabul edildi.");

    readonly string userName, password;
    readonly HashSet<string> sessions = new();
    readonly List<Document> documents = new();
    readonly List<CustomerData> customers = new();
    readonly Dictionary<string, int> serieNumbers = new();

    public IntegrationServiceStub(IConfiguration settings)
    {
        userName = settings["UserName"];
        password = settings["Password"];
        string folder = settings["DataFolder"];
        if (folder == null)
        {
            return;
        }
        foreach (string[] f in File.ReadLines(Path.Combine(folder, "customers.csv")).Skip(1).Where(l => l.Trim() != "").Select(l => l.Split(';')))
        {
            customers.Add(new CustomerData
            {
                IdentifierNumber = f[0], Alias = f[1], Title = f[2], Type = f[3],
                RegisterTime = DateTime.Parse(f[4], CultureInfo.InvariantCulture),
                AliasCreationTime = DateTime.Parse(f[5], CultureInfo.InvariantCulture), DocumentType = f[6]
            });
        }
        foreach (string file in Directory.GetFiles(folder, "*.xml").Order())
        {
            Document received = Parse(File.ReadAllBytes(file), false);
            received.State = Received;
            documents.Add(received);
        }
    }

    static Document Parse(byte[] xml, bool outgoing)
    {
        XElement root = XDocument.Load(new MemoryStream(xml)).Root;
        bool despatch = root.Name.LocalName == "DespatchAdvice";
        // The other side: the customer of a sent despatch or the supplier of a received one.
        XElement party = root.Element(Cac + (outgoing == despatch ? "DeliveryCustomerParty" : "DespatchSupplierParty"))?.Element(Cac + "Party");
        var lines = root.Elements(Cac + "ReceiptLine");
        return new Document
        {
            Outgoing = outgoing, IsDespatch = despatch, Xml = xml,
            UUID = (string)root.Element(Cbc + "UUID") ?? throw new FormatException("UUID is missing."),
            Number = (string)root.Element(Cbc + "ID") ?? throw new FormatException("ID is missing."),
            Profile = (string)root.Element(Cbc + "ProfileID"),
            TypeCode = (string)root.Element(Cbc + (despatch ? "DespatchAdviceTypeCode" : "ReceiptAdviceTypeCode")),
            IssueTime = ((DateTime)root.Element(Cbc + "IssueDate")).Date + (((DateTime?)root.Element(Cbc + "IssueTime"))?.TimeOfDay ?? TimeSpan.Zero),
            PartyNumber = (string)party?.Elements(Cac + "PartyIdentification").Select(p => p.Element(Cbc + "ID"))
                .FirstOrDefault(id => (string)id?.Attribute("schemeID") is "VKN" or "TCKN"),
            PartyTitle = (string)party?.Element(Cac + "PartyName")?.Element(Cbc + "Name"),
            ReferenceNumber = (string)root.Element(Cac + "DespatchDocumentReference")?.Element(Cbc + "ID"),
            Amount = root.Element(Cac + "Shipment")?.Elements(Cac + "GoodsItem").Sum(g => (decimal?)g.Element(Cbc + "ValueAmount") ?? 0) ?? 0,
            ReceivedQuantity = lines.Sum(l => (decimal?)l.Element(Cbc + "ReceivedQuantity") ?? 0),
            RejectedQuantity = lines.Sum(l => (decimal?)l.Element(Cbc + "RejectedQuantity") ?? 0)
        };
    }

    static FaultException<WelvorioServiceFault> Fault(string code, string description) =>
        new(new WelvorioServiceFault { FaultCode = code, FaultDescription = description }, description);

    void Check(string sessionCode)
    {
        if (sessionCode == null || !sessions.Contains(sessionCode))
        {
            throw Fault("SESSION_INVALID", "Oturum bulunamadı ya da sonlandırılmış: " + sessionCode);
        }
    }

    Document Find(string sessionCode, bool outgoing, bool despatch, Func<Document, bool> match, string what, string key)
    {
        Check(sessionCode);
        return documents.FirstOrDefault(d => d.Outgoing == outgoing && d.IsDespatch == despatch && match(d))
            ?? throw Fault("NOT_FOUND", $"{what} ile belge bulunamadı: {key}");
    }

    Document ByUUID(string sessionCode, bool outgoing, bool despatch, string uuid) =>
        Find(sessionCode, outgoing, despatch, d => string.Equals(d.UUID, uuid, StringComparison.OrdinalIgnoreCase), "UUID", uuid);

    Document ByNumber(string sessionCode, bool outgoing, string number) =>
        Find(sessionCode, outgoing, true, d => d.Number == number, "Belge numarası", number);

    Document ByIntegrationCode(string sessionCode, bool despatch, string code) =>
        Find(sessionCode, true, despatch, d => d.IntegrationCode == code, "Entegrasyon kodu", code);

    /// <summary>The answer that the other side has to a despatch, matched by the despatch number.</summary>
    Document AnswerOf(Document despatch) =>
        documents.FirstOrDefault(a => !a.IsDespatch && a.Outgoing != despatch.Outgoing && a.ReferenceNumber == despatch.Number);

    IEnumerable<Document> Despatches(string sessionCode, bool outgoing)
    {
        Check(sessionCode);
        return documents.Where(d => d.IsDespatch && d.Outgoing == outgoing);
    }

    static bool Issued(Document d, DateTime startDate, DateTime endDate) => d.IssueTime.Date >= startDate.Date && d.IssueTime.Date <= endDate;

    static string[] UUIDs(IEnumerable<Document> documents) => documents.Select(d => d.UUID).ToArray();

    /// <summary>Checks, reads and stores a sent document; null with the reason when it is refused.</summary>
    Document Store(string sessionCode, EDespatchTransferFile file, bool despatch, string integrationCode, string serieCode, out string reason)
    {
        Check(sessionCode);
        reason = "BinaryDataHash, BinaryData'nın MD5 özeti değil.";
        if (file?.BinaryData == null || !string.Equals(Convert.ToHexString(MD5.HashData(file.BinaryData)), file.BinaryDataHash, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        Document doc;
        try
        {
            byte[] xml = file.BinaryData;
            if (file.FileDataType == TransferDocumentDataTypes.XML_INZIP)
            {
                using var zip = new ZipArchive(new MemoryStream(xml));
                using var entry = new MemoryStream();
                using (Stream content = zip.Entries.First(e => e.Name != "").Open())
                {
                    content.CopyTo(entry);
                }
                xml = entry.ToArray();
            }
            doc = Parse(xml, true);
        }
        catch (Exception exception)
        {
            reason = "Belge okunamadı: " + exception.Message;
            return null;
        }
        if (doc.IsDespatch != despatch)
        {
            reason = "Belge " + (despatch ? "DespatchAdvice" : "ReceiptAdvice") + " değil.";
            return null;
        }
        if (documents.Any(d => d.Outgoing && string.Equals(d.UUID, doc.UUID, StringComparison.OrdinalIgnoreCase)))
        {
            reason = "Bu UUID ile bir belge zaten gönderildi: " + doc.UUID;
            return null;
        }
        if (serieCode != null)
        {
            string prefix = serieCode + doc.IssueTime.Year;
            serieNumbers[prefix] = serieNumbers.GetValueOrDefault(prefix) + 1;
            doc.Number = prefix + serieNumbers[prefix].ToString("D9");
            XDocument numbered = XDocument.Load(new MemoryStream(doc.Xml));
            numbered.Root.Element(Cbc + "ID").Value = doc.Number;
            var saved = new MemoryStream();
            numbered.Save(saved);
            doc.Xml = saved.ToArray();
        }
        doc.IntegrationCode = integrationCode;
        if (despatch)
        {
            doc.State = customers.Any(c => c.Alias == file.CustomerAlias && c.DocumentType == "DespatchAdvice")
                ? Delivered : new State(900, "ERROR", "Alıcı etiketi e-İrsaliye için kayıtlı değil: " + file.CustomerAlias);
        }
        else
        {
            doc.State = documents.Any(d => !d.Outgoing && d.IsDespatch && d.Number == doc.ReferenceNumber)
                ? Delivered : new State(900, "ERROR", "Cevaplanan irsaliye bulunamadı: " + doc.ReferenceNumber);
        }
        documents.Add(doc);
        return doc;
    }

    TransferResult Transfer(string sessionCode, EDespatchTransferFile file, bool despatch, string integrationCode)
    {
        Document doc = Store(sessionCode, file, despatch, integrationCode, null, out _);
        return new TransferResult { OperationCompleted = doc != null, TransferFileUniqueId = doc?.UUID };
    }

    static TransferQueryResult TransferState(Document d) =>
        new() { StateCode = d.State.Code, StateName = d.State.Name, StateDescription = d.State.Description };

    T Status<T>(Document d) where T : EDespatchQueryResult, new()
    {
        Document answer = AnswerOf(d);
        State answerState = answer?.State ?? WaitingAnswer;
        State answerType = answer == null ? NoAnswer
            : answer.RejectedQuantity == 0 ? Accepted
            : answer.ReceivedQuantity == 0 ? Rejected : PartlyAccepted;
        return new T
        {
            StateCode = d.State.Code, StateName = d.State.Name, StateDescription = d.State.Description,
            AnswerStateCode = answerState.Code, AnswerStateName = answerState.Name, AnswerStateDescription = answerState.Description,
            AnswerTypeCode = answerType.Code, AnswerTypeName = answerType.Name, AnswerTypeDescription = answerType.Description,
            EnvelopeIdentifier = d.EnvelopeId, EnvelopeGIBCode = d.State.Code, EnvelopeGIBStateName = d.State.Name, EnvelopeCreationTime = d.EnvelopeTime,
            AnswerEnvelopeIdentifier = answer?.EnvelopeId, AnswerEnvelopeGIBCode = answer?.State.Code ?? 0,
            AnswerEnvelopeGIBStateName = answer?.State.Name, AnswerEnvelopeCreationTime = answer?.EnvelopeTime
        };
    }

    static DownloadResult Download(Document d, DownloadDocumentDataTypes dataType)
    {
        if (!d.Outgoing)
        {
            d.Read = true;
        }
        string extension = dataType == DownloadDocumentDataTypes.XML_INZIP ? "xml" : dataType == DownloadDocumentDataTypes.HTML_INZIP ? "html" : "pdf";
        byte[] content = extension == "xml" ? d.Xml : extension == "html" ? Html(d) : Pdf(d);
        var zipped = new MemoryStream();
        using (var zip = new ZipArchive(zipped, ZipArchiveMode.Create, true))
        using (Stream entry = zip.CreateEntry(d.UUID + "." + extension).Open())
        {
            entry.Write(content);
        }
        return new DownloadResult
        {
            ReferenceCode = d.Number, DownloadFileReady = true, DownloadFile = new DownloadedFile { FileData = zipped.ToArray() },
            DownloadDescription = $"{d.Number} belgesi {extension} olarak indirilmeye hazır."
        };
    }

    static byte[] Html(Document d)
    {
        string Row(string name, object value) => $"<tr><th>{name}</th><td>{WebUtility.HtmlEncode(Convert.ToString(value, CultureInfo.InvariantCulture))}</td></tr>";
        return Encoding.UTF8.GetBytes($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{WebUtility.HtmlEncode(d.Number)}</title></head><body>"
            + $"<h1>{(d.IsDespatch ? "e-İrsaliye" : "İrsaliye Yanıtı")} {WebUtility.HtmlEncode(d.Number)}</h1><table>"
            + Row("ETTN", d.UUID) + Row("Tarih", d.IssueTime.ToString("yyyy-MM-dd HH:mm:ss")) + Row("Profil", d.Profile) + Row("Tip", d.TypeCode)
            + Row("VKN/TCKN", d.PartyNumber) + Row("Ünvan", d.PartyTitle) + Row("Tutar", d.Amount) + "</table></body></html>");
    }

    /// <summary>A one-page PDF that names the document (no renderer of the real layout).</summary>
    static byte[] Pdf(Document d)
    {
        string text = $"{(d.IsDespatch ? "e-Irsaliye" : "Irsaliye Yaniti")} {d.Number} ETTN {d.UUID}".Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        string stream = $"BT /F1 12 Tf 40 800 Td ({text}) Tj ET";
        string[] objects =
        {
            "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
            "<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Resources<</Font<</F1 4 0 R>>>>/Contents 5 0 R>>",
            "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>", $"<</Length {stream.Length}>>\nstream\n{stream}\nendstream"
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
        pdf.Append($"trailer\n<</Size {objects.Length + 1}/Root 1 0 R>>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.Latin1.GetBytes(pdf.ToString());
    }

    public string Login(string userName, string password)
    {
        if (userName != this.userName || password != this.password)
        {
            throw Fault("LOGIN_FAILED", "Kullanıcı adı ya da şifre hatalı.");
        }
        string sessionCode = Guid.NewGuid().ToString();
        sessions.Add(sessionCode);
        return sessionCode;
    }

    public void Logout(string sessionCode)
    {
        Check(sessionCode);
        sessions.Remove(sessionCode);
    }

    public TransferResult TransferSalesDespatchFile(string sessionCode, EDespatchTransferFile transferFile) => Transfer(sessionCode, transferFile, true, null);
    public TransferResult TransferSalesDespatchFileWithIntegrationCode(string sessionCode, EDespatchTransferFile transferFile, string integrationCode) => Transfer(sessionCode, transferFile, true, integrationCode);
    public TransferResult TransferPurchaseDespatchAnswerFile(string sessionCode, EDespatchTransferFile transferFile) => Transfer(sessionCode, transferFile, false, null);
    public TransferResult TransferPurchaseDespatchAnswerFileWithIntegrationCode(string sessionCode, EDespatchTransferFile transferFile, string integrationCode) => Transfer(sessionCode, transferFile, false, integrationCode);

    public DocumentSendResult SendDocumentFile(string sessionCode, EDespatchDocumentSendFile documentFile)
    {
        Document doc = Store(sessionCode, documentFile, true, null, documentFile?.UseSerieCode == true ? documentFile.SerieCode : null, out string reason);
        return doc == null ? new DocumentSendResult { Description = reason }
            : new DocumentSendResult { OperationCompleted = true, Description = doc.State.Description, DocumentUUID = doc.UUID, DocumentNumber = doc.Number };
    }

    public TransferQueryResult GetTransferSalesDespatchFileStatus(string sessionCode, string transferFileUniqueId) => TransferState(ByUUID(sessionCode, true, true, transferFileUniqueId));
    public TransferQueryResult GetTransferSalesDespatchFileStatusWithIntegrationCode(string sessionCode, string integrationCode) => TransferState(ByIntegrationCode(sessionCode, true, integrationCode));
    public TransferQueryResult GetTransferPurchaseDespatchAnswerFileStatus(string sessionCode, string transferFileUniqueId) => TransferState(ByUUID(sessionCode, true, false, transferFileUniqueId));
    public TransferQueryResult GetTransferPurchaseDespatchAnswerFileStatusWithIntegrationCode(string sessionCode, string integrationCode) => TransferState(ByIntegrationCode(sessionCode, false, integrationCode));

    public EDespatchSalesQueryResult GetSalesDespatchStatusWithDespatchUUID(string sessionCode, string despatchUUID) => Status<EDespatchSalesQueryResult>(ByUUID(sessionCode, true, true, despatchUUID));
    public EDespatchSalesQueryResult GetSalesDespatchStatusWithIntegrationCode(string sessionCode, string integrationCode) => Status<EDespatchSalesQueryResult>(ByIntegrationCode(sessionCode, true, integrationCode));
    public EDespatchSalesQueryResult GetSalesDespatchStatusWithDespatchNumber(string sessionCode, string despatchNumber) => Status<EDespatchSalesQueryResult>(ByNumber(sessionCode, true, despatchNumber));
    public EDespatchPurchaseQueryResult GetPurchaseDespatchStatusWithDespatchUUID(string sessionCode, string despatchUUID) => Status<EDespatchPurchaseQueryResult>(ByUUID(sessionCode, false, true, despatchUUID));
    public EDespatchPurchaseQueryResult GetPurchaseDespatchStatusWithDespatchNumber(string sessionCode, string despatchNumber) => Status<EDespatchPurchaseQueryResult>(ByNumber(sessionCode, false, despatchNumber));

    public CustomerData[] GetCustomerAliasListWithRegisterNumber(string sessionCode, string registerNumber)
    {
        Check(sessionCode);
        return customers.Where(c => c.IdentifierNumber == registerNumber).ToArray();
    }

    public string[] GetSalesDespatchUUIDList(string sessionCode, DateTime startDate, DateTime endDate, string customerRegisterNumber) =>
        UUIDs(Despatches(sessionCode, true).Where(d => Issued(d, startDate, endDate) && d.PartyNumber == customerRegisterNumber));

    public string[] GetPurchaseDespatchUUIDList(string sessionCode, DateTime startDate, DateTime endDate) =>
        UUIDs(Despatches(sessionCode, false).Where(d => Issued(d, startDate, endDate)));

    public string[] GetUnTransferredPurchaseDespatchUUIDList(string sessionCode) => UUIDs(Despatches(sessionCode, false).Where(d => !d.Transferred));

    public bool SetUnTransferredPurchaseDespatchDone(string sessionCode, string despatchUUID)
    {
        ByUUID(sessionCode, false, true, despatchUUID).Transferred = true;
        return true;
    }

    public string[] GetWaitAnswerPurchaseDespatchUUIDList(string sessionCode) => UUIDs(Despatches(sessionCode, false).Where(d => AnswerOf(d) == null));

    public DownloadResult DownloadSalesDespatchWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID) => Download(ByUUID(sessionCode, true, true, despatchUUID), dataType);
    public DownloadResult DownloadSalesDespatchWithDespatchNumber(string sessionCode, DownloadDocumentDataTypes dataType, string despatchNumber) => Download(ByNumber(sessionCode, true, despatchNumber), dataType);
    public DownloadResult DownloadSalesDespatchWithIntegrationCode(string sessionCode, DownloadDocumentDataTypes dataType, string integrationCode) => Download(ByIntegrationCode(sessionCode, true, integrationCode), dataType);
    public DownloadResult DownloadPurchaseDespatchWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID) => Download(ByUUID(sessionCode, false, true, despatchUUID), dataType);
    public DownloadResult DownloadPurchaseDespatchWithDespatchNumber(string sessionCode, DownloadDocumentDataTypes dataType, string despatchNumber) => Download(ByNumber(sessionCode, false, despatchNumber), dataType);

    /// <summary>Sent despatches whose answer has come and is not yet marked transferred, by despatch UUID.</summary>
    public string[] GetUnTransferredSalesDespatchAnswerUUIDList(string sessionCode) => UUIDs(Despatches(sessionCode, true).Where(d => AnswerOf(d) is { Transferred: false }));

    public bool SetUnTransferredSalesDespatchAnswerDone(string sessionCode, string despatchUUID)
    {
        Document answer = AnswerOf(ByUUID(sessionCode, true, true, despatchUUID)) ?? throw Fault("NOT_FOUND", "İrsaliyeye gelmiş bir cevap yok: " + despatchUUID);
        answer.Transferred = true;
        return true;
    }

    public DownloadResult DownloadSalesDespatchAnswerWithDespatchUUID(string sessionCode, DownloadDocumentDataTypes dataType, string despatchUUID)
    {
        Document despatch = ByUUID(sessionCode, true, true, despatchUUID);
        return AnswerOf(despatch) is Document answer ? Download(answer, dataType)
            : new DownloadResult { ReferenceCode = despatch.Number, DownloadDescription = "İrsaliyeye henüz cevap gelmedi." };
    }

    public PurchaseDespatchData[] GetPurchaseDespatchListByCustomer(string sessionCode, string customerRegisterNumber, DateTime startDate, DateTime endDate) =>
        Despatches(sessionCode, false).Where(d => Issued(d, startDate, endDate) && d.PartyNumber == customerRegisterNumber).Select(d => new PurchaseDespatchData
        {
            DespatchUUID = d.UUID, IssueTime = d.IssueTime, CustomerRegisterNumber = d.PartyNumber, CustomerTitle = d.PartyTitle,
            DespatchNumber = d.Number, DespatchProfile = d.Profile, DespatchType = d.TypeCode, DeliveryTotalAmount = d.Amount,
            IsRead = d.Read, IsTransfferedToErp = d.Transferred
        }).ToArray();
}
