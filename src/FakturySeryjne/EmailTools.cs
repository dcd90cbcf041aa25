/*
 * Builds and sends plain-text UTF-8 emails over SMTP for a single invoice, a list of unpaid
 * invoices, a set of documents by id, or free text, all using one set of server and sender
 * settings captured by the constructor. Each SendMail overload first checks those settings. It
 * then fills a new MailMessage with the recipient, an optional BCC, the sender with an optional
 * display name and an optional read-receipt header, adds any attachments, and sends through a new
 * SmtpClient. The single-invoice, unpaid-list and document-id overloads share one prompt: it is
 * shown once per instance, and the extra text it collects is kept in m_ExtraString for later
 * calls. Failures come back as false and are logged only in debug mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using InsERT;

namespace FakturySeryjne
{
    public class EmailTools
    {
        /// <summary>
        /// SMTP host. The host, user, password, sender address m_strMail and a positive port must
        /// all be set, or every SendMail returns false before any message is built.
        /// </summary>
        string m_strServer = string.Empty;
        string m_strUser = string.Empty;
        string m_strPassword = string.Empty;
        string m_strMail = string.Empty;
        /// <summary>
        /// Optional display name shown with the sender address m_strMail; when empty, the From
        /// header carries the bare address.
        /// </summary>
        string m_strNadawca = string.Empty;
        /// <summary>
        /// Optional hidden-copy recipient, added to every message when non-empty.
        /// </summary>
        string m_strMailBcc = string.Empty;
        /// <summary>
        /// The initial 25 is always replaced by the constructor's port argument.
        /// </summary>
        int m_nPort = 25;
        bool m_bSSL;
        /// <summary>
        /// When true, each message carries a Disposition-Notification-To header pointing at
        /// m_strMail, asking the recipient's mail client for a read receipt.
        /// </summary>
        bool m_bEmailNotification;

        /// <summary>
        /// Set the first time a prompting overload runs, so the extra-text question appears at most
        /// once per instance, even across different overloads. Only a new instance resets it.
        /// </summary>
        bool m_bAskedInfo;

        /// <summary>
        /// Extra text from frmEmailBody, appended to later message bodies. It stays empty when the
        /// user answers No or cancels the dialog, and the user is not asked again.
        /// </summary>
        string m_ExtraString = string.Empty;
        /// <summary>
        /// Gates every WriteToLog call; when false, a failure shows only as a false return value.
        /// </summary>
        private readonly bool _debugMode;

        /// <summary>
        /// Stores the settings as given without checking them. Validation happens in each SendMail
        /// call, so a bad configuration shows up as false on the first send.
        /// </summary>
        public EmailTools(string A_strServer, int A_nPort, string A_strUser, string A_strPassword,
            string A_strMail, bool A_bSSL, bool A_bEmailNotification, string A_strMailBcc, string A_strNadawca, bool debugMode)
        {
            m_strServer = A_strServer;
            m_strUser = A_strUser;
            m_strPassword = A_strPassword;
            m_strMail = A_strMail;
            m_nPort = A_nPort;
            m_bAskedInfo = false;
            m_bSSL = A_bSSL;
            m_bEmailNotification = A_bEmailNotification;
            m_strMailBcc = A_strMailBcc;
            m_strNadawca = A_strNadawca;
            _debugMode = debugMode;
        }

        /// <summary>
        /// Sends one message with the caller's subject, body and file attachments. Paths that do
        /// not exist are skipped silently, and attached files are left on disk. Only Send sits
        /// inside the try, so an address that MailAddress cannot parse throws out of this method
        /// instead of returning false.
        /// </summary>
        private bool SendMail(string email, string emailSubject, string emailBody, IList<string> attachments)
        {
            if (_debugMode)
            {
                DataInterface.WriteToLog("SendMail version 1 started");
                // The log line lists server, user, sender address and port, but not the password.
                DataInterface.WriteToLog(string.Format("server = '{0}', user = '{1}', mail = '{2}', port = '{3}'", m_strServer,
                    m_strUser, m_strMail, m_nPort));
            }
            // IsNullOrEmpty is used here, so null settings count as missing, the same as empty
            // ones.
            if (string.IsNullOrEmpty(m_strServer) ||
                string.IsNullOrEmpty(m_strUser) ||
                string.IsNullOrEmpty(m_strPassword) ||
                string.IsNullOrEmpty(m_strMail) ||
                m_nPort <= 0)
            {
                if (_debugMode)
                {
                    DataInterface.WriteToLog("Some parameter is empty");
                }
                return false;
            }

            // Port, credentials and SSL come straight from the fields; the SmtpClient default
            // timeout applies.
            SmtpClient client = new SmtpClient(m_strServer, m_nPort)
                {
                    Credentials = new NetworkCredential(m_strUser, m_strPassword),
                    EnableSsl = m_bSSL
                };

            MailAddress from = string.IsNullOrEmpty(m_strNadawca)
                    ? new MailAddress(m_strMail)
                    : new MailAddress(m_strMail, m_strNadawca);

            MailAddress to = new MailAddress(email);

            // The using block disposes the message together with its attachments, releasing the
            // file handles that Attachment opened.
            using (MailMessage msg = new MailMessage(from, to))
            {
                msg.Subject = emailSubject;
                msg.Body = emailBody;
                msg.IsBodyHtml = false;
                msg.BodyEncoding = Encoding.UTF8;
                if (!string.IsNullOrEmpty(m_strMailBcc))
                {
                    msg.Bcc.Add(m_strMailBcc);
                }
                if (m_bEmailNotification)
                {
                    msg.Headers.Add("Disposition-Notification-To", m_strMail);
                }

                foreach (string attachment in attachments)
                {
                    if (File.Exists(attachment))
                    {
                        msg.Attachments.Add(new Attachment(attachment));
                    }
                }
                
                try
                {
                    client.Send(msg);
                }
                catch (System.Exception error)
                {
                    if (_debugMode)
                    {
                        DataInterface.WriteToLog(error.Message);
                    }
                    return false;
                }
                finally
                {
                    // The client is disposed in finally, so its connection is released whether
                    // Send succeeded or threw.
                    client.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the notice for one issued invoice A_Doc, optionally with the invoice printed to
        /// PDF, and appends a table of unpaid documents when A_dvPayment has rows. It may show the
        /// one-time extra-text prompt. Returns true only when Send completed, and the printed PDF
        /// is deleted afterwards in every case.
        /// </summary>
        public bool SendMail(string A_Email, SuDokument A_Doc, bool A_bSendAttach, DataView A_dvPayment)
        {
            frmEmailBody fEmailBody = null;
            MailMessage msg = null;
            SmtpClient client = null;
            NetworkCredential basicAuthenticationInfo = null;
            string strMessage = string.Empty;
            string strPdfFile = string.Empty;
            bool bResult = false;

            if (_debugMode)
            {
                DataInterface.WriteToLog("SendMail version 2 started");
                DataInterface.WriteToLog(string.Format("server = '{0}', user = '{1}', mail = '{2}', port = '{3}'", m_strServer, m_strUser,
                    m_strMail, m_nPort));
            }
            // Unlike the private overload, this check reads Length, so the setting fields are
            // expected to be non-null strings here.
            if (m_strServer.Length == 0 || m_strUser.Length == 0 || m_strPassword.Length == 0 || m_strMail.Length == 0 || m_nPort <= 0)
            {
                if (_debugMode)
                {
                    DataInterface.WriteToLog("Some parameter is empty");
                }
                return false;
            }
            try
            {
                // The flag is set before the question is shown, so answering No or cancelling the
                // dialog still prevents asking again.
                if (!m_bAskedInfo)
                {
                    m_bAskedInfo = true;
                    // Button2 makes No the default, so pressing Enter skips the extra text.
                    if (MessageBox.Show("Czy dołączyć dodatkową treść do wysyłanych wiadomości email?", "Dodatkowa informacja", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        fEmailBody = new frmEmailBody();
                        fEmailBody.ShowDialog();
                        if (fEmailBody.DialogResult == DialogResult.OK)
                        {
                            m_ExtraString = fEmailBody.Message;
                        }
                        fEmailBody.Dispose();
                    }
                }

                // A fresh message is built on every call; only m_ExtraString carries over between
                // calls.
                msg = new MailMessage();
                msg.IsBodyHtml = false;
                msg.BodyEncoding = Encoding.UTF8;
                // To.Add throws for a malformed or empty address; the outer catch turns that into
                // a false return.
                msg.To.Add(A_Email);
                if (!string.IsNullOrEmpty(m_strMailBcc))
                {
                    msg.Bcc.Add(m_strMailBcc);
                }

                msg.Subject = string.Format("Informacja o wystawionej fakturze {0}", A_Doc.NumerPelny);

                msg.From = string.IsNullOrEmpty(m_strNadawca)
                    ? new MailAddress(m_strMail)
                    : new MailAddress(m_strMail, m_strNadawca);
                if (m_bEmailNotification)
                {
                    msg.Headers.Add("Disposition-Notification-To", m_strMail);
                }

                // The body is built from the document's issue date, full number, gross value and
                // payment due date. The casts expect the date properties to hold DateTime values.
                strMessage = string.Format("Informujemy, iż w dniu {0}", ((DateTime)A_Doc.DataWystawienia).ToShortDateString());
                strMessage += string.Format(" została wystawiona Fv nr {0}", A_Doc.NumerPelny);
                // The gross value goes to a string and back through double.Parse, using the
                // current culture both ways. The #,##0.00 format adds group separators and two
                // decimals, so 1234.5 becomes 1,234.50 under a culture with comma grouping and dot
                // decimals.
                strMessage += string.Format(" na kwotę {0}", string.Format("{0:#,##0.00}", double.Parse(A_Doc.WartoscBrutto.ToString())));
                strMessage += string.Format(" z terminem płatności w dniu {0}", ((DateTime)A_Doc.PlatnoscKredytTermin).ToShortDateString());
                strMessage += string.Format("\n\nPrzy dokonywaniu wpłaty na konto prosimy o wpisanie powyższego nr Fv w tytule przelewu.");

                if (m_ExtraString.Length > 0)
                {
                    strMessage += string.Format("\n\n{0}", m_ExtraString);
                }

                strMessage += string.Format("\n\n");
                // Each row of A_dvPayment must expose dok_NrPelny, dok_DataWyst,
                // nzf_TerminPlatnosci, DniSpoznienia and Wartosc. A missing column, or a date or
                // amount that does not parse, throws, and the method returns false without
                // sending.
                if (A_dvPayment != null && A_dvPayment.Count > 0)
                {
                    strMessage += string.Format("\n\nNiezapłacone dokumenty:");
                    strMessage += string.Format("\nNumer dokumentu | Data wystawienia | Termin płatności | Dni spóźnienia | Kwota");
                    for (int i = 0; i < A_dvPayment.Count; i++)
                    {
                        strMessage += string.Format("\n{0} | ", A_dvPayment[i]["dok_NrPelny"].ToString());
                        // Dates are parsed from their string form and rewritten as dd-MM-yyyy.
                        // Amounts get exactly two decimals with no grouping, so a Wartosc of 99.5
                        // is written as 99.50 with the culture's decimal separator.
                        strMessage += string.Format("{0} | ", DateTime.Parse(A_dvPayment[i]["dok_DataWyst"].ToString()).ToString("dd-MM-yyyy"));
                        strMessage += string.Format("{0} | ", DateTime.Parse(A_dvPayment[i]["nzf_TerminPlatnosci"].ToString()).ToString("dd-MM-yyyy"));
                        strMessage += string.Format("{0} | ", A_dvPayment[i]["DniSpoznienia"].ToString());
                        strMessage += string.Format("{0}", double.Parse(A_dvPayment[i]["Wartosc"].ToString()).ToString("0.00")); 
                    }
                }

                msg.Body = string.Empty;
                msg.Body = strMessage;

                if (A_bSendAttach)
                {
                    // The file name is the invoice number trimmed, with spaces, backslashes and
                    // slashes replaced by underscores, so FS 7/A becomes FS_7_A.pdf. It is printed
                    // into the user data folder first.
                    strPdfFile = string.Format("{0}{1}.pdf", DataInterface.GetUserDataPath(),
                        A_Doc.NumerPelny.ToString().Trim().Replace(" ", "_").Replace("\\", "_").Replace("/", "_"));
                    A_Doc.DrukujDoPliku(strPdfFile, TypPlikuEnum.pdPDF);

                    // Success is judged by whether the file exists, not by anything DrukujDoPliku
                    // returns. If the first print left no file, the same name is tried in the
                    // system temp folder, with its trailing backslash trimmed so exactly one
                    // separator joins the parts.
                    if (!File.Exists(strPdfFile))
                    {
                        strPdfFile = string.Format("{0}\\{1}.pdf", Path.GetTempPath().TrimEnd(new[] { '\\' }),
                            A_Doc.NumerPelny.ToString().Trim().Replace(" ", "_").Replace("\\", "_").Replace("/", "_"));
                        A_Doc.DrukujDoPliku(strPdfFile, TypPlikuEnum.pdPDF);
                    }

                    // If neither print produced a file, the mail still goes out, just without an
                    // attachment.
                    if (File.Exists(strPdfFile))
                    {
                        msg.Attachments.Add(new Attachment(strPdfFile));
                    }
                }

                client = new SmtpClient(m_strServer, m_nPort);
                basicAuthenticationInfo = new NetworkCredential(m_strUser, m_strPassword);
                client.Credentials = basicAuthenticationInfo;
                client.EnableSsl = m_bSSL;

                // A send failure is caught here and leaves bResult false. The outer catch handles
                // errors from building the message or printing the PDF.
                try
                {
                    client.Send(msg);
                    bResult = true;
                }
                catch (System.Exception error)
                {
                    if (_debugMode)
                    {
                        DataInterface.WriteToLog(error.Message);
                    }
                }
            }
            catch (System.Exception error)
            {
                 bResult = false;
                 if (_debugMode)
                 {
                     DataInterface.WriteToLog(error.Message);
                 }
            }
            finally
            {
                // The message is disposed before the PDF is deleted. Disposing it also disposes
                // the attachment and releases the file, so File.Delete can remove it.
                msg.Dispose();
                if (client != null)
                {
                    client.Dispose();
                }
                // The PDF is removed whether or not sending succeeded; strPdfFile stays empty when
                // no attachment was requested.
                if (strPdfFile.Length > 0 && File.Exists(strPdfFile))
                {
                    File.Delete(strPdfFile);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Sends a reminder listing the unpaid invoices in A_dvPayment, with no attachments, and
        /// shares the one-time extra-text prompt with the other prompting overloads.
        /// </summary>
        public bool SendMail(string A_Email, DataView A_dvPayment)
        {
            frmEmailBody fEmailBody = null;
            MailMessage msg = null;
            SmtpClient client = null;
            NetworkCredential basicAuthenticationInfo = null;
            string strMessage = string.Empty;
            bool bResult = false;

            if (_debugMode)
            {
                DataInterface.WriteToLog("SendMail version 3 started");
                DataInterface.WriteToLog(string.Format("server = '{0}', user = '{1}', mail = '{2}', port = '{3}'", m_strServer, m_strUser,
                    m_strMail, m_nPort));
            }
            if (m_strServer.Length == 0 || m_strUser.Length == 0 || m_strPassword.Length == 0 || m_strMail.Length == 0 || m_nPort <= 0)
            {
                if (_debugMode)
                {
                    DataInterface.WriteToLog("Some parameter is empty");
                }
                return false;
            }
            try
            {
                if (!m_bAskedInfo)
                {
                    m_bAskedInfo = true;
                    if (MessageBox.Show("Czy dołączyć dodatkową treść do wysyłanych wiadomości email?", "Dodatkowa informacja", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        fEmailBody = new frmEmailBody();
                        fEmailBody.ShowDialog();
                        if (fEmailBody.DialogResult == DialogResult.OK)
                        {
                            m_ExtraString = fEmailBody.Message;
                        }
                        fEmailBody.Dispose();
                    }
                }


                msg = new MailMessage();
                msg.IsBodyHtml = false;
                msg.BodyEncoding = Encoding.UTF8;
                msg.To.Add(A_Email);
                if (!string.IsNullOrEmpty(m_strMailBcc))
                {
                    msg.Bcc.Add(m_strMailBcc);
                }
                msg.From = string.IsNullOrEmpty(m_strNadawca)
                    ? new MailAddress(m_strMail)
                    : new MailAddress(m_strMail, m_strNadawca);
                if (m_bEmailNotification)
                {
                    msg.Headers.Add("Disposition-Notification-To", m_strMail);
                }

                // strTemp gathers the invoice numbers for the subject: rows FS 1 and FS 2 give a
                // subject ending in FS 1;FS 2. With a null or empty view, the subject ends right
                // after the colon and the body holds only the opening and closing sentences.
                string strTemp = string.Empty;

                strMessage = "Informujemy, iż następujące Fv nie zostały jeszcze zapłacone:";
                if (A_dvPayment != null && A_dvPayment.Count > 0)
                {
                    strMessage += string.Format("\nNumer dokumentu | Data wystawienia | Termin płatności | Dni spóźnienia | Kwota");
                    for (int i = 0; i < A_dvPayment.Count; i++)
                    {
                        if (strTemp.Length > 0)
                        {
                            strTemp += ";";
                        }
                        strTemp += A_dvPayment[i]["dok_NrPelny"].ToString();

                        strMessage += string.Format("\n{0} | ", A_dvPayment[i]["dok_NrPelny"].ToString());
                        strMessage += string.Format("{0} | ", DateTime.Parse(A_dvPayment[i]["dok_DataWyst"].ToString()).ToString("dd-MM-yyyy"));
                        strMessage += string.Format("{0} | ", DateTime.Parse(A_dvPayment[i]["nzf_TerminPlatnosci"].ToString()).ToString("dd-MM-yyyy"));
                        strMessage += string.Format("{0} | ", A_dvPayment[i]["DniSpoznienia"].ToString());
                        strMessage += string.Format("{0}", double.Parse(A_dvPayment[i]["Wartosc"].ToString()).ToString("0.00")); 
                    }
                }
                // Here the extra text follows the payment instruction, whereas the single-invoice
                // overload places it before the unpaid table.
                strMessage += string.Format("\n\nPrzy dokonywaniu wpłaty na konto prosimy o wpisanie odpowiedniego nr Fv w tytule przelewu.");
                if (m_ExtraString.Length > 0)
                {
                    strMessage += string.Format("\n\n{0}", m_ExtraString);
                }

                msg.Body = string.Empty;
                msg.Body = strMessage;
                // The subject is set only after the loop, because strTemp is filled while the rows
                // are written.
                msg.Subject = string.Format("Informacja o niezapłaconych fakturach: {0}", strTemp);
                
                client = new SmtpClient(m_strServer, m_nPort);
                basicAuthenticationInfo = new NetworkCredential(m_strUser, m_strPassword);
                client.Credentials = basicAuthenticationInfo;
                client.EnableSsl = m_bSSL;
                try
                {
                    client.Send(msg);
                    bResult = true;
                }
                catch (System.Exception error)
                {
                    if (_debugMode)
                    {
                        DataInterface.WriteToLog(error.Message);
                    }
                }
            }
            catch (System.Exception error)
            {
                bResult = false;
                if (_debugMode)
                {
                    DataInterface.WriteToLog(error.Message);
                }
            }
            finally
            {
                msg.Dispose();
                if (client != null)
                {
                    client.Dispose();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Sends a caller-supplied subject and plain-text body with no attachments. It has no
        /// prompt, so m_ExtraString is neither asked for nor added.
        /// </summary>
        public bool SendMail(string A_Email, string A_Subject, string A_Message)
        {
            MailMessage msg = null;
            SmtpClient client = null;
            NetworkCredential basicAuthenticationInfo = null;
            
            bool bResult = false;

            if (_debugMode)
            {
                DataInterface.WriteToLog("SendMail version 4 started");
                DataInterface.WriteToLog(string.Format("server = '{0}', user = '{1}', mail = '{2}', port = '{3}'", m_strServer, m_strUser,
                    m_strMail, m_nPort));
            }
            if (m_strServer.Length == 0 || m_strUser.Length == 0 || m_strPassword.Length == 0 || m_strMail.Length == 0 || m_nPort <= 0)
            {
                if (_debugMode)
                {
                    DataInterface.WriteToLog("Some parameter is empty");
                }
                return bResult;
            }
            try
            {
               
                msg = new MailMessage();
                msg.IsBodyHtml = false;
                msg.BodyEncoding = Encoding.UTF8;
                msg.To.Add(A_Email);
                if (!string.IsNullOrEmpty(m_strMailBcc))
                {
                    msg.Bcc.Add(m_strMailBcc);
                }
                msg.Subject = A_Subject;
                msg.From = string.IsNullOrEmpty(m_strNadawca)
                    ? new MailAddress(m_strMail)
                    : new MailAddress(m_strMail, m_strNadawca);
                if (m_bEmailNotification)
                {
                    msg.Headers.Add("Disposition-Notification-To", m_strMail);
                }

                msg.Body = string.Empty;
                msg.Body = A_Message;
                client = new SmtpClient(m_strServer, m_nPort);
                // Only this overload sets a 10000 ms timeout; the others keep the SmtpClient
                // default.
                client.Timeout = 10000;
                basicAuthenticationInfo = new NetworkCredential(m_strUser, m_strPassword);
                client.Credentials = basicAuthenticationInfo;
                client.EnableSsl = m_bSSL;
                try
                {
                    client.Send(msg);
                    bResult = true;
                }
                catch (System.Exception error)
                {
                    if (_debugMode)
                    {
                        DataInterface.WriteToLog(error.Message);
                    }
                }
            }
            catch (System.Exception error)
            {
                bResult = false;
                if (_debugMode)
                {
                    DataInterface.WriteToLog(error.Message);
                }
            }
            finally
            {
                msg.Dispose();               
                if (client != null)
                {
                    client.Dispose();
                }
            }

            return bResult;
        }

        /// <summary>
        /// Loads each document listed in A_arrId, prints it to PDF and sends all of them as
        /// attachments of one message, whose subject lists their numbers joined by semicolons. The
        /// body holds only the one-time extra text and externalMessage, each followed by a blank
        /// line, and may be empty. Every printed PDF is deleted afterwards.
        /// </summary>
        public bool SendMail(string A_Email, string[] A_arrId, Subiekt A_SubiektGT, string externalMessage)
        {
            MailMessage msg = null;
            SmtpClient client = null;
            NetworkCredential basicAuthenticationInfo = null;
            SuDokument ZestDocument = null;
            frmEmailBody fEmailBody = null;
            string strMessage = string.Empty;
            string strPdfFile = string.Empty;
            List<string> pdfFiles = new List<string>();
            bool bResult = false;

            if (_debugMode)
            {
                DataInterface.WriteToLog("SendMail version 5 started");
                DataInterface.WriteToLog(string.Format("server = '{0}', user = '{1}', mail = '{2}', port = '{3}'", m_strServer, m_strUser,
                    m_strMail, m_nPort));
            }
            if (m_strServer.Length == 0 || m_strUser.Length == 0 || m_strPassword.Length == 0 || m_strMail.Length == 0 || m_nPort <= 0)
            {
                if (_debugMode)
                {
                    DataInterface.WriteToLog("Some parameter is empty");
                }
                return bResult;
            }
            try
            {
                if (!m_bAskedInfo)
                {
                    m_bAskedInfo = true;
                    // This prompt has different wording but shares m_bAskedInfo, so it is not
                    // shown if another overload has already asked on this instance.
                    if (MessageBox.Show("Czy dołączyć treść do wysyłanych wiadomości email?", "Informacja", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        fEmailBody = new frmEmailBody();
                        fEmailBody.ShowDialog();
                        if (fEmailBody.DialogResult == DialogResult.OK)
                        {
                            m_ExtraString = fEmailBody.Message;
                        }
                        fEmailBody.Dispose();
                    }
                }

                msg = new MailMessage();
                msg.IsBodyHtml = false;
                msg.BodyEncoding = Encoding.UTF8;
                msg.To.Add(A_Email);
                if (!string.IsNullOrEmpty(m_strMailBcc))
                {
                    msg.Bcc.Add(m_strMailBcc);
                }

                msg.From = string.IsNullOrEmpty(m_strNadawca)
                    ? new MailAddress(m_strMail)
                    : new MailAddress(m_strMail, m_strNadawca);
                if (m_bEmailNotification)
                {
                    msg.Headers.Add("Disposition-Notification-To", m_strMail);
                }

                msg.Body = string.Empty;
              
                if (!string.IsNullOrEmpty(m_ExtraString))
                {
                    strMessage += $"{m_ExtraString}\n\n";
                }

                if (!string.IsNullOrEmpty(externalMessage))
                {
                    strMessage += $"{externalMessage}\n\n";
                }

                msg.Body = strMessage;

                string temp = string.Empty;
                for (int i = 0; i < A_arrId.Length; i++)
                {
                    int nId;
                    // An id that does not parse, or the id 0, leaves nId at 0 and is skipped, so
                    // an array of "12", "x" and "0" loads only document 12.
                    int.TryParse(A_arrId[i], out nId);
                    if (nId != 0)
                    {
                        // Wczytaj loads the document through the Subiekt object; a null result
                        // skips that id without adding to the subject.
                        ZestDocument = (SuDokument)A_SubiektGT.Dokumenty.Wczytaj(nId);
                        if (ZestDocument != null)
                        {
                            if (temp.Length > 0)
                            {
                                temp += ";";
                            }
                            temp += ZestDocument.NumerPelny.ToString();
                            // Same file naming and temp-folder fallback as the single-invoice
                            // overload.
                            strPdfFile = string.Format("{0}{1}.pdf", DataInterface.GetUserDataPath(),
                                ZestDocument.NumerPelny.ToString().Trim().Replace(" ", "_").Replace("\\", "_").Replace("/", "_"));
                            ZestDocument.DrukujDoPliku(strPdfFile, TypPlikuEnum.pdPDF);

                            if (!File.Exists(strPdfFile))
                            {
                                strPdfFile = string.Format("{0}\\{1}.pdf", Path.GetTempPath().TrimEnd(new[] { '\\' }),
                                    ZestDocument.NumerPelny.ToString().Trim().Replace(" ", "_").Replace("\\", "_").Replace("/", "_"));
                                ZestDocument.DrukujDoPliku(strPdfFile, TypPlikuEnum.pdPDF);
                            }

                            if (File.Exists(strPdfFile))
                            {
                                msg.Attachments.Add(new Attachment(strPdfFile));
                                // Each attached path is recorded so the finally block can delete
                                // every PDF, not only the last one held in strPdfFile.
                                pdfFiles.Add(strPdfFile);
                            }
                            // The document is closed as soon as its PDF is done and the reference
                            // is cleared. The finally block then closes only a document left open
                            // by an exception.
                            ZestDocument.Zamknij();
                            ZestDocument = null;
                        }
                    }
                }
                // If no id loaded a document, the subject is just the prefix and the message is
                // sent without attachments.
                msg.Subject = string.Format("Faktury: {0}", temp);

                client = new SmtpClient(m_strServer, m_nPort);
                basicAuthenticationInfo = new NetworkCredential(m_strUser, m_strPassword);
                client.Credentials = basicAuthenticationInfo;
                client.EnableSsl = m_bSSL;
                try
                {
                    client.Send(msg);
                    bResult = true;
                }
                catch (System.Exception error)
                {
                    if (_debugMode)
                    {
                        DataInterface.WriteToLog(error.Message);
                    }
                }
            }
            catch (System.Exception error)
            {
                bResult = false;
                if (_debugMode)
                {
                    DataInterface.WriteToLog(error.Message);
                }
            }
            finally
            {
                msg.Dispose();
                if (client != null)
                {
                    client.Dispose();
                }
                if (ZestDocument != null)
                {
                    ZestDocument.Zamknij();
                }
                // strPdfFile also covers a PDF printed but not yet added to pdfFiles when an
                // exception stopped the loop. Deleting it again in the loop below does no harm,
                // since File.Delete does not throw for a missing file.
                if (strPdfFile.Length > 0 && File.Exists(strPdfFile))
                {
                    File.Delete(strPdfFile);
                }
                foreach (string pdfFile in pdfFiles)
                {
                    File.Delete(pdfFile);
                }
            }

            return bResult;
        }
    }
}
