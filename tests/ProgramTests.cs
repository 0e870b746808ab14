/*
 * Tests each Program job end to end. A test starts the service with any received documents it
 * needs, then adds outgoing documents either by writing the despatch or answer file and running a
 * sending job, or directly with `Send`. It then runs the job under test and checks the printed
 * text, the files written to the despatch folder, or the service state read back through `Call`.
 * Literal UUIDs, numbers and integration codes are the ones the queried job looks up, so each test
 * stores a document under that identifier first.
 */
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Global.Test.EDespatch.ConsoleTestIntegrationService.IntegrationServiceRef;
using Xunit;

namespace Global.Test.EDespatch.ConsoleTestIntegrationService.Tests
{
    /// <summary>Each job of Program, called after Login_Test against the stand-in, with the sample's own identifiers.</summary>
    public class ProgramTests : ProgramTest
    {
        /// <summary>
        /// Same folder as `DespatchFile`; downloaded files are looked for here.
        /// </summary>
        private const string Folder = @"C:\despatch\";
        /// <summary>
        /// A fresh UUID per document, because the service refuses a second document with a UUID it
        /// already has.
        /// </summary>
        private static string NewUUID() => Guid.NewGuid().ToString().ToUpperInvariant();

        [Fact]
        public void Login_Test()
        {
            string printed = Start();
            // Login must leave a GUID-formatted session code for the later jobs.
            Assert.True(Guid.TryParse(Program.sessionCode, out _));
            Assert.Contains("LOGIN SUCCESS", printed);
            Assert.Contains("SESSION CODE : " + Program.sessionCode, printed);
        }

        [Fact]
        public void Logins_at_the_same_time_each_keep_their_session()
        {
            Start();
            var sessions = new System.Collections.Concurrent.ConcurrentBag<string>();
            // Eight long-running tasks, each on its own client, log in 500 times and after each
            // login use the first session in `Program.sessionCode`. The later logins must not
            // invalidate that session, and any fault surfaces from `Task.WaitAll`.
            Task.WaitAll(Enumerable.Range(0, 8).Select(_ => Task.Factory.StartNew(() => Call(c =>
            {
                for (int i = 0; i < 500; i++)
                {
                    sessions.Add(c.Login(Program.TestUserName, Program.TestPassword));
                    c.GetUnTransferredPurchaseDespatchUUIDList(Program.sessionCode);
                }
                return 0;
            }), TaskCreationOptions.LongRunning)).ToArray());
            // Ends all 4000 sessions opened above.
            Call(c =>
            {
                foreach (string session in sessions)
                {
                    c.Logout(session);
                }
                return 0;
            });
        }

        [Fact]
        public void Logout_Test()
        {
            Start();
            Assert.Contains("LOGOUT SUCCESS", Run(Program.Logout_Test));
            // The first logout ended the session, so the same job now prints text starting with
            // SESSION_INVALID.
            Assert.StartsWith("SESSION_INVALID", Run(Program.Logout_Test));
        }

        #region Sending
        [Fact]
        public void Irsaliye_Gonder()
        {
            Start();
            string uuid = NewUUID();
            // The sending job reads its document from `DespatchFile`.
            File.WriteAllText(DespatchFile, Despatch(uuid, "GID2026000000001"));
            string printed = Run(Program.Irsaliye_Gonder);
            Assert.Contains("!!! TRANSFER SUCCESS !!!", printed);
            Assert.Contains($"TRANSFER DOCUMENT NUMBER [ {uuid} ]", printed);
        }

        [Fact]
        public void Irsaliye_Gonder_Entegrasyon_Kodu_Ile()
        {
            Start();
            File.WriteAllText(DespatchFile, Despatch(NewUUID(), "GID2026000000001"));
            // The job prints an eight-digit integration code; status looked up by that code must
            // be DELIVERED.
            string code = Regex.Match(Run(Program.Irsaliye_Gonder_Entegrasyon_Kodu_Ile), @"INTEGRATION CODE \[ (\d{8}) \]").Groups[1].Value;
            Assert.Equal("DELIVERED", Call(c => c.GetTransferSalesDespatchFileStatusWithIntegrationCode(Program.sessionCode, code)).StateName);
        }

