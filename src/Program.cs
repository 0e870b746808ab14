/*
 * Runs example calls against a WCF integration service for electronic despatch advices and their
 * answers. The calls log in, upload zipped XML documents with a hash, query transfer and document
 * states, list and download sales and purchase despatches, and mark received items as transferred.
 * Each example opens its own IntegrationServiceClient and sends the static sessionCode, so a login
 * (Login_Test, or a scenario method's own Login call) must run first in the same process. Uploads
 * share one pipeline: read a file under C:\despatch, zip it in memory with Ionic.Zip, hash the zip
 * bytes, wrap both in a transfer object and send. Downloads unpack the returned archive through
 * ZipPackage and write its first entry under C:\despatch by way of GetDespatchFilePath. The
 * non-scenario examples catch and print every exception, while the scenario methods let exceptions
 * reach their caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Ionic.Zip;
using Global.Test.EDespatch.ConsoleTestIntegrationService.IntegrationServiceRef;

namespace Global.Test.EDespatch.ConsoleTestIntegrationService
{
    // Bu örneklerde sistem yöneticinizden aldığınız web servis bağlantı bilgileri ile 
    // Ek-9 de paylaşılan interface (IntegrationService.cs) dosyasını kullanarak (Add web service reference)
    // entegrasyon yapabilirsiniz.

    /// <summary>
    /// Belgenin kodlanmasında GİB teknik kılavuzunda belirtildiği gibi UTF-8 kodlaması seçilmelidir.
    /// Seçilmesi durumunda olası yazım hatalarının önüne geçilmiş ve eksik veri girilmesi önlenmiş olacaktır. 
    /// Bu nedenle belgenin kodlanmasında birebir GİB teknik kılavuzunun 01.4.2 İrsaliye Etiketi bölümünde 
    /// belirtilen Regex formatı kullanılmalı, "required" belirtilmiş alanlar doldurulmalıdır.
    /// 
    /// BAŞARIM TESTİ SONUÇLANMADAN OLUŞTURULAN/OLUŞTURULACAK BELGELER KESİNLİKLE WELVORIO'IN HİZMETLERİ DIŞINDA KULLANILMALIDIR.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Welvorio tarafından paketle birlikte iletilmiş olan webservice interface (IntegrationService.cs) dosyası 
        /// içindeki test kullanıcı adı ve şifresi <see cref="TestUserName"/> ve <see cref="TestPassword"/>
        /// Yazılım geliştirirken bu örnekleri kullanabilirsiniz.
        /// </summary>
        public static readonly string TestUserName = "<TEST_USER_NAME>";
        /// <summary>
        /// Login_Test and every scenario method pass this value, together with TestUserName, to
        /// client.Login. The token that Login returns is what later calls send, so after login the
        /// credentials themselves are no longer used.
        /// </summary>
        public static readonly string TestPassword = "<TEST_PASSWORD>";

        /// <summary>
        /// Servise bağlantı kurduktan sonra (login işlemi) gerekli olan tokendır. (sessionCode).
        /// Bir defa Login işlemi yapıldığında, bu değer atanır. Uygulama kapatıldığında, bu değer silineceğinden 
        /// bu değeri geçici olarak saklamalısınız.
        /// </summary>
        public static string sessionCode = null;

        /// <summary>
        /// Calls only Login_Test and then waits for Enter. To try another example, call it after
        /// Login_Test here. Every example reads the static sessionCode, which starts as null, so an
        /// example run before any login sends a null session to the service.
        /// </summary>
        static void Main(string[] args)
        {
            // Başlangıç olarak bu metot ilk denenmeli.
            // WELVORIO - WebServis bağlantısı üzerinden login yapılmasını test eder.
            Login_Test();

            // Blocks until a line is read, which keeps the console window open so the printed
            // session code or error stays visible.
            Console.ReadLine();
        }

        /// <summary>
        /// Bu metot ile Welvorio web servis hizmetlerine giriş yapılır ve kullanılacak anahtar kod <see cref="sessionCode"/> elde edilir.
        /// </summary>
        public static void Login_Test()
        {
            // The catch blocks below go from specific to general, and the order matters.
            // FaultException<WelvorioServiceFault> derives from CommunicationException, so it must
            // be caught before CommunicationException. TimeoutException is not a
            // CommunicationException and gets its own handler. Exception comes last and takes
            // anything else, including errors raised while the client is being created. Every
            // non-scenario method repeats this same layout.
            try
            {
                // The default constructor of a generated WCF client takes its endpoint and binding
                // from the application configuration. The using block closes the proxy when the
                // login call returns, so the session token is the only thing that outlives this
                // method.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // The token is stored in the shared static field. Every other example passes
                    // it as its first argument. If Login throws, the assignment never happens and
                    // sessionCode keeps its previous value, which is null on a first run.
                    sessionCode = client.Login(TestUserName, TestPassword);
                    Console.WriteLine("LOGIN SUCCESS");
                    Console.WriteLine("=================");
                    // The token lives only in memory and is lost when the process ends, so
                    // printing it is the only record of it. string.Format puts it in place of {0}.
                    Console.WriteLine(string.Format("SESSION CODE : {0}", sessionCode));
                    // WriteLine(Environment.NewLine) writes the newline and then the line
                    // terminator. These two calls therefore add four line breaks after the token
                    // as a visual gap.
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine(Environment.NewLine);
                }
            }
            catch (TimeoutException exception)
            {
                // A timeout prints only its message. No retry happens, and sessionCode is left as
                // it was before the call.
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                // For a typed service fault, the service's own data is in Detail. FaultCode and
                // FaultDescription are printed on two lines instead of the generic exception
                // message.
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                // Transport-level failures that are neither timeouts nor typed service faults
                // arrive here, after the more specific handlers have been tried.
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                // The final catch-all keeps the console program running: any other exception is
                // reduced to its message.
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile Welvorio web servis hizmetlerinden çıkış yapılır.
        /// </summary>
        public static void Logout_Test()
        {
            // Uses the same handler order as Login_Test. FaultException<WelvorioServiceFault> must
            // stay ahead of CommunicationException because it derives from it.
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Sends whatever sessionCode currently holds. The field is not cleared
                    // afterwards, so any call made later in this process still sends the same
                    // token.
                    client.Logout(sessionCode);
                    // Printed only when Logout returns without throwing. Any exception skips this
                    // line and goes to one of the handlers below.
                    Console.WriteLine("LOGOUT SUCCESS");
                }
            }
            catch (TimeoutException exception)
            {
                // Timeout during logout: only the message is printed, and the session token stays
                // in the field.
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                // A typed fault on logout prints the service's fault code and description.
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                // Any other error is printed as its message, so the program continues.
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// İrsaliye göndermek için kullanılan örnek metottur.
        /// </summary>
        public static void Irsaliye_Gonder()
        {
            // The sales despatch XML is read from this fixed path. If the file cannot be read,
            // zipping fails and the general Exception handler at the end prints the message before
            // anything is sent.
            string filePath = @"C:\despatch\IRSALIYE_01.xml";
            try
            {
                // Declared outside the MemoryStream block so the zip bytes remain available after
                // the stream is disposed at the end of that block.
                byte[] binaryData = null;
                // İlgili dosyayı zip haline getirme, eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                using (var ms = new MemoryStream())
                {
                    // DotNetZip builds the archive in memory. Passing string.Empty as the
                    // directory-in-archive puts IRSALIYE_01.xml at the root of the zip instead of
                    // under folders taken from its source path.
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(filePath, string.Empty);
                        // Save must finish before ms.ToArray below. If the order were reversed,
                        // the array would hold no archive data.
                        zip.Save(ms);
                    }
                    // MemoryStream.ToArray copies the whole buffer whatever the current position,
                    // so no Seek back to zero is needed after Save.
                    binaryData = ms.ToArray();
                }
                // The hash is taken over the zip bytes, not the original XML, because those exact
                // bytes are sent as BinaryData. Changing binaryData after this point would make
                // BinaryDataHash describe a different payload.
                HashGenerator hashGenerator = new HashGenerator();
                // GetMD5Hash's string result goes unchanged into BinaryDataHash below.
                string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                // The archive name comes from the source path: IRSALIYE_01.xml loses its extension
                // and gains .zip, giving IRSALIYE_01.zip. XML_INZIP matches the zipped payload; an
                // unzipped upload would use TransferDocumentDataTypes.XML instead. CustomerAlias
                // and IsDirectSend are fixed values.
                var transferFile = new EDespatchTransferFile()
                {
                    FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                    FileDataType = TransferDocumentDataTypes.XML_INZIP,
                    BinaryData = binaryData,
                    BinaryDataHash = md5Hash,
                    CustomerAlias = "urn:mail:defaultpk@integrator.example",
                    IsDirectSend = true
                };

                // A fresh client is created only after the payload is ready, so a file or zip
                // error never opens a connection.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Transfer dosyasını gönderdik.
                    TransferResult transferResult = client.TransferSalesDespatchFile(sessionCode, transferFile);
                    // OperationCompleted chooses which message to print. On success,
                    // TransferFileUniqueId is the id that GetTransferSalesDespatchFileStatus
                    // accepts; Irsaliye_Gonderme_Nasil_Yapilir passes it directly to that query.
                    if (transferResult.OperationCompleted)
                    {
                        // The success banner comes before the id so the id line can be picked out
                        // in the output.
                        Console.WriteLine("!!! TRANSFER SUCCESS !!!");
                        // This unique id is the key for the transfer-status method
                        // Irsaliye_Gonderim_Durum_Sorgula.
                        Console.WriteLine("TRANSFER DOCUMENT NUMBER [ " + transferResult.TransferFileUniqueId + " ]");
                    }
                    else
                    {
                        // A false OperationCompleted is only reported. The method does not retry,
                        // and it prints no reason from the result.
                        Console.WriteLine("!!! TRANSFER FAILURE !!!");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                // A timeout while sending prints only the message. Whether the service received
                // the file is not checked here.
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                // Fault details from the service, such as a rejected file, are printed from
                // Detail.
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                // Also catches failures from reading or zipping the file, because that work
                // happens inside the same try block.
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// İrsaliye göndermek için kullanılan örnek metottur. (Buraki metot entegrasyon yapan firmanın sistemlerindeki belge elektronik doküman id'sinin karşılığı)
        /// integrationCode ile irsaliyelerin sorgulanması istenirse kod bu method yerine bir üstteki method'a taşınmalıdır.
        /// </summary>
        public static void Irsaliye_Gonder_Entegrasyon_Kodu_Ile()
        {
            // Same source file as Irsaliye_Gonder. The difference lies in the integration code
            // sent with it.
            string filePath = @"C:\despatch\IRSALIYE_01.xml";
            // Random.Next excludes its upper bound, so the code ranges from 10000000 to 99999998
            // and always has eight digits. It is created before the try block and is kept only in
            // this local and on the console.
            string integrationCode = new Random().Next(10000000, 99999999).ToString();
            try
            {
                // The zip-and-hash steps below match Irsaliye_Gonder exactly; the hash again
                // covers the zip bytes that are sent.
                byte[] binaryData = null;
                // İlgili dosyayı zip haline getirme, eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                using (var ms = new MemoryStream())
                {
                    // String.Empty as the directory-in-archive keeps the XML entry at the root of
                    // the archive.
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(filePath, string.Empty);
                        zip.Save(ms);
                    }
                    // The array is copied while the stream is still open, just before the using
                    // block disposes it.
                    binaryData = ms.ToArray();
                }
                // MD5 over the final zip bytes, paired with BinaryData in the transfer object.
                HashGenerator hashGenerator = new HashGenerator();
                string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                // The transfer object has the same shape and the same archive name,
                // IRSALIYE_01.zip, as in Irsaliye_Gonder.
                var transferFile = new EDespatchTransferFile()
                {
                    FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                    FileDataType = TransferDocumentDataTypes.XML_INZIP,
                    BinaryData = binaryData,
                    BinaryDataHash = md5Hash,
                    CustomerAlias = "urn:mail:defaultpk@integrator.example",
                    IsDirectSend = true
                };

                // The only change from Irsaliye_Gonder is the service call below.
                // TransferSalesDespatchFileWithIntegrationCode takes integrationCode as a third
                // argument, so the document can later be looked up by that code rather than by
                // UUID.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Transfer dosyasını gönderdik.
                    TransferResult transferResult = client.TransferSalesDespatchFileWithIntegrationCode(sessionCode, transferFile, integrationCode);
                    // On success, both the service's transfer id and the locally generated code
                    // are printed.
                    if (transferResult.OperationCompleted)
                    {
                        Console.WriteLine("!!! TRANSFER SUCCESS !!!");
                        Console.WriteLine("TRANSFER DOCUMENT NUMBER [ " + transferResult.TransferFileUniqueId + " ]");
                        // The code appears nowhere else after the method ends. A value printed
                        // here is what Irsaliye_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile takes
                        // in its integrationCode constant.
                        Console.WriteLine("INTEGRATION CODE [ " + integrationCode + " ]");
                    }
                    else
                    {
                        // On failure the generated code is not printed, so it is lost when the
                        // method ends.
                        Console.WriteLine("!!! TRANSFER FAILURE !!!");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                // A timeout prints its message and drops the generated integration code along with
                // it.
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Cevap göndermek için kullanılan örnek metottur.
        /// </summary>
        public static void Cevap_Gonder()
        {
            // Reads a despatch answer document instead of a despatch. The path is fixed under the
            // same C:\despatch folder.
            string filePath = @"C:\despatch\IRSALIYE_YANIT_01.xml";
            try
            {
                // The answer goes through the same in-memory zip and hash pipeline as a despatch.
                byte[] binaryData = null;
                // İlgili dosyayı zip haline getirme (cevap xml dosyası içerik olarak 5kb'ı aşıyorsa bunu yapınız), eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                using (var ms = new MemoryStream())
                {
                    // At the root of the archive, via string.Empty, the entry keeps the file name
                    // IRSALIYE_YANIT_01.xml.
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(filePath, string.Empty);
                        zip.Save(ms);
                    }
                    // The complete archive is copied out before the stream is disposed.
                    binaryData = ms.ToArray();
                }
                // The hash covers the zipped answer bytes that travel in BinaryData.
                HashGenerator hashGenerator = new HashGenerator();
                string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                // Answers use the same EDespatchTransferFile type and naming:
                // IRSALIYE_YANIT_01.xml becomes IRSALIYE_YANIT_01.zip, still marked as XML_INZIP.
                var transferFile = new EDespatchTransferFile()
                {
                    FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                    FileDataType = TransferDocumentDataTypes.XML_INZIP,
                    BinaryData = binaryData,
                    BinaryDataHash = md5Hash,
                    CustomerAlias = "urn:mail:defaultpk@integrator.example",
                    IsDirectSend = true
                };

                // Answers go to TransferPurchaseDespatchAnswerFile, a separate operation from the
                // sales despatch upload. Its TransferFileUniqueId is what
                // GetTransferPurchaseDespatchAnswerFileStatus accepts, as
                // Cevap_Gonderme_Nasil_Yapilir shows.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Transfer dosyasını gönderdik.
                    TransferResult transferResult = client.TransferPurchaseDespatchAnswerFile(sessionCode, transferFile);
                    // Same success test as the despatch upload: only OperationCompleted is
                    // checked.
                    if (transferResult.OperationCompleted)
                    {
                        Console.WriteLine("!!! TRANSFER SUCCESS !!!");
                        // This id is the input for Cevap_Gonderim_Durum_Sorgula.
                        Console.WriteLine("TRANSFER DOCUMENT NUMBER [ " + transferResult.TransferFileUniqueId + " ]");
                    }
                    else
                    {
                        // A failed answer transfer is printed without detail and is not retried.
                        Console.WriteLine("!!! TRANSFER FAILURE !!!");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Cevap göndermek için kullanılan örnek metottur. (Buraki metot entegrasyon yapan firmanın sistemlerindeki belge elektronik cevap doküman id'sinin karşılığı)
        /// integrationCode ile iirsaliye cevaplarının sorgulanması istenirse kod bu method yerine bir üstteki method'a taşınmalıdır.
        /// </summary>
        public static void Cevap_Gonder_Entegrasyon_Kodu_Ile()
        {
            // Same answer file as Cevap_Gonder. Only the added integration code differs.
            string filePath = @"C:\despatch\IRSALIYE_YANIT_01.xml";
            // Eight digits again, from 10000000 to 99999998, because Next excludes its upper
            // bound. The value is drawn without reference to any code generated earlier.
            string integrationCode = new Random().Next(10000000, 99999999).ToString();
            try
            {
                // The zip pipeline below repeats Cevap_Gonder step by step.
                byte[] binaryData = null;
                // İlgili dosyayı zip haline getirme (cevap xml dosyası içerik olarak 5kb'ı aşıyorsa bunu yapınız), eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                using (var ms = new MemoryStream())
                {
                    // Root-level entry inside the archive through the empty directory argument.
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(filePath, string.Empty);
                        zip.Save(ms);
                    }
                    binaryData = ms.ToArray();
                }
                // MD5 of the exact zip bytes that are sent.
                HashGenerator hashGenerator = new HashGenerator();
                string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                // The transfer object is the same as Cevap_Gonder's, including the
                // IRSALIYE_YANIT_01.zip name.
                var transferFile = new EDespatchTransferFile()
                {
                    FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                    FileDataType = TransferDocumentDataTypes.XML_INZIP,
                    BinaryData = binaryData,
                    BinaryDataHash = md5Hash,
                    CustomerAlias = "urn:mail:defaultpk@integrator.example",
                    IsDirectSend = true
                };

                // TransferPurchaseDespatchAnswerFileWithIntegrationCode sends the code with the
                // answer. Cevap_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile later queries by such
                // a code.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Transfer dosyasını gönderdik.
                    TransferResult transferResult = client.TransferPurchaseDespatchAnswerFileWithIntegrationCode(sessionCode, transferFile, integrationCode);
                    // On success, the transfer id and the integration code are both printed.
                    if (transferResult.OperationCompleted)
                    {
                        Console.WriteLine("!!! TRANSFER SUCCESS !!!");
                        Console.WriteLine("TRANSFER DOCUMENT NUMBER [ " + transferResult.TransferFileUniqueId + " ]");
                        // The printed code is the only lasting record of the value generated at
                        // the start of the method.
                        Console.WriteLine("INTEGRATION CODE [ " + integrationCode + " ]");
                    }
                    else
                    {
                        // A failure prints only a banner, and the generated code is not shown.
                        Console.WriteLine("!!! TRANSFER FAILURE !!!");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gönderilmiş olan irsaliyenin WELVORIO - WebServis hizmetleri tarafından taşınma durumu takip edilir. Yapılan bu işlem, taşınma durumunu bilir.
        /// </summary>
        public static void Irsaliye_Gonderim_Durum_Sorgula()
        {
            // The second argument of GetTransferSalesDespatchFileStatus is the transfer id from a
            // transfer result. The scenario method passes transferResult.TransferFileUniqueId in
            // this position, and this constant stands in the same place.
            string despatchUUID = "BCDA68C1-D613-44E9-B7BA-3A53D5911413";
            try
            {
                // One client is used for a single status query.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // TransferQueryResult describes the transfer stage of the uploaded file. This
                    // is separate from the document state returned by the GetSalesDespatchStatus
                    // methods, and the scenario method queries both one after the other.
                    TransferQueryResult transferResult = client.GetTransferSalesDespatchFileStatus(sessionCode, despatchUUID);
                    // The composite-format overload substitutes {0}. A null StateName or
                    // StateDescription prints as an empty string rather than throwing.
                    Console.WriteLine("Durum Kod : {0}", transferResult.StateCode);
                    Console.WriteLine("Durum İsmi : {0}", transferResult.StateName);
                    Console.WriteLine("Durum Açıklama : {0}", transferResult.StateDescription);
                }
            }
            catch (TimeoutException exception)
            {
                // Timeout on the status query: only the message is printed.
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                // The service's fault code and description appear when the id is rejected or the
                // session is not accepted.
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gönderilmiş olan irsaliyenin WELVORIO - WebServis hizmetleri tarafından taşınma durumu takip edilir. 
        /// Yapılan bu işlem, taşınma durumunu bilir. (Buraki metot entegrasyon yapan firmanın sistemlerindeki belge elektronik doküman id'sinin karşılığı)
        /// integrationCode ile irsaliyelerin sorgulanması istenirse kod bu method yerine bir üstteki method'a taşınmalıdır.
        /// </summary>
        public static void Irsaliye_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile()
        {
            // An eight-digit string of the form Irsaliye_Gonder_Entegrasyon_Kodu_Ile prints. It is
            // sent unchanged, so it has to be the exact code that went out with the transfer.
            string integrationCode = "76469327";
            try
            {
                // Separate client, same session token.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Same TransferQueryResult as the UUID-based query; only the lookup key
                    // differs.
                    TransferQueryResult transferResult = client.GetTransferSalesDespatchFileStatusWithIntegrationCode(sessionCode, integrationCode);
                    // State code, name and description are printed the same way as in
                    // Irsaliye_Gonderim_Durum_Sorgula.
                    Console.WriteLine("Durum Kod : {0}", transferResult.StateCode);
                    Console.WriteLine("Durum İsmi : {0}", transferResult.StateName);
                    Console.WriteLine("Durum Açıklama : {0}", transferResult.StateDescription);
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gönderilmiş olan irsaliye cevabının WELVORIO - WebServis hizmetleri tarafından taşınma durumu takip edilir. Yapılan bu işlem, taşınma durumunu bilir.
        /// </summary>
        public static void Cevap_Gonderim_Durum_Sorgula()
        {
            // The transfer id of an answer upload, in the form TransferPurchaseDespatchAnswerFile
            // returns in TransferFileUniqueId.
            string answerUUID = "e94b1acc-7375-433f-a286-efb94db06e99";
            try
            {
                // Fresh proxy for one call.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // The answer-side counterpart of the sales transfer-status query. The result
                    // type and the three printed fields are the same.
                    TransferQueryResult transferResult = client.GetTransferPurchaseDespatchAnswerFileStatus(sessionCode, answerUUID);
                    Console.WriteLine("Durum Kod : {0}", transferResult.StateCode);
                    Console.WriteLine("Durum İsmi : {0}", transferResult.StateName);
                    Console.WriteLine("Durum Açıklama : {0}", transferResult.StateDescription);
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gönderilmiş olan irsaliye cevabının WELVORIO - WebServis hizmetleri tarafından taşınma durumu takip edilir. 
        /// Yapılan bu işlem, taşınma durumunu bilir. (Buraki metot entegrasyon yapan firmanın sistemlerindeki belge elektronik cevap doküman id'sinin karşılığı)
        /// integrationCode ile irsaliye cevaplarının sorgulanması istenirse kod bu method yerine bir üstteki method'a taşınmalıdır.
        /// </summary>
        public static void Cevap_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile()
        {
            // An eight-digit code of the kind Cevap_Gonder_Entegrasyon_Kodu_Ile prints for an
            // answer upload.
            string integrationCode = "27256360";
            try
            {
                // Fresh proxy for the integration-code lookup.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Looks up the answer transfer by integration code and prints the same three
                    // state fields.
                    TransferQueryResult transferResult = client.GetTransferPurchaseDespatchAnswerFileStatusWithIntegrationCode(sessionCode, integrationCode);
                    Console.WriteLine("Durum Kod : {0}", transferResult.StateCode);
                    Console.WriteLine("Durum İsmi : {0}", transferResult.StateName);
                    Console.WriteLine("Durum Açıklama : {0}", transferResult.StateDescription);
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gönderilmiş olan irsaliyenin ve cevabının WELVORIO - WebServis hizmetleri üzerindeki durumu UUID ile sorgulanır.
        /// </summary>
        public static void Giden_Irsaliye_Durum_Sorgula()
        {
            // This is the despatch's own UUID, not a transfer id. The scenario method first
            // queries the transfer by TransferFileUniqueId, then the document by its UUID.
            string despatchUUID = "00C6342C-C8EB-4323-958E-2F88E0F7573E";
            try
            {
                // Single-call client.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // EDespatchSalesQueryResult carries three state groups (despatch, answer,
                    // answer type) and two envelope groups (despatch envelope, answer envelope).
                    // The blocks below print all five in that order.
                    EDespatchSalesQueryResult result = client.GetSalesDespatchStatusWithDespatchUUID(sessionCode, despatchUUID);
                    // Despatch state first: code, name and description.
                    Console.WriteLine("Irsaliye Durumu:");
                    Console.WriteLine("Irsaliye Durum Kod : {0}", result.StateCode);
                    Console.WriteLine("Irsaliye Durum İsmi : {0}", result.StateName);
                    Console.WriteLine("Irsaliye Durum Açıklama : {0}", result.StateDescription);
                    // Each WriteLine(Environment.NewLine) produces two line breaks between groups.
                    Console.WriteLine(Environment.NewLine);
                    // Answer state fields, printed whether or not an answer exists; missing values
                    // print as empty strings.
                    Console.WriteLine("Cevap Durumu");
                    Console.WriteLine("Cevap Durum Kod : {0}", result.AnswerStateCode);
                    Console.WriteLine("Cevap Durum İsmi : {0}", result.AnswerStateName);
                    Console.WriteLine("Cevap Durum Açıklama : {0}", result.AnswerStateDescription);
                    Console.WriteLine(Environment.NewLine);
                    // The answer type group follows the answer state.
                    Console.WriteLine("Cevap Tip Durumu");
                    Console.WriteLine("Cevap Tip Durum Kod : {0}", result.AnswerTypeCode);
                    Console.WriteLine("Cevap Tip Durum İsmi : {0}", result.AnswerTypeName);
                    Console.WriteLine("Cevap Tip Durum Açıklama : {0}", result.AnswerTypeDescription);

                    // Gap before the envelope section.
                    Console.WriteLine(Environment.NewLine);
                    // The GİB envelope that carried the despatch: identifier, GİB code, state name
                    // and creation time.
                    Console.WriteLine("GIB Zarf Bilgisi:");
                    Console.WriteLine("Zarf No : {0}", result.EnvelopeIdentifier);
                    Console.WriteLine("Zarf Durum Kod : {0}", result.EnvelopeGIBCode);
                    Console.WriteLine("Zarf Açıklama : {0}", result.EnvelopeGIBStateName);
                    // EnvelopeCreationTime is formatted through {0}, so its text follows the
                    // current culture's date format.
                    Console.WriteLine("Zarf Tarih : {0}", result.EnvelopeCreationTime);

                    // Gap before the answer envelope section.
                    Console.WriteLine(Environment.NewLine);
                    // Same four envelope fields for the envelope that carried the answer.
                    Console.WriteLine("GIB Cevap Zarf Bilgisi:");
                    Console.WriteLine("Cevap Zarf No : {0}", result.AnswerEnvelopeIdentifier);
                    Console.WriteLine("Cevap Zarf Durum Kod : {0}", result.AnswerEnvelopeGIBCode);
                    Console.WriteLine("Cevap Zarf Açıklama : {0}", result.AnswerEnvelopeGIBStateName);
                    Console.WriteLine("Cevap Zarf Tarih : {0}", result.AnswerEnvelopeCreationTime);
                    // Trailing gap after the last group.
                    Console.WriteLine(Environment.NewLine);
                }
            }
            catch (TimeoutException exception)
            {
                // Timeout: the message only. No part of the result is printed, because the call
                // never returned.
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gönderilmiş olan irsaliyenin ve cevabının WELVORIO - WebServis hizmetleri üzerindeki durumu entegrasyon kodu ile sorgulanır.
        /// </summary>
        public static void Giden_Irsaliye_Durum_Sorgula_Entegrasyon_Kodu_Ile()
        {
            // A UUID-shaped string used as an integration code. It is passed unchanged, so the
            // lookup key is whatever string was sent as the integration code at transfer time.
            string integrationCode = "00C6342C-C8EB-4323-958E-2F88E0F7573E";
            try
            {
                // Separate client for this query.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Returns the same EDespatchSalesQueryResult as the UUID lookup, and the print
                    // blocks below match it field for field.
                    EDespatchSalesQueryResult result = client.GetSalesDespatchStatusWithIntegrationCode(sessionCode, integrationCode);
                    Console.WriteLine("Irsaliye Durumu:");
                    Console.WriteLine("Irsaliye Durum Kod : {0}", result.StateCode);
                    Console.WriteLine("Irsaliye Durum İsmi : {0}", result.StateName);
                    Console.WriteLine("Irsaliye Durum Açıklama : {0}", result.StateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Durumu");
                    Console.WriteLine("Cevap Durum Kod : {0}", result.AnswerStateCode);
                    Console.WriteLine("Cevap Durum İsmi : {0}", result.AnswerStateName);
                    Console.WriteLine("Cevap Durum Açıklama : {0}", result.AnswerStateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Tip Durumu");
                    Console.WriteLine("Cevap Tip Durum Kod : {0}", result.AnswerTypeCode);
                    Console.WriteLine("Cevap Tip Durum İsmi : {0}", result.AnswerTypeName);
                    Console.WriteLine("Cevap Tip Durum Açıklama : {0}", result.AnswerTypeDescription);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Zarf Bilgisi:");
                    Console.WriteLine("Zarf No : {0}", result.EnvelopeIdentifier);
                    Console.WriteLine("Zarf Durum Kod : {0}", result.EnvelopeGIBCode);
                    Console.WriteLine("Zarf Açıklama : {0}", result.EnvelopeGIBStateName);
                    Console.WriteLine("Zarf Tarih : {0}", result.EnvelopeCreationTime);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Cevap Zarf Bilgisi:");
                    Console.WriteLine("Cevap Zarf No : {0}", result.AnswerEnvelopeIdentifier);
                    Console.WriteLine("Cevap Zarf Durum Kod : {0}", result.AnswerEnvelopeGIBCode);
                    Console.WriteLine("Cevap Zarf Açıklama : {0}", result.AnswerEnvelopeGIBStateName);
                    Console.WriteLine("Cevap Zarf Tarih : {0}", result.AnswerEnvelopeCreationTime);
                    Console.WriteLine(Environment.NewLine);
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gönderilmiş olan irsaliyenin ve cevabının WELVORIO - WebServis hizmetleri üzerindeki durumu irsaliye numarası ile sorgulanır.
        /// </summary>
        public static void Giden_Irsaliye_Durum_Sorgula_Irsaliye_Numarasi_Ile()
        {
            // Lookup by despatch number instead of UUID. The output layout that follows is the
            // same as in Giden_Irsaliye_Durum_Sorgula.
            string despatchNumber = "FBC2020000000135";
            try
            {
                // Single-use client.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // The number-based overload of the sales status query; the five groups below
                    // are printed in the same order.
                    EDespatchSalesQueryResult result = client.GetSalesDespatchStatusWithDespatchNumber(sessionCode, despatchNumber);
                    Console.WriteLine("Irsaliye Durumu:");
                    Console.WriteLine("Irsaliye Durum Kod : {0}", result.StateCode);
                    Console.WriteLine("Irsaliye Durum İsmi : {0}", result.StateName);
                    Console.WriteLine("Irsaliye Durum Açıklama : {0}", result.StateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Durumu");
                    Console.WriteLine("Cevap Durum Kod : {0}", result.AnswerStateCode);
                    Console.WriteLine("Cevap Durum İsmi : {0}", result.AnswerStateName);
                    Console.WriteLine("Cevap Durum Açıklama : {0}", result.AnswerStateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Tip Durumu");
                    Console.WriteLine("Cevap Tip Durum Kod : {0}", result.AnswerTypeCode);
                    Console.WriteLine("Cevap Tip Durum İsmi : {0}", result.AnswerTypeName);
                    Console.WriteLine("Cevap Tip Durum Açıklama : {0}", result.AnswerTypeDescription);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Zarf Bilgisi:");
                    Console.WriteLine("Zarf No : {0}", result.EnvelopeIdentifier);
                    Console.WriteLine("Zarf Durum Kod : {0}", result.EnvelopeGIBCode);
                    Console.WriteLine("Zarf Açıklama : {0}", result.EnvelopeGIBStateName);
                    Console.WriteLine("Zarf Tarih : {0}", result.EnvelopeCreationTime);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Cevap Zarf Bilgisi:");
                    Console.WriteLine("Cevap Zarf No : {0}", result.AnswerEnvelopeIdentifier);
                    Console.WriteLine("Cevap Zarf Durum Kod : {0}", result.AnswerEnvelopeGIBCode);
                    Console.WriteLine("Cevap Zarf Açıklama : {0}", result.AnswerEnvelopeGIBStateName);
                    Console.WriteLine("Cevap Zarf Tarih : {0}", result.AnswerEnvelopeCreationTime);
                    Console.WriteLine(Environment.NewLine);
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gelen irsaliyenin ve cevabının WELVORIO - WebServis hizmetleri üzerindeki durumu UUID ile sorgulanır.
        /// </summary>
        public static void Gelen_Irsaliye_Durum_Sorgula()
        {
            // UUID of an incoming despatch. The purchase-side methods take the same kind of key as
            // their sales counterparts.
            string despatchUUID = "22C19A7D-EF76-4983-8A3E-CAFD204B8C19";
            try
            {
                // Single-use client.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // EDespatchPurchaseQueryResult exposes properties with the same names as the
                    // sales result, so the printing code below is the same.
                    EDespatchPurchaseQueryResult result = client.GetPurchaseDespatchStatusWithDespatchUUID(sessionCode, despatchUUID);
                    // Despatch state first, then answer, answer type and both envelope groups.
                    Console.WriteLine("Irsaliye Durumu:");
                    Console.WriteLine("Irsaliye Durum Kod : {0}", result.StateCode);
                    Console.WriteLine("Irsaliye Durum İsmi : {0}", result.StateName);
                    Console.WriteLine("Irsaliye Durum Açıklama : {0}", result.StateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Durumu");
                    Console.WriteLine("Cevap Durum Kod : {0}", result.AnswerStateCode);
                    Console.WriteLine("Cevap Durum İsmi : {0}", result.AnswerStateName);
                    Console.WriteLine("Cevap Durum Açıklama : {0}", result.AnswerStateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Tip Durumu");
                    Console.WriteLine("Cevap Tip Durum Kod : {0}", result.AnswerTypeCode);
                    Console.WriteLine("Cevap Tip Durum İsmi : {0}", result.AnswerTypeName);
                    Console.WriteLine("Cevap Tip Durum Açıklama : {0}", result.AnswerTypeDescription);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Zarf Bilgisi:");
                    Console.WriteLine("Zarf No : {0}", result.EnvelopeIdentifier);
                    Console.WriteLine("Zarf Durum Kod : {0}", result.EnvelopeGIBCode);
                    Console.WriteLine("Zarf Açıklama : {0}", result.EnvelopeGIBStateName);
                    Console.WriteLine("Zarf Tarih : {0}", result.EnvelopeCreationTime);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Cevap Zarf Bilgisi:");
                    Console.WriteLine("Cevap Zarf No : {0}", result.AnswerEnvelopeIdentifier);
                    Console.WriteLine("Cevap Zarf Durum Kod : {0}", result.AnswerEnvelopeGIBCode);
                    Console.WriteLine("Cevap Zarf Açıklama : {0}", result.AnswerEnvelopeGIBStateName);
                    Console.WriteLine("Cevap Zarf Tarih : {0}", result.AnswerEnvelopeCreationTime);
                    Console.WriteLine(Environment.NewLine);
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// Gelen irsaliyenin ve cevabının WELVORIO - WebServis hizmetleri üzerindeki durumu irsaliye numarası ile sorgulanır.
        /// </summary>
        public static void Gelen_Irsaliye_Durum_Sorgula_Irsaliye_Numarasi_Ile()
        {
            // An incoming despatch is looked up by its number.
            string despatchNumber = "TRU2020000000271";
            try
            {
                // Single-use client.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Number-based purchase status query, printed in the same five-group layout.
                    EDespatchPurchaseQueryResult result = client.GetPurchaseDespatchStatusWithDespatchNumber(sessionCode, despatchNumber);
                    Console.WriteLine("Irsaliye Durumu:");
                    Console.WriteLine("Irsaliye Durum Kod : {0}", result.StateCode);
                    Console.WriteLine("Irsaliye Durum İsmi : {0}", result.StateName);
                    Console.WriteLine("Irsaliye Durum Açıklama : {0}", result.StateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Durumu");
                    Console.WriteLine("Cevap Durum Kod : {0}", result.AnswerStateCode);
                    Console.WriteLine("Cevap Durum İsmi : {0}", result.AnswerStateName);
                    Console.WriteLine("Cevap Durum Açıklama : {0}", result.AnswerStateDescription);
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("Cevap Tip Durumu");
                    Console.WriteLine("Cevap Tip Durum Kod : {0}", result.AnswerTypeCode);
                    Console.WriteLine("Cevap Tip Durum İsmi : {0}", result.AnswerTypeName);
                    Console.WriteLine("Cevap Tip Durum Açıklama : {0}", result.AnswerTypeDescription);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Zarf Bilgisi:");
                    Console.WriteLine("Zarf No : {0}", result.EnvelopeIdentifier);
                    Console.WriteLine("Zarf Durum Kod : {0}", result.EnvelopeGIBCode);
                    Console.WriteLine("Zarf Açıklama : {0}", result.EnvelopeGIBStateName);
                    Console.WriteLine("Zarf Tarih : {0}", result.EnvelopeCreationTime);

                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine("GIB Cevap Zarf Bilgisi:");
                    Console.WriteLine("Cevap Zarf No : {0}", result.AnswerEnvelopeIdentifier);
                    Console.WriteLine("Cevap Zarf Durum Kod : {0}", result.AnswerEnvelopeGIBCode);
                    Console.WriteLine("Cevap Zarf Açıklama : {0}", result.AnswerEnvelopeGIBStateName);
                    Console.WriteLine("Cevap Zarf Tarih : {0}", result.AnswerEnvelopeCreationTime);
                    Console.WriteLine(Environment.NewLine);
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Welvorio web servis hizmetlerini kullanan müşterilerin etiket, vkn, ünvan, vb, bilgilerini döndürür. Sadece müşterinin VKN bilgisi bilibiliyorsa bu hizmeti kullanırız.
        /// Dönen sonuçlarda DocumentType altındaki değerler, kaydolunan platformu belirtir.
        /// <para>DespatchAdvice: İrsaliye</para>
        /// <para>Invoice: Fatura</para>
        /// </summary>
        public static void Musteri_Etiket_Bilgisini_Getir()
        {
            // The tax number whose registered aliases are listed. Only the number is sent; no
            // alias or title is needed.
            string customerTaxNumber = "1234567890";
            try
            {
                // A single call fetches the whole alias list.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Each returned CustomerData describes one registration. The same VKN may come
                    // back in several entries with different Alias or DocumentType values, and all
                    // of them are printed.
                    CustomerData[] customerAliasList = client.GetCustomerAliasListWithRegisterNumber(sessionCode, customerTaxNumber);
                    // If the service returned null, the foreach would throw and the general
                    // handler would print the message. An empty array prints nothing here.
                    foreach (CustomerData item in customerAliasList)
                    {
                        Console.WriteLine("VKN/TCKN: " + item.IdentifierNumber);
                        Console.WriteLine("Etiket: " + item.Alias);
                        Console.WriteLine("Ünvan: " + item.Title);
                        Console.WriteLine("Tipi: " + item.Type);
                        // RegisterTime and AliasCreationTime use ToString, so their text follows
                        // the current culture.
                        Console.WriteLine("Kayıt Zamanı: " + item.RegisterTime.ToString());
                        Console.WriteLine("Etiket Kayıt Zamanı: " + item.AliasCreationTime.ToString());
                        // DocumentType is the field the decision below rests on.
                        Console.WriteLine("Müşteri Platform Tipi : " + item.DocumentType);
                        Console.WriteLine(Environment.NewLine);
                    }
                    // E-fatura mükellefi olarak döndüren sonuçlarda DocumentType alanı, Invoice olacaktır. 
                    if (customerAliasList.Any(p => p.DocumentType == "DespatchAdvice"))
                    {
                        // The positive line appears if any entry's DocumentType equals
                        // DespatchAdvice exactly; the == comparison is ordinal and case-sensitive.
                        // Example: entries of Invoice and DespatchAdvice give this line, while
                        // only Invoice entries, or an empty array, make Any false.
                        Console.WriteLine("E-Irsaliye Mükellefi");
                    }
                    else
                    {
                        // Reached for an empty list too, so "not registered" is also printed when
                        // the number has no aliases at all.
                        Console.WriteLine("E-Irsaliye Mükellefi Değil");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                // Also catches a null-list failure from the foreach above.
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Karşı tarafa gönderilmiş olan tüm irsaliyelerin döndürülmesi
        /// UUID ile döndürülür.
        /// </summary>
        public static void Giden_Irsaliye_UUID_Listesi()
        {
            // The receiver tax number that limits the outgoing list.
            string customerVKN = "1234567890";
            // The window ends now and starts three days earlier in local time. Run at 10:00, it
            // covers from 10:00 three days ago up to 10:00 now.
            DateTime startDate = DateTime.Now.AddDays(-3);
            // DateTime.Now is read a second time, a moment after the start date, so the window is
            // marginally longer than exactly three days.
            DateTime endDate = DateTime.Now;
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Dates come before the VKN in this overload. The result is a plain array of
                    // UUID strings.
                    string[] UUIDlist = client.GetSalesDespatchUUIDList(sessionCode, startDate, endDate, customerVKN);
                    // One UUID per line; an empty array prints nothing.
                    foreach (string item in UUIDlist)
                    {
                        Console.WriteLine(item);
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Karşı tarafın size göndermiş olduğu tüm irsaliyelerin döndürülmesi
        /// UUID ile döndürülür.
        /// </summary>
        public static void Gelen_Irsaliye_UUID_Listesi()
        {
            // No customer filter here, unlike the outgoing list: only the three-day local-time
            // window is sent.
            DateTime startDate = DateTime.Now.AddDays(-3);
            DateTime endDate = DateTime.Now;
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // GetPurchaseDespatchUUIDList takes only the session and the two dates.
                    string[] UUIDlist = client.GetPurchaseDespatchUUIDList(sessionCode, startDate, endDate);
                    foreach (string item in UUIDlist)
                    {
                        Console.WriteLine(item);
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Karşı tarafın size göndermiş olduğu tüm irsaliyelerden "sisteme taşınmamış/ transfer edilmemiş" olanların kriterlere 
        /// göre filtrelenip, uuid listesinin elde edilmesi
        /// </summary>
        public static void Gelen_Transfer_Edilmemis_Irsaliye_UUID_Listesi()
        {
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Only the session is sent; the service chooses which incoming despatches
                    // count as not yet transferred. The receive scenario downloads each UUID from
                    // this list and then calls SetUnTransferredPurchaseDespatchDone for it.
                    string[] UUIDlist = client.GetUnTransferredPurchaseDespatchUUIDList(sessionCode);
                    // Printed one per line; an empty list prints nothing.
                    foreach (string item in UUIDlist)
                    {
                        Console.WriteLine(item);
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Gelen irsaliyeyi transfer edildi olarak işaretleme kodu
        /// </summary>
        public static void Gelen_Irsaliyeyi_Transfer_Edildi_Yap()
        {
            string despatchUUID = "00C6342C-C8EB-4323-958E-2F88E0F7573E";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Marks the incoming despatch with this UUID as transferred and returns a
                    // bool.
                    bool setDespatchDone = client.SetUnTransferredPurchaseDespatchDone(sessionCode, despatchUUID);
                    // Only true produces output. A false result prints nothing at all, so silence
                    // means the service declined.
                    if (setDespatchDone)
                    {
                        // Printed on success only.
                        Console.WriteLine("İşlem başarılı");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                // Timeout: message only. Whether the mark took effect is unknown from here.
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Size gelmiş olan irsaliyelerden cevap bekleyenlerin UUID listesini elde etmek için kullanılır.
        /// </summary>
        public static void Gelen_Cavap_Bekleyen_Irsaliye_UUID_Listesi()
        {
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Incoming despatches still waiting for an answer. The answer scenario walks
                    // this same list and sends one answer file per entry.
                    string[] UUIDlist = client.GetWaitAnswerPurchaseDespatchUUIDList(sessionCode);
                    foreach (string item in UUIDlist)
                    {
                        Console.WriteLine(item);
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Giden irsaliye dosyalarından xml, html veya pdf versiyonlarından birinin indirilmesi
        /// UUID ile aranır.
        /// </summary>
        public static void Giden_Irsaliyeyi_Indir()
        {
            // UUID of an outgoing despatch to download.
            string despatchUUID = "B0B7F6F5-9C8B-4461-9978-FC9D9C5B0806";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // DownloadDocumentDataTypes selects the format: XML_INZIP here, HTML_INZIP in
                    // the number variant and PDF_INZIP in the integration-code variant. Each
                    // returns a zip that is unpacked the same way.
                    DownloadResult despatchResult = client.DownloadSalesDespatchWithDespatchUUID(sessionCode, DownloadDocumentDataTypes.XML_INZIP, despatchUUID);
                    // ReferenceCode and DownloadDescription are printed before the readiness
                    // check, so they appear even when no file comes back.
                    Console.WriteLine("İrsaliye :" + despatchResult.ReferenceCode);
                    Console.WriteLine(despatchResult.DownloadDescription);
                    // When DownloadFileReady is false, DownloadFile is never read and only the
                    // not-ready message is printed.
                    if (despatchResult.DownloadFileReady)
                    {
                        Console.WriteLine("Zip dosyası açılıyor...");
                        // ZipPackage.GetCompressedByte turns the downloaded zip bytes into an
                        // indexable collection whose items carry Key, used as the file name, and
                        // Value, used as the content. Only item 0 is written, and any further
                        // entries are ignored.
                        var dosyalar = ZipPackage.GetCompressedByte(despatchResult.DownloadFile.FileData);
                        Console.WriteLine("İrsaliye belirtilen dizine kayıt ediliyor...");

                        // file name
                        string fileName = dosyalar[0].Key;

                        // file content
                        byte[] bytes = dosyalar[0].Value;

                        // The entry name comes from the downloaded archive, so it goes through
                        // GetDespatchFilePath, which throws when the name resolves outside
                        // C:\despatch. WriteAllBytes replaces an existing file with the same name.
                        File.WriteAllBytes(GetDespatchFilePath(fileName), bytes);
                        Console.WriteLine("İrsaliye başarıyla indirildi.");
                    }
                    else
                    {
                        Console.WriteLine("İrsaliye indirilmeye hazır değil.");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                // Also receives the InvalidOperationException from GetDespatchFilePath and any I/O
                // error from writing the file.
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Giden irsaliye dosyalarından xml, html veya pdf versiyonlarından birinin indirilmesi
        /// irsaliye numarası  ile aranır.
        /// </summary>
        public static void Giden_Irsaliyeyi_Irsaliye_Numarasi_Ile_Indir()
        {
            // Outgoing despatch number used as the lookup key.
            string despatchNumber = "RENRIVEL2018000011601";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Requests the HTML rendering, again packed as a zip.
                    DownloadResult despatchResult = client.DownloadSalesDespatchWithDespatchNumber(sessionCode, DownloadDocumentDataTypes.HTML_INZIP, despatchNumber);
                    Console.WriteLine("İrsaliye :" + despatchResult.ReferenceCode);
                    Console.WriteLine(despatchResult.DownloadDescription);
                    if (despatchResult.DownloadFileReady)
                    {
                        Console.WriteLine("Zip dosyası açılıyor...");
                        // Unpacked the same way as the XML download; only the first entry is
                        // written.
                        var dosyalar = ZipPackage.GetCompressedByte(despatchResult.DownloadFile.FileData);
                        Console.WriteLine("İrsaliye belirtilen dizine kayıt ediliyor...");

                        // file name
                        string fileName = dosyalar[0].Key;

                        // file content
                        byte[] bytes = dosyalar[0].Value;

                        // The HTML entry's own name sets the output file name inside C:\despatch.
                        File.WriteAllBytes(GetDespatchFilePath(fileName), bytes);
                        Console.WriteLine("İrsaliye başarıyla indirildi.");
                    }
                    else
                    {
                        Console.WriteLine("İrsaliye indirilmeye hazır değil.");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Giden irsaliye dosyalarından xml, html veya pdf versiyonlarından birinin indirilmesi
        /// Entegrasyon kodu (SendDocumentFile metodu ile bu id gönderilebilmektedir.) ile aranır.
        /// </summary>
        public static void Giden_Irsaliyeyi_Entegrasyon_Kodu_Ile_Indir()
        {
            // Integration code used as the lookup key.
            string integrationCode = "RENRIVEL2020000016478";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Requests the PDF rendering, packed as a zip.
                    DownloadResult despatchResult = client.DownloadSalesDespatchWithIntegrationCode(sessionCode, DownloadDocumentDataTypes.PDF_INZIP, integrationCode);
                    Console.WriteLine("İrsaliye :" + despatchResult.ReferenceCode);
                    Console.WriteLine(despatchResult.DownloadDescription);
                    if (despatchResult.DownloadFileReady)
                    {
                        Console.WriteLine("Zip dosyası açılıyor...");
                        // Same unpacking as the other downloads: entry 0 supplies name and bytes.
                        var dosyalar = ZipPackage.GetCompressedByte(despatchResult.DownloadFile.FileData);
                        Console.WriteLine("İrsaliye belirtilen dizine kayıt ediliyor...");

                        // file name
                        string fileName = dosyalar[0].Key;

                        // file content
                        byte[] bytes = dosyalar[0].Value;

                        // The PDF is written under C:\despatch through the same path check.
                        File.WriteAllBytes(GetDespatchFilePath(fileName), bytes);
                        Console.WriteLine("İrsaliye başarıyla indirildi.");
                    }
                    else
                    {
                        Console.WriteLine("İrsaliye indirilmeye hazır değil.");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                // Catches path-check and file-write errors as well as service errors.
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Gelen irsaliye dosyalarından xml, html veya pdf versiyonlarından birinin indirilmesi
        /// UUID ile aranır.
        /// </summary>
        public static void Gelen_Irsaliyeyi_Indir()
        {
            // UUID of an incoming despatch to download.
            string despatchUUID = "AF981752-C717-4106-96B3-8632B1493DF9";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // The purchase-side download has the same parameters as the sales one:
                    // session, format, then key.
                    DownloadResult despatchResult = client.DownloadPurchaseDespatchWithDespatchUUID(sessionCode, DownloadDocumentDataTypes.XML_INZIP, despatchUUID);
                    Console.WriteLine("İrsaliye :" + despatchResult.ReferenceCode);
                    Console.WriteLine(despatchResult.DownloadDescription);
                    if (despatchResult.DownloadFileReady)
                    {
                        Console.WriteLine("Zip dosyası açılıyor...");
                        var dosyalar = ZipPackage.GetCompressedByte(despatchResult.DownloadFile.FileData);
                        Console.WriteLine("İrsaliye belirtilen dizine kayıt ediliyor...");

                        // file name
                        string fileName = dosyalar[0].Key;

                        // file content
                        byte[] bytes = dosyalar[0].Value;

                        // The incoming despatch's first archive entry is written under
                        // C:\despatch, keeping its name from the archive.
                        File.WriteAllBytes(GetDespatchFilePath(fileName), bytes);
                        Console.WriteLine("İrsaliye başarıyla indirildi.");
                    }
                    else
                    {
                        Console.WriteLine("İrsaliye indirilmeye hazır değil.");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Gelen irsaliye dosyalarından xml, html veya pdf versiyonlarından birinin indirilmesi
        /// Irsaliye numarası ile aranır.
        /// </summary>
        public static void Gelen_Irsaliyeyi_Irsaliye_Numarasi_Ile_Indir()
        {
            // Incoming despatch number used as the lookup key.
            string despatchNumber = "TBL2018000000023";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // HTML rendering of an incoming despatch, packed as a zip.
                    DownloadResult despatchResult = client.DownloadPurchaseDespatchWithDespatchNumber(sessionCode, DownloadDocumentDataTypes.HTML_INZIP, despatchNumber);
                    Console.WriteLine("İrsaliye :" + despatchResult.ReferenceCode);
                    Console.WriteLine(despatchResult.DownloadDescription);
                    if (despatchResult.DownloadFileReady)
                    {
                        Console.WriteLine("Zip dosyası açılıyor...");
                        var dosyalar = ZipPackage.GetCompressedByte(despatchResult.DownloadFile.FileData);
                        Console.WriteLine("İrsaliye belirtilen dizine kayıt ediliyor...");

                        // file name
                        string fileName = dosyalar[0].Key;

                        // file content
                        byte[] bytes = dosyalar[0].Value;

                        // Same path check and overwrite behaviour as the other downloads.
                        File.WriteAllBytes(GetDespatchFilePath(fileName), bytes);
                        Console.WriteLine("İrsaliye başarıyla indirildi.");
                    }
                    else
                    {
                        Console.WriteLine("İrsaliye indirilmeye hazır değil.");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Sizin göndermiş olduğunuz irsaliyelerden karşı tarafın henüz transfer edilmemiş cevaplarının döndürülmesi.
        /// UUID ile döndürülür.
        /// </summary>
        public static void Giden_Irsaliye_Transfer_Edilmemis_Gelen_Cevap_UUID_Listesi()
        {
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Answers received for outgoing despatches that have not yet been marked as
                    // transferred.
                    string[] UUIDlist = client.GetUnTransferredSalesDespatchAnswerUUIDList(sessionCode);
                    // LINQ's Count() on the array gives the same number as Length. It is printed
                    // before the UUIDs, so an empty result prints just 0.
                    Console.WriteLine(UUIDlist.Count());
                    // Each UUID follows on its own line.
                    foreach (string item in UUIDlist)
                    {
                        Console.WriteLine(item);
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Giden irsaliyenin gelen cevabını transfer edildi olarak işaretleme.
        /// UUID ile transfer edildi olarak işaretlenir.
        /// </summary>
        public static void Giden_Irsaliyenin_Gelen_Cevabi_Transfer_Edildi_Yap()
        {
            // Answer UUID, of the kind returned by GetUnTransferredSalesDespatchAnswerUUIDList.
            string answerUUID = "07FA841F-F0B7-4716-B268-3383DDF9D6D3";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // The answer-side counterpart of SetUnTransferredPurchaseDespatchDone. It
                    // returns a bool, and only true prints anything.
                    bool setAnswerDone = client.SetUnTransferredSalesDespatchAnswerDone(sessionCode, answerUUID);
                    if (setAnswerDone)
                    {
                        Console.WriteLine("İşlem başarılı");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Giden irsaliye dosyalarından xml, html veya pdf versiyonlarından birinin indirilmesi
        /// UUID ile unique olan cevapların tespit edilip gelen cevabın indirilmesi
        /// </summary>
        public static void Giden_Irsaliyenin_Gelen_Cevap_Indir()
        {
            // This constant is the outgoing despatch's UUID; the same string appears as answerUUID
            // in the method above.
            string despatchUUID = "07FA841F-F0B7-4716-B268-3383DDF9D6D3";
            try
            {
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // DownloadSalesDespatchAnswerWithDespatchUUID is keyed by the despatch UUID,
                    // not by an answer id, and here asks for the answer as XML_INZIP.
                    DownloadResult answerResult = client.DownloadSalesDespatchAnswerWithDespatchUUID(sessionCode, DownloadDocumentDataTypes.XML_INZIP, despatchUUID);
                    Console.WriteLine("İrsaliye :" + answerResult.ReferenceCode);
                    Console.WriteLine(answerResult.DownloadDescription);
                    if (answerResult.DownloadFileReady)
                    {
                        Console.WriteLine("Zip dosyası açılıyor...");
                        var dosyalar = ZipPackage.GetCompressedByte(answerResult.DownloadFile.FileData);
                        Console.WriteLine("İrsaliye cevap belirtilen dizine kayıt ediliyor...");

                        // file name
                        string fileName = dosyalar[0].Key;

                        // file content
                        byte[] bytes = dosyalar[0].Value;

                        // The answer file is written under C:\despatch using the archive's first
                        // entry name, through the same path check.
                        File.WriteAllBytes(GetDespatchFilePath(fileName), bytes);
                        Console.WriteLine("İrsaliye cevap başarıyla indirildi.");
                    }
                    else
                    {
                        Console.WriteLine("İrsaliye cevap indirilmeye hazır değil.");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Bu metot ile tüm işlemlerde öncelikle WELVORIO - WebServis bağlantısı üzerinden login yapılıp kullanılacak anahtar kod 
        /// <see cref="sessionCode"/> elde edilir daha sonra işlemler gerçekleştirilir.
        /// İrsaliye göndermek için kullanılan örnek metottur.
        /// </summary>
        public static void Irsaliye_Gonder_V1()
        {
            // Same source XML as Irsaliye_Gonder, sent through SendDocumentFile instead of a
            // transfer call.
            string filePath = @"C:\despatch\IRSALIYE_01.xml";
            try
            {
                byte[] binaryData = null;
                // İlgili dosyayı zip haline getirme, eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                using (var ms = new MemoryStream())
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(filePath, string.Empty);
                        zip.Save(ms);
                    }
                    binaryData = ms.ToArray();
                }

                // The payload is zipped and hashed exactly as in the transfer examples.
                HashGenerator hashGenerator = new HashGenerator();
                // The hash again covers the zip bytes placed in BinaryData.
                string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                // Belge gönder
                var transferFile = new EDespatchDocumentSendFile()
                {
                    FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                    FileDataType = TransferDocumentDataTypes.XML_INZIP,
                    BinaryData = binaryData,
                    BinaryDataHash = md5Hash,
                
                    CustomerAlias = "urn:mail:defaultpk@receiver.example", 
                    IsDirectSend = true,

                    // Elde seri kodu ile belge üretimi olacak ise bu alanları belirtiniz.
                    UseSerieCode = true,
                    SerieCode = "FAT",
                };

                // EDespatchDocumentSendFile adds UseSerieCode and SerieCode to the usual fields.
                // With UseSerieCode true, the series code FAT is sent along with the file. The
                // alias differs from the one used in the transfer examples.
                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // Unlike the transfer calls, SendDocumentFile returns a DocumentSendResult
                    // that carries a Description, the document UUID (ETTN) and the document
                    // number.
                    DocumentSendResult resultSend = client.SendDocumentFile(sessionCode, transferFile);
                    // Description is printed on both branches, so a failure still shows the text
                    // the service returned.
                    if (resultSend.OperationCompleted)
                    {
                        Console.WriteLine("!!!SUCCESS !!!");
                        // Service message for the successful send.
                        Console.WriteLine(resultSend.Description);
                        // DocumentUUID and DocumentNumber are the keys accepted by the UUID-based
                        // and number-based status and download methods above.
                        Console.WriteLine("DOCUMENT UUID(ETTN) [ " + resultSend.DocumentUUID + " ]");
                        Console.WriteLine("DOCUMENT NUMBER [ " + resultSend.DocumentNumber + " ]");
                    }
                    else
                    {
                        // On failure, Description is the only detail available.
                        Console.WriteLine("!!! FAILURE !!!");
                        Console.WriteLine(resultSend.Description);
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Seçilmiş müşteriye (VKN/TCKN: 1234567890) gönderilmiş olan tüm gelmiş irsaliyelerin durumlarına göre sorgulanması.
        /// </summary>
        public static void Gelen_Irsaliye_Listesi_Musteri_VKN_Ile()
        {
            try
            {
                // The inputs are set inside try here, unlike in the other methods; the result is
                // the same, since assigning constants does not throw.
                string customerVKN = "1234567890";
                // Three-day window ending now, in local time, as in the UUID list methods.
                DateTime startDate = DateTime.Now.AddDays(-3);
                DateTime endDate = DateTime.Now;

                using (IntegrationServiceClient client = new IntegrationServiceClient())
                {
                    // The customer VKN comes before the dates in this overload. The result is
                    // enumerated twice: once by Count() and once by the foreach.
                    var result = client.GetPurchaseDespatchListByCustomer(sessionCode, customerVKN, startDate, endDate);
                    // Total printed first; an empty result prints Toplam : 0 followed by a blank
                    // line and no items.
                    Console.WriteLine(string.Format("Toplam : {0}", result.Count()));
                    Console.WriteLine("");
                    foreach (var despatch in result)
                    {
                        Console.WriteLine("ETTN: " + despatch.DespatchUUID);
                        // IssueTime goes through string.Format, so its text follows the current
                        // culture.
                        Console.WriteLine(string.Format("İrsaliye Tarih: {0}", despatch.IssueTime));
                        Console.WriteLine("Müşteri VKN/TCKN: " + despatch.CustomerRegisterNumber);
                        Console.WriteLine("Müşteri: " + despatch.CustomerTitle);
                        Console.WriteLine("İrsaliye Numarası: " + despatch.DespatchNumber);
                        Console.WriteLine("İrsaliye Profil: " + despatch.DespatchProfile);
                        Console.WriteLine("İrsaliye Type: " + despatch.DespatchType);
                        Console.WriteLine(string.Format("Tutar: {0}", despatch.DeliveryTotalAmount));
                        // IsRead and IsTransfferedToErp print as True or False.
                        Console.WriteLine(string.Format("Okundu mu?: {0}", despatch.IsRead));
                        // The transfer flag is the same state that
                        // SetUnTransferredPurchaseDespatchDone changes for a single UUID.
                        Console.WriteLine(string.Format("Transfer Edildi mi?: {0}", despatch.IsTransfferedToErp));
                        // İrsaliye okundu mu? (bu alanın true bilgisi gelmiyor ise bu irsaliyeyi indirip okundu olarak işaretlemek için
                        // DownloadPurchaseDespatchWithDespatchUUID metodu kullanılabilir, bu metodun kullanımı yukarıda mevcuttur.
                        Console.WriteLine("");
                    }
                }
            }
            catch (TimeoutException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (FaultException<WelvorioServiceFault> exception)
            {
                Console.WriteLine(exception.Detail.FaultCode);
                Console.WriteLine(exception.Detail.FaultDescription);
            }
            catch (CommunicationException exception)
            {
                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Maps a file name from a downloaded archive to a full path under C:\despatch and refuses
        /// any name that would land elsewhere. Both sides are normalised with Path.GetFullPath, so
        /// .. segments are resolved before the prefix test: a.xml gives C:\despatch\a.xml and
        /// passes, while ..\a.xml resolves to C:\a.xml and throws. A rooted name such as D:\a.xml
        /// is returned unchanged by Path.Combine and also fails. The trailing backslash on the base
        /// makes C:\despatch2\a.xml fail as well.
        /// </summary>
        private static string GetDespatchFilePath(string fileName)
        {
            // GetFullPath keeps the trailing separator, so the prefix compared below ends in a
            // backslash.
            string baseFolder = Path.GetFullPath(@"C:\despatch\");
            // Combine followed by GetFullPath collapses . and .. segments before the comparison.
            string fullPath = Path.GetFullPath(Path.Combine(baseFolder, fileName));
            // OrdinalIgnoreCase follows Windows' case-insensitive paths, so C:\DESPATCH\a.xml
            // still counts as inside the folder.
            if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
            {
                // Nothing is written when this is thrown. Each download method's general handler
                // catches it and prints the message, which includes the rejected name.
                throw new InvalidOperationException("Dosya adı hedef dizinin dışını gösteriyor: " + fileName);
            }
            // The returned path is used as-is by File.WriteAllBytes.
            return fullPath;
        }

        #region SENARYO METOTLARI
        /// <summary>
        /// İrsaliye göndermenin genel hatlarıyla nasıl yapılması gerektiği örnek kodu
        /// </summary>
        public static void Irsaliye_Gonderme_Nasil_Yapilir()
        {
            // Scenario methods have no try/catch, so any login, file or service error propagates
            // to the caller. One client serves every step here: login, zip and hash, transfer,
            // transfer status, then document status. Step 4 needs step 3's TransferFileUniqueId,
            // so those two calls must run in that order.
            using (IntegrationServiceClient client = new IntegrationServiceClient())
            {
                // 1 - Sistem Yöneticinizden aldığınız bilgiler ile login 
                sessionCode = client.Login(TestUserName, TestPassword);

                // 2 - ZIP dosyası şeklinde alınmış olan irsaliye dosyasının Byte olarak hash kodlarının elde edilmesi.
                string filePath = @"C:\despatch\IRSALIYE_01.xml";
                // Step 2 zips and hashes exactly as Irsaliye_Gonder does, with the archive entry
                // at the root.
                byte[] binaryData = null;
                // İlgili dosyayı zip haline getirme, eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                using (var ms = new MemoryStream())
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(filePath, string.Empty);
                        zip.Save(ms);
                    }
                    binaryData = ms.ToArray();
                }
                // The bytes and their hash come from the same array and go out together in step 3.
                // The transfer result from step 3 feeds the status query in step 4, while step 5
                // works on the despatch UUID rather than the transfer id.
                HashGenerator hashGenerator = new HashGenerator();
                string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                // 3 - ZIP dosyası şeklinde alınmış olan irsaliyenin WELVORIO - WebServis hizmetlerine gönderilmesi
                TransferResult transferResult = client.TransferSalesDespatchFile(sessionCode, new EDespatchTransferFile()
                {
                    FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                    FileDataType = TransferDocumentDataTypes.XML_INZIP,
                    BinaryData = binaryData,
                    BinaryDataHash = md5Hash,
                    CustomerAlias = "urn:mail:defaultpk@integrator.example",
                    IsDirectSend = true
                });

                // 4 - Gönderilmiş olan irsaliyenin WELVORIO - WebServis hizmetleri tarafından taşınma durumu takip edilir. 
                // Yapılan bu işlem, taşınma durumunu bilir.
                TransferQueryResult transferStatusResult = client.GetTransferSalesDespatchFileStatus(sessionCode, transferResult.TransferFileUniqueId);

                // 5 - Taşınmış olan irsaliyenin WELVORIO - WebServis hizmetleri üzerinde durum sorgusu.
                // Yapılan bu işlem, WELVORIO - WebServis hizmetlerindeki işlendikten sonra (Onaylamış mı?... Gonderilmis mi ?... Hatali mi? ) bilgilerini içerir
                EDespatchSalesQueryResult status = client.GetSalesDespatchStatusWithDespatchUUID(sessionCode, "İrsaliye UUID(ETTN) numarası yazılarak sorgulanır");
            }
        }

        /// <summary>
        /// İrsaliye göndermenin genel hatlarıyla nasıl yapılması gerektiği örnek kodu
        /// </summary>
        public static void Aynı_Anda_Birden_Fazla_Fatura_Gonderme_Nasil_Yapilir()
        {
            // Prepares ten transfer files first, then sends them one call at a time over a single
            // client and session. Preparing and sending are kept in separate loops.
            using (IntegrationServiceClient client = new IntegrationServiceClient())
            {
                // 1 - Sistem Yöneticinizden aldığınız bilgiler ile login 
                sessionCode = client.Login(TestUserName, TestPassword);

                // Holds the prepared files between the two loops.
                List<EDespatchTransferFile> transferFiles = new List<EDespatchTransferFile>();
                // 2 - ZIP dosyası şeklinde alınmış olan irsaliye dosyasının Byte olarak hash kodlarının elde edilmesi.
                for (int i = 0; i < 10; i++)
                {
                    // Each of the ten iterations reads the same path, so all entries carry
                    // identical bytes, hash and file name IRSALIYE_01.zip.
                    string filePath = @"C:\despatch\IRSALIYE_01.xml";
                    byte[] binaryData = null;
                    // İlgili dosyayı zip haline getirme, eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                    using (var ms = new MemoryStream())
                    {
                        using (ZipFile zip = new ZipFile())
                        {
                            zip.AddFile(filePath, string.Empty);
                            zip.Save(ms);
                        }
                        binaryData = ms.ToArray();
                    }
                    HashGenerator hashGenerator = new HashGenerator();
                    // A new HashGenerator is created per iteration; each hash covers that
                    // iteration's zip bytes.
                    string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                    // Aynı anda transfer edilebilecek dosyaları listeye böyle hazırlayabiliriz
                    var transferFile = new EDespatchTransferFile()
                    {
                        FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                        FileDataType = TransferDocumentDataTypes.XML_INZIP,
                        BinaryData = binaryData,
                        BinaryDataHash = md5Hash,
                        CustomerAlias = "urn:mail:defaultpk@integrator.example",
                        IsDirectSend = true
                    };
                    // The file is added only after its hash is set, so each list entry is
                    // complete.
                    transferFiles.Add(transferFile);
                }

                // Hazırlanan belgeleri tek tek transfer edebiliriz
                foreach (EDespatchTransferFile transferFile in transferFiles)
                {
                    // Each call returns its own TransferResult, which is not kept. An exception on
                    // any file leaves the loop, and the remaining files are not sent.
                    var transferResult = client.TransferSalesDespatchFile(sessionCode, transferFile);
                }
            }
        }

        /// <summary>
        /// Cevap göndermenin genel hatlarıyla nasıl yapılması gerektiği örnek kodu
        /// </summary>
        public static void Cevap_Gonderme_Nasil_Yapilir()
        {
            // Same shape as the despatch scenario, but for an answer: the file goes to
            // TransferPurchaseDespatchAnswerFile, and that call's TransferFileUniqueId is then
            // passed to GetTransferPurchaseDespatchAnswerFileStatus.
            using (IntegrationServiceClient client = new IntegrationServiceClient())
            {
                // 1 - Sistem Yöneticinizden aldığınız bilgiler ile login 
                sessionCode = client.Login(TestUserName, TestPassword);

                // 2 - ZIP dosyası şeklinde alınmış olan irsaliye dosyasının Byte olarak hash kodlarının elde edilmesi.
                string filePath = @"C:\despatch\IRSALIYE_YANIT_01.xml";
                // The answer XML is zipped in memory before being sent.
                byte[] binaryData = null;
                // İlgili dosyayı zip haline getirme (cevap xml dosyası içerik olarak 5kb'ı aşıyorsa bunu yapınız), eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                using (var ms = new MemoryStream())
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(filePath, string.Empty);
                        zip.Save(ms);
                    }
                    binaryData = ms.ToArray();
                }
                // The hash covers the zipped answer bytes sent as BinaryData.
                HashGenerator hashGenerator = new HashGenerator();
                string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                // 3 - ZIP dosyası şeklinde alınmış olan irsaliye cevabının WELVORIO - WebServis hizmetlerine gönderilmesi
                TransferResult transferResult = client.TransferPurchaseDespatchAnswerFile(sessionCode, new EDespatchTransferFile()
                {
                    FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                    FileDataType = TransferDocumentDataTypes.XML_INZIP,
                    BinaryData = binaryData,
                    BinaryDataHash = md5Hash,
                    CustomerAlias = "urn:mail:defaultpk@integrator.example",
                    IsDirectSend = true
                });

                // 4 - Gönderilmiş olan irsaliye cevabının WELVORIO - WebServis hizmetleri tarafından taşınma durumu takip edilir. 
                // Yapılan bu işlem, taşınma durumunu bilir.
                TransferQueryResult transferStatusResult = client.GetTransferPurchaseDespatchAnswerFileStatus(sessionCode, transferResult.TransferFileUniqueId);
            }
        }



        /// <summary>
        ///  Gelen irsaliye alma örneği
        /// </summary>
        public static void Gelen_İrsaliye_Alisi_Nasil_Yapilir()
        {
            // Receive flow: list the incoming UUIDs not yet transferred, download each one, then
            // mark each as transferred. The marking loop starts only after the download loop
            // finishes, so an exception during any download leaves every listed despatch unmarked.
            using (IntegrationServiceClient client = new IntegrationServiceClient())
            {
                // 1 - Sistem Yöneticinizden aldığınız bilgiler ile login 
                sessionCode = client.Login(TestUserName, TestPassword);

                // 2 - Size Gönderilmiş olan ve transfer edilmemiş irsaliyelerin UUID listesi elde edilir
                string[] despatchUUIDList = client.GetUnTransferredPurchaseDespatchUUIDList(sessionCode);

                // 3 - UUID listesindeki irsaliyelerin belirtilen formatlardaki (XML, HTML, PDF) indirilmesi
                foreach (string despatchUUID in despatchUUIDList)
                {
                    // The DownloadResult exists only inside the loop body. Gelen_Irsaliyeyi_Indir
                    // shows how its DownloadFile is unpacked and written to disk.
                    DownloadResult despatchResult = client.DownloadPurchaseDespatchWithDespatchUUID(sessionCode, DownloadDocumentDataTypes.XML_INZIP, despatchUUID);
                }

                // 4 - Welvorio dışındaki kendi sisteminize kaydetmiş olduğunuz irsaliyelerin transfer edildi olarak işaretlenmesi
                foreach (string despatchUUID in despatchUUIDList)
                {
                    // Each listed UUID is marked in the same order it was downloaded. The returned
                    // bool is not checked.
                    bool setDespatchDone = client.SetUnTransferredPurchaseDespatchDone(sessionCode, despatchUUID);
                }
            }
        }

        /// <summary>
        ///  Gelen irsaliye alma ve cevap verme örneği
        /// </summary>
        public static void Gelen_İrsaliyeye_Cevap_Verme_Nasil_Yapilir()
        {
            // Answer flow: list incoming despatches still awaiting an answer, then for each one
            // download it, log in again, zip and hash the answer file, send it, and query its
            // transfer status by the returned TransferFileUniqueId.
            using (IntegrationServiceClient client = new IntegrationServiceClient())
            {
                // 1 - Sistem Yöneticinizden aldığınız bilgiler ile login 
                sessionCode = client.Login(TestUserName, TestPassword);

                // 2 - Size Gönderilmiş olan ve cevap gönderilmemiş irsaliyelerin UUID listesi elde edilir
                string[] despatchUUIDList = client.GetWaitAnswerPurchaseDespatchUUIDList(sessionCode);

                // 3 - UUID listesindeki irsaliyelerin belirtilen formatlardaki (XML, HTML, PDF) indirilmesi
                foreach (string despatchUUID in despatchUUIDList)
                {
                    // The download comes first in each iteration, before the new login and the
                    // answer upload.
                    DownloadResult despatchResult = client.DownloadPurchaseDespatchWithDespatchUUID(sessionCode, DownloadDocumentDataTypes.XML_INZIP, despatchUUID);

                    // 4 - Cevap alınacak irsaliye için uygun uygulamalar çalıştırılıp geçilen iş akışı ardından cevabın top
                    sessionCode = client.Login(TestUserName, TestPassword);

                    // The Login just above runs once per despatch and replaces sessionCode, so the
                    // transfer and status calls below use the newest token. Every iteration sends
                    // this same answer file.
                    string filePath = @"C:\despatch\IRSALIYE_YANIT_01.xml";
                    byte[] binaryData = null;
                    // İlgili dosyayı zip haline getirme (cevap xml dosyası içerik olarak 5kb'ı aşıyorsa bunu yapınız), eğer bunu yapmaz iseniz dosyayı TransferDocumentDataTypes.XML olarak göndermelisiniz.
                    using (var ms = new MemoryStream())
                    {
                        using (ZipFile zip = new ZipFile())
                        {
                            zip.AddFile(filePath, string.Empty);
                            zip.Save(ms);
                        }
                        binaryData = ms.ToArray();
                    }
                    // A fresh hash is computed for each iteration's zip bytes before the answer
                    // transfer.
                    HashGenerator hashGenerator = new HashGenerator();
                    string md5Hash = hashGenerator.GetMD5Hash(binaryData);

                    // 5 - ZIP dosyası şeklinde alınmış olan irsaliye cevabının WELVORIO - WebServis hizmetlerine gönderilmesi
                    TransferResult transferResult = client.TransferPurchaseDespatchAnswerFile(sessionCode, new EDespatchTransferFile()
                    {
                        FileNameWithExtension = Path.GetFileNameWithoutExtension(filePath) + ".zip",
                        FileDataType = TransferDocumentDataTypes.XML_INZIP,
                        BinaryData = binaryData,
                        BinaryDataHash = md5Hash,
                        CustomerAlias = "urn:mail:defaultpk@integrator.example",
                        IsDirectSend = true
                    });


                    // 6 - Gönderilmiş olan irsaliye cevabının WELVORIO - WebServis hizmetleri tarafından taşınma durumu takip edilir. 
                    // Yapılan bu işlem, taşınma durumunu bilir.
                    TransferQueryResult transferStatusResult = client.GetTransferPurchaseDespatchAnswerFileStatus(sessionCode, transferResult.TransferFileUniqueId);

                }
            }
        }
        #endregion
    }
}
