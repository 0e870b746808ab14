/*
 * Runs each test against the integration service as a child `dotnet` process on a free loopback
 * port, and runs the Program jobs in this process with the console captured. `Start` writes the
 * data folder the service reads at launch: one customer row, plus each received document as 0.xml,
 * 1.xml and so on. It launches the service, points the client at it through
 * `INTEGRATION_SERVICE_URL`, waits until the port accepts connections, then logs in with
 * `Program.Login_Test`. After that, `Run`, `Call` and `Send` drive the service, and `Despatch` and
 * `Answer` build minimal UBL documents. `Dispose` restores the console, kills the process tree and
 * deletes the temporary root.
 */
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Global.Test.EDespatch.ConsoleTestIntegrationService.IntegrationServiceRef;
using Xunit;

// Program.sessionCode, the console, the working directory and the service address are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Global.Test.EDespatch.ConsoleTestIntegrationService.Tests
{
    /// <summary>
    /// Each test gets the service stand-in started on a free loopback port with the received
    /// documents it names, a working directory holding the C:\despatch\ folder, and the console
    /// captured.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// Tax number of the single customer row, and the default party ID in every document these
        /// helpers build.
        /// </summary>
        protected const string Vkn = "1234567890";
        protected const string DespatchFile = @"C:\despatch\IRSALIYE_01.xml";
        protected const string AnswerFile = @"C:\despatch\IRSALIYE_YANIT_01.xml";
        /// <summary>
        /// Not readonly, so a test can change it before `Start` passes it to the service; a wrong
        /// value makes login fail.
        /// </summary>
        protected string Password = Program.TestPassword;
        /// <summary>
        /// Written into the `DocumentType` column of customers.csv; a test sets "Invoice" to get a
        /// customer that is not a despatch customer.
        /// </summary>
        protected string CustomerDocumentType = "DespatchAdvice";
        /// <summary>
        /// A fresh temporary root for each test instance, deleted in `Dispose`.
        /// </summary>
        private readonly string root = Directory.CreateTempSubdirectory().FullName;
        private readonly StringWriter output = new StringWriter();
        /// <summary>
        /// The real console, kept at construction so `Dispose` can put it back.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        /// <summary>
        /// Stays null if `Start` is never reached, which `Dispose` checks before killing it.
        /// </summary>
        private Process standIn;

        protected ProgramTest()
        {
            // The despatch folder must exist before the jobs write or download there;
            // `Path.Combine` returns its last argument alone when that argument is rooted.
            Directory.CreateDirectory(Path.Combine(root, "work", @"C:\despatch\"));
            Directory.SetCurrentDirectory(Path.Combine(root, "work"));
            Console.SetOut(output);
        }

        /// <summary>Starts the stand-in with these received documents; returns what Login_Test then prints.</summary>
        protected string Start(params string[] received)
        {
            // Passed as `--DataFolder`; everything in it must be written before the process
            // starts, because the service reads it only at start.
            string data = Directory.CreateDirectory(Path.Combine(root, "data")).FullName;
            // Semicolon-separated header and one row; the alias must match the `CustomerAlias`
            // that `Send` uses.
            File.WriteAllText(Path.Combine(data, "customers.csv"), "IdentifierNumber;Alias;Title;Type;RegisterTime;AliasCreationTime;DocumentType\n"
                + $"{Vkn};urn:mail:defaultpk@integrator.example;Alıcı A.Ş.;Özel;2020-01-15T10:00:00;2020-01-15T10:05:00;{CustomerDocumentType}\n");
            for (int i = 0; i < received.Length; i++)
            {
                // Received documents are named by index, so `Start(a, b)` writes 0.xml and 1.xml.
                File.WriteAllText(Path.Combine(data, i + ".xml"), received[i]);
            }
            // Binding to port 0 makes the OS choose a free port; it is read and released so the
            // service can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string build = AppContext.BaseDirectory;
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string argument in new[]
            {
                Path.Combine(build, "../../../../stubs/IntegrationService/bin", new DirectoryInfo(build).Parent.Name, "net10.0/IntegrationService.dll"),
                "--urls", $"http://127.0.0.1:{port}", "--UserName", Program.TestUserName, "--Password", Password, "--DataFolder", data
            })
            {
                // `ArgumentList` quotes each argument separately, so paths with spaces stay whole.
                start.ArgumentList.Add(argument);
            }
            standIn = Process.Start(start);
            // Both redirected streams are read asynchronously so the child never blocks on a full
            // pipe.
            standIn.BeginOutputReadLine();
            standIn.BeginErrorReadLine();
            // Set process-wide before any client is created.
            Environment.SetEnvironmentVariable("INTEGRATION_SERVICE_URL", $"http://127.0.0.1:{port}/IntegrationService.svc");
            // Polls every 100 ms until a TCP connect succeeds; once the child has exited or 30
            // seconds have passed, the filter no longer catches the `SocketException`, so it fails
            // the test.
            for (var waited = Stopwatch.StartNew(); ; Thread.Sleep(100))
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        break;
                    }
                }
                catch (SocketException) when (!standIn.HasExited && waited.Elapsed < TimeSpan.FromSeconds(30))
                {
                }
            }
            // Logging in here leaves `Program.sessionCode` set for every later job and `Call`.
            return Run(Program.Login_Test);
        }

        /// <summary>What the job prints.</summary>
        protected string Run(Action job)
        {
            // Cleared first, so the text returned is only what this job printed.
            output.GetStringBuilder().Clear();
            job();
            return output.ToString();
        }

        /// <summary>
        /// Opens a new client for each call and disposes it when the call returns.
        /// </summary>
        protected static T Call<T>(Func<IntegrationServiceClient, T> call)
        {
            using (var client = new IntegrationServiceClient())
            {
                return call(client);
            }
        }

        /// <summary>Puts a document into the stand-in as sent through the client.</summary>
        protected static void Send(string xml, string integrationCode = null, bool answer = false)
        {
            // The hash is the MD5 of the same UTF-8 bytes that are sent.
            byte[] data = Encoding.UTF8.GetBytes(xml);
            var file = new EDespatchTransferFile
            {
                FileDataType = TransferDocumentDataTypes.XML, BinaryData = data, BinaryDataHash = new HashGenerator().GetMD5Hash(data),
                CustomerAlias = "urn:mail:defaultpk@integrator.example", IsDirectSend = true
            };
            // `answer` picks the purchase-answer operation over the sales-despatch one; a null
            // integration code sends without one.
            Assert.True(Call(c => answer
                ? c.TransferPurchaseDespatchAnswerFileWithIntegrationCode(Program.sessionCode, file, integrationCode)
                : c.TransferSalesDespatchFileWithIntegrationCode(Program.sessionCode, file, integrationCode)).OperationCompleted);
        }

        /// <summary>
        /// A `DespatchAdvice` with one shipment whose single goods item is worth 1250.50 TRY.
        /// </summary>
        protected static string Despatch(string uuid, string number, string vkn = Vkn, int daysAgo = 0) =>
            Ubl("DespatchAdvice", uuid, number, vkn, daysAgo,
                "<cac:Shipment><cbc:ID>1</cbc:ID><cac:GoodsItem><cbc:ValueAmount currencyID=\"TRY\">1250.50</cbc:ValueAmount></cac:GoodsItem></cac:Shipment>");

        /// <summary>
        /// A `ReceiptAdvice` that points at `despatchNumber`, with one line of received and
        /// rejected quantities; for example, 5/0, 3/2 and 0/4 are the cases asserted later as
        /// ACCEPTED, PARTLY_ACCEPTED and REJECTED.
        /// </summary>
        protected static string Answer(string uuid, string number, string despatchNumber, int received, int rejected) =>
            Ubl("ReceiptAdvice", uuid, number, Vkn, 0, $"<cac:DespatchDocumentReference><cbc:ID>{despatchNumber}</cbc:ID></cac:DespatchDocumentReference>"
                + $"<cac:ReceiptLine><cbc:ID>1</cbc:ID><cbc:ReceivedQuantity unitCode=\"C62\">{received}</cbc:ReceivedQuantity>"
                + $"<cbc:RejectedQuantity unitCode=\"C62\">{rejected}</cbc:RejectedQuantity></cac:ReceiptLine>");

        private static string Ubl(string type, string uuid, string number, string vkn, int daysAgo, string body)
        {
            // Issued one minute before now, minus `daysAgo` days; `daysAgo` 4 gives four days and
            // one minute ago.
            DateTime issued = DateTime.Now.AddMinutes(-1).AddDays(-daysAgo);
            string date = issued.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), time = issued.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            // The same party is used as both supplier and delivery customer.
            string party = $"<cac:Party><cac:PartyIdentification><cbc:ID schemeID=\"VKN\">{vkn}</cbc:ID></cac:PartyIdentification>"
                + $"<cac:PartyName><cbc:Name>Firma {vkn}</cbc:Name></cac:PartyName></cac:Party>";
            // The type name drives the root namespace and the type-code element; "ReceiptAdvice"
            // gives ...:ReceiptAdvice-2 and `cbc:ReceiptAdviceTypeCode`.
            return $"<?xml version=\"1.0\" encoding=\"UTF-8\"?><{type} xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:{type}-2\""
                + " xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\""
                + " xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">"
                + $"<cbc:ProfileID>TEMELIRSALIYE</cbc:ProfileID><cbc:ID>{number}</cbc:ID><cbc:UUID>{uuid}</cbc:UUID>"
                + $"<cbc:IssueDate>{date}</cbc:IssueDate><cbc:IssueTime>{time}</cbc:IssueTime><cbc:{type}TypeCode>SEVK</cbc:{type}TypeCode>"
                + $"<cac:DespatchSupplierParty>{party}</cac:DespatchSupplierParty><cac:DeliveryCustomerParty>{party}</cac:DeliveryCustomerParty>{body}</{type}>";
        }

        public void Dispose()
        {
            Console.SetOut(console);
            if (standIn != null)
            {
                // `Kill(true)` ends the whole process tree; waiting for exit lets the process
                // release its files before the root is deleted.
                standIn.Kill(true);
                standIn.WaitForExit();
            }
            // Moves out of root so it is no longer the current directory when it is deleted.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(root, true);
        }
    }
}