        [Fact]
        public void Irsaliye_Gonder_V1()
        {
            Start();
            string uuid = NewUUID();
            File.WriteAllText(DespatchFile, Despatch(uuid, "TASLAK"));
            string printed = Run(Program.Irsaliye_Gonder_V1);
            Assert.Contains("!!!SUCCESS !!!", printed);
            Assert.Contains($"DOCUMENT UUID(ETTN) [ {uuid} ]", printed);
            // The draft number "TASLAK" is replaced with FAT, the year, and the first nine-digit
            // sequence number. The year comes from now minus one minute, the same way `Ubl` dates
            // the document.
            Assert.Contains($"DOCUMENT NUMBER [ FAT{DateTime.Now.AddMinutes(-1).Year}000000001 ]", printed);
        }

        [Fact]
        public void Cevap_Gonder()
        {
            // An answer needs a received despatch with the number it references, so one is given
            // at start.
            Start(Despatch(NewUUID(), "TRU2020000000271"));
            string uuid = NewUUID();
            File.WriteAllText(AnswerFile, Answer(uuid, "YNT2026000000001", "TRU2020000000271", 5, 0));
            string printed = Run(Program.Cevap_Gonder);
            Assert.Contains("!!! TRANSFER SUCCESS !!!", printed);
            Assert.Contains($"TRANSFER DOCUMENT NUMBER [ {uuid} ]", printed);
        }

        [Fact]
        public void Cevap_Gonder_Entegrasyon_Kodu_Ile()
        {
            Start(Despatch(NewUUID(), "TRU2020000000271"));
            File.WriteAllText(AnswerFile, Answer(NewUUID(), "YNT2026000000001", "TRU2020000000271", 5, 0));
            string code = Regex.Match(Run(Program.Cevap_Gonder_Entegrasyon_Kodu_Ile), @"INTEGRATION CODE \[ (\d{8}) \]").Groups[1].Value;
            Assert.Equal("DELIVERED", Call(c => c.GetTransferPurchaseDespatchAnswerFileStatusWithIntegrationCode(Program.sessionCode, code)).StateName);
        }

        [Fact]
        public void A_document_sent_twice_is_refused_the_second_time()
        {
            Start();
            File.WriteAllText(DespatchFile, Despatch(NewUUID(), "GID2026000000001"));
            Assert.Contains("!!! TRANSFER SUCCESS !!!", Run(Program.Irsaliye_Gonder));
            // The same file and UUID sent again must fail.
            Assert.Contains("!!! TRANSFER FAILURE !!!", Run(Program.Irsaliye_Gonder));
        }
        #endregion

        #region Transfer and document states
        [Fact]
        public void Irsaliye_Gonderim_Durum_Sorgula()
        {
            Start();
            Send(Despatch("BCDA68C1-D613-44E9-B7BA-3A53D5911413", "GID2026000000001"));
            string printed = Run(Program.Irsaliye_Gonderim_Durum_Sorgula);
            Assert.Contains("Durum Kod : 200", printed);
            Assert.Contains("Durum İsmi : DELIVERED", printed);
        }

        [Fact]
        public void Irsaliye_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile()
        {
            Start();
            Send(Despatch(NewUUID(), "GID2026000000001"), "76469327");
            Assert.Contains("Durum İsmi : DELIVERED", Run(Program.Irsaliye_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile));
        }

        [Fact]
        public void Cevap_Gonderim_Durum_Sorgula_gives_an_error_state_to_an_answer_of_an_unknown_despatch()
        {
            Start();
            // The service still accepts an answer to a despatch number it has never received
            // (`Send` asserts completion), but its transfer state is ERROR, and the printed text
            // names that number.
            Send(Answer("e94b1acc-7375-433f-a286-efb94db06e99", "YNT2026000000001", "TRU2020000009999", 5, 0), answer: true);
            string printed = Run(Program.Cevap_Gonderim_Durum_Sorgula);
            Assert.Contains("Durum İsmi : ERROR", printed);
            Assert.Contains("TRU2020000009999", printed);
        }

        [Fact]
        public void Cevap_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile()
        {
            Start(Despatch(NewUUID(), "TRU2020000000271"));
            Send(Answer(NewUUID(), "YNT2026000000001", "TRU2020000000271", 5, 0), "27256360", true);
            Assert.Contains("Durum İsmi : DELIVERED", Run(Program.Cevap_Gonderim_Durum_Sorgula_Entegrasyon_Kodu_Ile));
        }

        [Fact]
        public void Giden_Irsaliye_Durum_Sorgula()
        {
            // The received answer for GID2026000000001 has 3 received and 2 rejected, so once a
            // despatch with that number is sent it reads PARTLY_ACCEPTED.
            Start(Answer(NewUUID(), "YNT2026000000001", "GID2026000000001", 3, 2));
            Send(Despatch("00C6342C-C8EB-4323-958E-2F88E0F7573E", "GID2026000000001"));
            string printed = Run(Program.Giden_Irsaliye_Durum_Sorgula);
            Assert.Contains("Irsaliye Durum İsmi : DELIVERED", printed);
            Assert.Contains("Cevap Durum İsmi : RECEIVED", printed);
            Assert.Contains("Cevap Tip Durum İsmi : PARTLY_ACCEPTED", printed);
        }

        [Fact]
        public void Giden_Irsaliye_Durum_Sorgula_Entegrasyon_Kodu_Ile()
        {
            Start();
            // This job queries by integration code, so the UUID-shaped literal is passed as the
            // code. With no answer, the states are WAITING_ANSWER and NONE.
            Send(Despatch(NewUUID(), "GID2026000000001"), "00C6342C-C8EB-4323-958E-2F88E0F7573E");
            string printed = Run(Program.Giden_Irsaliye_Durum_Sorgula_Entegrasyon_Kodu_Ile);
            Assert.Contains("Cevap Durum İsmi : WAITING_ANSWER", printed);
            Assert.Contains("Cevap Tip Durum İsmi : NONE", printed);
        }

        [Fact]
        public void Giden_Irsaliye_Durum_Sorgula_Irsaliye_Numarasi_Ile()
        {
            // 0 received and 4 rejected gives REJECTED.
            Start(Answer(NewUUID(), "YNT2026000000001", "FBC2020000000135", 0, 4));
            Send(Despatch(NewUUID(), "FBC2020000000135"));
            Assert.Contains("Cevap Tip Durum İsmi : REJECTED", Run(Program.Giden_Irsaliye_Durum_Sorgula_Irsaliye_Numarasi_Ile));
        }

        [Fact]
        public void Gelen_Irsaliye_Durum_Sorgula()
        {
            Start(Despatch("22C19A7D-EF76-4983-8A3E-CAFD204B8C19", "TRU2020000000271"));
            string printed = Run(Program.Gelen_Irsaliye_Durum_Sorgula);
            Assert.Contains("Irsaliye Durum İsmi : RECEIVED", printed);
            Assert.Contains("Cevap Durum İsmi : WAITING_ANSWER", printed);
        }

        [Fact]
        public void Gelen_Irsaliye_Durum_Sorgula_Irsaliye_Numarasi_Ile()
        {
            Start(Despatch(NewUUID(), "TRU2020000000271"));
            File.WriteAllText(AnswerFile, Answer(NewUUID(), "YNT2026000000001", "TRU2020000000271", 5, 0));
            // Answering through the job makes the answer state DELIVERED, and 5 received with 0
            // rejected gives ACCEPTED.
            Run(Program.Cevap_Gonder);
            string printed = Run(Program.Gelen_Irsaliye_Durum_Sorgula_Irsaliye_Numarasi_Ile);
            Assert.Contains("Cevap Durum İsmi : DELIVERED", printed);
            Assert.Contains("Cevap Tip Durum İsmi : ACCEPTED", printed);
        }
        #endregion

        #region Customers and lists
        [Fact]
        public void Musteri_Etiket_Bilgisini_Getir()
        {
            Start();
            string printed = Run(Program.Musteri_Etiket_Bilgisini_Getir);
            Assert.Contains("Etiket: urn:mail:defaultpk@integrator.example", printed);
            // Checking the end of the output tells this case apart from "E-Irsaliye Mükellefi
            // Değil".
            Assert.EndsWith("E-Irsaliye Mükellefi" + Environment.NewLine, printed);
        }

        [Fact]
        public void Musteri_Etiket_Bilgisini_Getir_tells_an_invoice_only_customer()
        {
            CustomerDocumentType = "Invoice";
            Start();
            Assert.Contains("E-Irsaliye Mükellefi Değil", Run(Program.Musteri_Etiket_Bilgisini_Getir));
        }

        [Fact]
        public void Giden_Irsaliye_UUID_Listesi()
        {
            Start();
            string uuid = NewUUID();
            Send(Despatch(uuid, "GID2026000000001"));
            // The exact output is one UUID per line, with nothing else.
            Assert.Equal(uuid + Environment.NewLine, Run(Program.Giden_Irsaliye_UUID_Listesi));
        }

        [Fact]
        public void Gelen_Irsaliye_UUID_Listesi()
        {
            string uuid = NewUUID();
            Start(Despatch(uuid, "TRU2020000000271"));
            Assert.Equal(uuid + Environment.NewLine, Run(Program.Gelen_Irsaliye_UUID_Listesi));
        }

        [Fact]
        public void Gelen_Irsaliye_Listesi_Musteri_VKN_Ile()
        {
            string uuid = NewUUID();
            Start(Despatch(uuid, "TRU2020000000271"));
            string printed = Run(Program.Gelen_Irsaliye_Listesi_Musteri_VKN_Ile);
            Assert.Contains("Toplam : 1", printed);
            Assert.Contains("ETTN: " + uuid, printed);
            Assert.Contains("İrsaliye Numarası: TRU2020000000271", printed);
            Assert.Contains("Müşteri VKN/TCKN: " + Vkn, printed);
        }

        [Fact]
        public void The_lists_leave_out_documents_issued_before_the_window_or_of_another_VKN()
        {
            string inWindow = NewUUID(), otherVkn = NewUUID();
            // Documents issued four days ago fall outside the listing window, while three days ago
            // falls inside. The received UUID list is not filtered by tax number, so it shows the
            // other tax number's document. The tax-number list shows 0, because its only matching
            // document is out of the window.
            Start(Despatch(NewUUID(), "TRU2020000000001", daysAgo: 4), Despatch(otherVkn, "TRU2020000000002", "9876543210"));
            Send(Despatch(inWindow, "GID2026000000001", daysAgo: 3));
            Send(Despatch(NewUUID(), "GID2026000000002", daysAgo: 4));
            Send(Despatch(NewUUID(), "GID2026000000003", "9876543210"));
            Assert.Equal(inWindow + Environment.NewLine, Run(Program.Giden_Irsaliye_UUID_Listesi));
            Assert.Equal(otherVkn + Environment.NewLine, Run(Program.Gelen_Irsaliye_UUID_Listesi));
            Assert.Contains("Toplam : 0", Run(Program.Gelen_Irsaliye_Listesi_Musteri_VKN_Ile));
        }

        [Fact]
        public void Gelen_Transfer_Edilmemis_Irsaliye_UUID_Listesi()
        {
            string uuid = NewUUID();
            Start(Despatch(uuid, "TRU2020000000271"));
            Assert.Equal(uuid + Environment.NewLine, Run(Program.Gelen_Transfer_Edilmemis_Irsaliye_UUID_Listesi));
        }

        [Fact]
        public void Gelen_Irsaliyeyi_Transfer_Edildi_Yap_takes_it_off_the_untransferred_list()
        {
            string other = NewUUID();
            // The job marks this literal UUID as transferred, which leaves only the other one
            // untransferred.
            Start(Despatch("00C6342C-C8EB-4323-958E-2F88E0F7573E", "TRU2020000000271"), Despatch(other, "TRU2020000000272"));
            Assert.Contains("İşlem başarılı", Run(Program.Gelen_Irsaliyeyi_Transfer_Edildi_Yap));
            Assert.Equal(other + Environment.NewLine, Run(Program.Gelen_Transfer_Edilmemis_Irsaliye_UUID_Listesi));
        }

        [Fact]
        public void Gelen_Cavap_Bekleyen_Irsaliye_UUID_Listesi_drops_an_answered_despatch()
        {
            string waiting = NewUUID();
            // Answering TRU2020000000271 removes it from the waiting list, so only
            // TRU2020000000272 stays.
            Start(Despatch(NewUUID(), "TRU2020000000271"), Despatch(waiting, "TRU2020000000272"));
            File.WriteAllText(AnswerFile, Answer(NewUUID(), "YNT2026000000001", "TRU2020000000271", 5, 0));
            Run(Program.Cevap_Gonder);
            Assert.Equal(waiting + Environment.NewLine, Run(Program.Gelen_Cavap_Bekleyen_Irsaliye_UUID_Listesi));
        }

        [Fact]
        public void Giden_Irsaliye_Transfer_Edilmemis_Gelen_Cevap_UUID_Listesi()
        {
            string uuid = NewUUID();
            Start(Answer(NewUUID(), "YNT2026000000001", "GID2026000000001", 5, 0));
            Send(Despatch(uuid, "GID2026000000001"));
            Send(Despatch(NewUUID(), "GID2026000000002"));
            // The output is a count line, then the UUIDs; only GID2026000000001 has an answer.
            Assert.Equal($"1{Environment.NewLine}{uuid}{Environment.NewLine}", Run(Program.Giden_Irsaliye_Transfer_Edilmemis_Gelen_Cevap_UUID_Listesi));
        }

        [Fact]
        public void Giden_Irsaliyenin_Gelen_Cevabi_Transfer_Edildi_Yap_takes_it_off_the_untransferred_list()
        {
            Start(Answer(NewUUID(), "YNT2026000000001", "GID2026000000001", 5, 0));
            Send(Despatch("07FA841F-F0B7-4716-B268-3383DDF9D6D3", "GID2026000000001"));
            Assert.Contains("İşlem başarılı", Run(Program.Giden_Irsaliyenin_Gelen_Cevabi_Transfer_Edildi_Yap));
            // After marking, the count is 0 and no UUID lines follow.
            Assert.Equal("0" + Environment.NewLine, Run(Program.Giden_Irsaliye_Transfer_Edilmemis_Gelen_Cevap_UUID_Listesi));
        }
        #endregion

        #region Downloads
        [Fact]
        public void Giden_Irsaliyeyi_Indir()
        {
            Start();
            string xml = Despatch("B0B7F6F5-9C8B-4461-9978-FC9D9C5B0806", "GID2026000000001");
            Send(xml);
            Assert.Contains("İrsaliye başarıyla indirildi.", Run(Program.Giden_Irsaliyeyi_Indir));
            // The download is written as <UUID>.xml and must equal the sent XML exactly.
            Assert.Equal(xml, File.ReadAllText(Path.Combine(Folder, "B0B7F6F5-9C8B-4461-9978-FC9D9C5B0806.xml")));
        }

        [Fact]
        public void Giden_Irsaliyeyi_Irsaliye_Numarasi_Ile_Indir()
        {
            Start();
            string uuid = NewUUID();
            Send(Despatch(uuid, "RENRIVEL2018000011601"));
            Assert.Contains("İrsaliye :RENRIVEL2018000011601", Run(Program.Giden_Irsaliyeyi_Irsaliye_Numarasi_Ile_Indir));
            // Downloading by number writes HTML named by UUID, not by number.
            Assert.Contains("<h1>e-İrsaliye RENRIVEL2018000011601</h1>", File.ReadAllText(Path.Combine(Folder, uuid + ".html")));
        }

        [Fact]
        public void Giden_Irsaliyeyi_Entegrasyon_Kodu_Ile_Indir()
        {
            Start();
            string uuid = NewUUID();
            Send(Despatch(uuid, "GID2026000000001"), "RENRIVEL2020000016478");
            Assert.Contains("İrsaliye başarıyla indirildi.", Run(Program.Giden_Irsaliyeyi_Entegrasyon_Kodu_Ile_Indir));
            // Read as text, which is enough to check the PDF header and its embedded line.
            string pdf = File.ReadAllText(Path.Combine(Folder, uuid + ".pdf"));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("e-Irsaliye GID2026000000001 ETTN " + uuid, pdf);
        }

        [Fact]
        public void Gelen_Irsaliyeyi_Indir_marks_it_read()
        {
            string xml = Despatch("AF981752-C717-4106-96B3-8632B1493DF9", "TRU2020000000271");
            Start(xml);
            // Downloading a received despatch flips its read flag from False to True.
            Assert.Contains("Okundu mu?: False", Run(Program.Gelen_Irsaliye_Listesi_Musteri_VKN_Ile));
            Assert.Contains("İrsaliye başarıyla indirildi.", Run(Program.Gelen_Irsaliyeyi_Indir));
            Assert.Equal(xml, File.ReadAllText(Path.Combine(Folder, "AF981752-C717-4106-96B3-8632B1493DF9.xml")));
            Assert.Contains("Okundu mu?: True", Run(Program.Gelen_Irsaliye_Listesi_Musteri_VKN_Ile));
        }

        [Fact]
        public void Gelen_Irsaliyeyi_Irsaliye_Numarasi_Ile_Indir()
        {
            string uuid = NewUUID();
            Start(Despatch(uuid, "TBL2018000000023"));
            Assert.Contains("İrsaliye başarıyla indirildi.", Run(Program.Gelen_Irsaliyeyi_Irsaliye_Numarasi_Ile_Indir));
            Assert.Contains("<td>" + uuid + "</td>", File.ReadAllText(Path.Combine(Folder, uuid + ".html")));
        }

        [Fact]
        public void Giden_Irsaliyenin_Gelen_Cevap_Indir()
        {
            string uuid = NewUUID(), xml = Answer(uuid, "YNT2026000000001", "GID2026000000001", 5, 0);
            Start(xml);
            Send(Despatch("07FA841F-F0B7-4716-B268-3383DDF9D6D3", "GID2026000000001"));
            Assert.Contains("İrsaliye cevap başarıyla indirildi.", Run(Program.Giden_Irsaliyenin_Gelen_Cevap_Indir));
            Assert.Equal(xml, File.ReadAllText(Path.Combine(Folder, uuid + ".xml")));
        }

        [Fact]
        public void Giden_Irsaliyenin_Gelen_Cevap_Indir_without_an_answer_is_not_ready()
        {
            Start();
            Send(Despatch("07FA841F-F0B7-4716-B268-3383DDF9D6D3", "GID2026000000001"));
            Assert.Contains("İrsaliye cevap indirilmeye hazır değil.", Run(Program.Giden_Irsaliyenin_Gelen_Cevap_Indir));
            // A download that is not ready writes nothing to the folder.
            Assert.Empty(Directory.GetFiles(Folder));
        }

        [Fact]
        public void GetDespatchFilePath_refuses_an_entry_name_that_leaves_the_folder()
        {
            // The method is private static, so it is reached by reflection; `Invoke` wraps
            // anything thrown in a `TargetInvocationException`, hence the check on the inner
            // exception. "a.xml" resolves inside the folder, while "../a.xml" escapes it and must
            // throw.
            MethodInfo path = typeof(Program).GetMethod("GetDespatchFilePath", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal(Path.GetFullPath(Path.Combine(Folder, "a.xml")), path.Invoke(null, new object[] { "a.xml" }));
            var refused = Assert.Throws<TargetInvocationException>(() => path.Invoke(null, new object[] { "../a.xml" }));
            Assert.IsType<InvalidOperationException>(refused.InnerException);
        }
        #endregion

        #region Faults
        [Fact]
        public void A_wrong_password_prints_the_fault()
        {
            // Set before `Start`, so the service is launched with a different password than the
            // one Program logs in with.
            Password = "another";
            string printed = Start();
            Assert.StartsWith("LOGIN_FAILED", printed);
            Assert.DoesNotContain("LOGIN SUCCESS", printed);
        }
        #endregion

        #region Scenarios
        [Fact]
        public void Irsaliye_Gonderme_Nasil_Yapilir_sends_then_stops_at_the_UUID_left_for_the_user_to_write()
        {
            Start();
            string uuid = NewUUID();
            File.WriteAllText(DespatchFile, Despatch(uuid, "GID2026000000001"));
            // The scenario sends the document and then stops with a fault at the step that needs a
            // UUID; the status check shows the send already went through.
            var fault = Assert.Throws<FaultException<WelvorioServiceFault>>(Program.Irsaliye_Gonderme_Nasil_Yapilir);
            Assert.Contains("İrsaliye UUID(ETTN) numarası yazılarak sorgulanır", fault.Detail.FaultDescription);
            Assert.Equal("DELIVERED", Call(c => c.GetTransferSalesDespatchFileStatus(Program.sessionCode, uuid)).StateName);
        }

        [Fact]
        public void Aynı_Anda_Birden_Fazla_Fatura_Gonderme_Nasil_Yapilir()
        {
            Start();
            string uuid = NewUUID();
            File.WriteAllText(DespatchFile, Despatch(uuid, "GID2026000000001"));
            Program.Aynı_Anda_Birden_Fazla_Fatura_Gonderme_Nasil_Yapilir();
            // The sales UUID list for the last day and this tax number holds only the one document
            // sent.
            Assert.Equal(new[] { uuid }, Call(c => c.GetSalesDespatchUUIDList(Program.sessionCode, DateTime.Now.AddDays(-1), DateTime.Now, Vkn)));
        }

        [Fact]
        public void Cevap_Gonderme_Nasil_Yapilir()
        {
            Start(Despatch(NewUUID(), "TRU2020000000271"));
            string uuid = NewUUID();
            File.WriteAllText(AnswerFile, Answer(uuid, "YNT2026000000001", "TRU2020000000271", 5, 0));
            Program.Cevap_Gonderme_Nasil_Yapilir();
            Assert.Equal("DELIVERED", Call(c => c.GetTransferPurchaseDespatchAnswerFileStatus(Program.sessionCode, uuid)).StateName);
            // Answering removes the only received despatch from the waiting list.
            Assert.Empty(Call(c => c.GetWaitAnswerPurchaseDespatchUUIDList(Program.sessionCode)));
        }

        [Fact]
        public void Gelen_İrsaliye_Alisi_Nasil_Yapilir()
        {
            Start(Despatch(NewUUID(), "TRU2020000000271"), Despatch(NewUUID(), "TRU2020000000272"));
            Program.Gelen_İrsaliye_Alisi_Nasil_Yapilir();
            Assert.Empty(Call(c => c.GetUnTransferredPurchaseDespatchUUIDList(Program.sessionCode)));
            PurchaseDespatchData[] received = Call(c => c.GetPurchaseDespatchListByCustomer(Program.sessionCode, Vkn, DateTime.Now.AddDays(-1), DateTime.Now));
            Assert.Equal(2, received.Length);
            // Both received despatches end up read and marked as transferred.
            Assert.All(received, d => Assert.True(d.IsRead && d.IsTransfferedToErp));
        }

        [Fact]
        public void Gelen_İrsaliyeye_Cevap_Verme_Nasil_Yapilir()
        {
            string uuid = NewUUID();
            Start(Despatch(uuid, "TRU2020000000271"));
            File.WriteAllText(AnswerFile, Answer(NewUUID(), "YNT2026000000001", "TRU2020000000271", 5, 0));
            Program.Gelen_İrsaliyeye_Cevap_Verme_Nasil_Yapilir();
            Assert.Empty(Call(c => c.GetWaitAnswerPurchaseDespatchUUIDList(Program.sessionCode)));
            // The answer state of the received despatch, looked up by its UUID, must be DELIVERED.
            Assert.Equal("DELIVERED", Call(c => c.GetPurchaseDespatchStatusWithDespatchUUID(Program.sessionCode, uuid)).AnswerStateName);
        }
        #endregion
    }
}
