/*
 * Sends plain-text mail in two ways: through SmtpClient with an optional attachment, or through a
 * hand-written SMTP dialogue over a raw socket with STARTTLS and AUTH LOGIN. The static
 * SendGeoEmail wrappers supply fixed server and account settings. The raw dialogue must keep its
 * order: greeting, EHLO, STARTTLS, TLS handshake, EHLO again, login, envelope, data, quit. Any
 * reply that does not match closes the socket and returns false.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.IO;
using Norrarix.Common;

class EmailMessageManage
{
    public static bool SendGeoEmail(String toEmailList, String title, String data)
    {
        EmailMessageManage emailMessageManage = new EmailMessageManage();
        // The arguments follow the raw-socket overload's order: server, login, password, then
        // sender display name.
        return emailMessageManage.SendEmail("smtp.exmail.qq.com", "reports@mailer.example", "SMTP_PASSWORD_PLACEHOLDER",
                "reports", toEmailList, title, data);
    }

    public static bool SendGeoEmail(String toEmailList, String title, String data, String file)
    {
        EmailMessageManage emailMessageManage = new EmailMessageManage();
        CParseString parseString = new CParseString();
        // Recipients are split on commas and each gets its own message. With |= the result is true
        // when at least one send succeeded.
        int nlist = parseString.split(toEmailList, ',');
        bool bResult = false;
        for (int i = 0; i < nlist; i++) {
            bResult |= emailMessageManage.SendEmail("reports@mailer.example", "reports", parseString.getValueString(i),
                    title, data, file, "smtp.exmail.qq.com", "reports@mailer.example", "SMTP_PASSWORD_PLACEHOLDER");
        }
        return bResult;
    }

    public bool SendEmail(String fromEmail, String userRemark, String toEmail, String title, String data, String file, String sSMTPHost, String sSMTPuser, String sSMTPpass)
    {
        MailAddress fromAddress = new MailAddress(fromEmail, userRemark);
        MailAddress toAddress = new MailAddress(toEmail);
        MailMessage mail = new MailMessage(fromAddress, toAddress);
        // The attachment is added only for a non-empty path.
        if (file != null && file != "")
        {
            mail.Attachments.Add(new Attachment(file));
        }

        mail.Subject = title;
        mail.Body = data;
        mail.IsBodyHtml = false;
        // The body is encoded as GB2312, which lets Chinese text reach the server as those bytes.
        mail.BodyEncoding = Encoding.GetEncoding("GB2312");
        mail.Priority = MailPriority.High;
        SmtpClient client = new SmtpClient();
        client.Host = sSMTPHost;
        client.Credentials = new NetworkCredential(sSMTPuser, sSMTPpass);
        client.EnableSsl = true;

        client.DeliveryMethod = SmtpDeliveryMethod.Network;
        bool bResult = false;
        // Any send failure is swallowed and reported only as false. Disposing the message in
        // finally also releases the attachment's file handle.
        try
        {
            client.Send(mail);
            bResult = true;
        }
        catch (Exception)
        {
        }
        finally
        {
            mail.Dispose();
        }
        return bResult;
    }

    public bool SendEmail(String smtpServer, String username, String passwork, String userRemark, String toEmailList, String title, String data)
    {
        Socket socket = null;
        try
        {
            //get the IP of the e-mail server
            IPAddress[] ipadddrs = Dns.GetHostByName(smtpServer).AddressList;
            // Each resolved address is tried on port 25 until one connects. If none connects,
            // socket stays null and the method returns false.
            if (ipadddrs != null)
            {
                //try for each iP connection
                for (int i = 0; i < ipadddrs.Length; i++)
                {
                    try
                    {
                        socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        socket.Connect(new IPEndPoint(ipadddrs[i], 25));
                        break;
                    }
                    catch (Exception)
                    {
                        socket = null;
                    }
                }
            }
        }
        catch (Exception)
        {
            socket = null;
            return false;
        }

        if (socket == null)
        {
            return false;
        }

        // false means the stream does not own the socket, so disConnect on the socket is what
        // closes the connection.
        NetworkStream networkStream = new NetworkStream(socket, false);
        //prepare to send indentified language
        if (!revResponse(networkStream, "220"))
        {
            disConnect(socket);
            return false;
        }

        // The server's reply to EHLO may run over several lines; revResponse reads them all before
        // the next command goes out.
        String sData = String.Format("EHLO {0}\r\n", smtpServer);
        sendData(networkStream, sData);
        if (!revResponse(networkStream, "250"))
        {
            disConnect(socket);
            return false;
        }

        sData = "STARTTLS\r\n";
        sendData(networkStream, sData);
        if (!revResponse(networkStream, "220"))
        {
            disConnect(socket);
            return false;
        }

        // After the 220 reply to STARTTLS the same connection is wrapped in TLS, and the handshake
        // checks the certificate against the server name.
        SslStream emailStream = new SslStream(networkStream, false);
        try
        {
            emailStream.AuthenticateAsClient(smtpServer);
        }
        catch (Exception)
        {
            disConnect(socket);
            return false;
        }

        // The session starts over after TLS, so EHLO is sent again before authenticating.
        sData = String.Format("EHLO {0}\r\n", smtpServer);
        sendData(emailStream, sData);
        if (!revResponse(emailStream, "250"))
        {
            disConnect(socket);
            return false;
        }

        //verify caller
        sData = "AUTH LOGIN\r\n";
        sendData(emailStream, sData);
        if (!revResponse(emailStream, "334"))
        {
            disConnect(socket);
            return false;
        }
        //i'm not clear about the algorithm,but known that the
        //string is coded with base64

        Encoding encoder = Encoding.ASCII;
        Byte[] temp = encoder.GetBytes(username);
        // AUTH LOGIN expects the login and then the password, each base64-encoded on its own line.
        // The server answers 334 after the login and 235 once accepted.
        sData = String.Format("{0}\r\n", Convert.ToBase64String(temp, 0, temp.Length));
        sendData(emailStream, sData);
        if (!revResponse(emailStream, "334"))
        {
            disConnect(socket);
            return false;
        }

        temp = encoder.GetBytes(passwork);
        sData = String.Format("{0}\r\n", Convert.ToBase64String(temp, 0, temp.Length));
        sendData(emailStream, sData);
        if (!revResponse(emailStream, "235"))
        {
            disConnect(socket);
            return false;
        }

        //send the message
        sData = String.Format("MAIL FROM:<{0}>\r\n", username);
        sendData(emailStream, sData);
        if (!revResponse(emailStream, "250"))
        {
            disConnect(socket);
            return false;
        }

        // This path splits recipients on ';', while the attachment wrapper splits on ','.
        String[] toEmails = toEmailList.Split(';');
        if (toEmails != null)
        {
            for (int i = 0; i < toEmails.Length; i++)
            {
                if (toEmails[i].Length > 0)
                {
                    sData = String.Format("RCPT TO:<{0}>\r\n", toEmails[i]);
                    sendData(emailStream, sData);
                    // Each recipient's reply is read so the stream stays in step, but a rejected
                    // recipient does not stop the send.
                    revResponse(emailStream, "250");
                }
            }
        }

        sData = "DATA\r\n";
        sendData(emailStream, sData);
        if (!revResponse(emailStream, "354"))
        {
            disConnect(socket);
            return false;
        }

        // Headers, a blank line, the body, then a lone "." line, which ends the data; the server
        // answers 250 once it accepts the message.
        sData = String.Format("From:{0}\r\nTO:{1}\r\nsubject:{2}\r\n\r\n{3}\r\n.\r\n",
                userRemark, toEmailList, title, data);
        sendData(emailStream, sData);
        if (!revResponse(emailStream, "250"))
        {
            disConnect(socket);
            return false;
        }

        //quit
        sData = "QUIT\r\n";
        sendData(emailStream, sData);
        // The reply to QUIT is read but ignored; once DATA was accepted the method returns true.
        revResponse(emailStream, "221");
        disConnect(socket);

        return true;
    }

    private bool sendData(Stream emailStream, String value)
    {
        try
        {
            // Every command is encoded as GB2312 and flushed at once, so it is on the wire before
            // the reply is read.
            Byte[] data = Encoding.GetEncoding("GB2312").GetBytes(value);
            emailStream.Write(data, 0, data.Length);
            emailStream.Flush();
        }
        catch
        {
            return false;
        }
        return true;
    }

    private bool revResponse(Stream emailStream, String expected_response)
    {
        String code = null;
        while (true)
        {
            StringBuilder line = new StringBuilder();
            int b;
            // Reads one reply line byte by byte up to '\n'; the '\r' stays in the line but is
            // never looked at.
            while ((b = emailStream.ReadByte()) != -1 && b != '\n')
            {
                line.Append((char)b);
            }
            if (line.Length < 3)
            {
                return false;
            }
            if (code == null)
            {
                code = line.ToString(0, 3);
            }
            // A '-' after the three-digit code marks a continued line, as in "250-SIZE" followed
            // by "250 HELP". The loop stops at the last line or at end of stream, and only the
            // first line's code is compared.
            if (b == -1 || line.Length == 3 || line[3] != '-')
            {
                break;
            }
        }
        return code.Equals(expected_response);
    }

    private bool sendData(Socket emailSocket, String value)
    {
        if (emailSocket == null)
        {
            return false;
        }
        try
        {
            Byte[] data = Encoding.GetEncoding("GB2312").GetBytes(value);
            emailSocket.Send(data, data.Length, SocketFlags.None);
        }
        catch
        {
            return false;
        }
        return true;
    }

    private bool revResponse(Socket emailSocket, String expected_response)
    {
        Byte[] response = new Byte[1024];
        // One Receive of up to 1024 bytes, with only its first three bytes compared to the
        // expected code.
        if (emailSocket.Receive(response) >= 3 && Encoding.GetEncoding("GB2312").GetString(response, 0, 3).Equals(expected_response))
        {
            return true;
        }
        return false;
    }

    private void disConnect(Socket emailSocket)
    {
        if (emailSocket != null)
        {
            // A null socket is ignored; otherwise both directions are shut down before the socket
            // is closed.
            emailSocket.Shutdown(SocketShutdown.Both);
            emailSocket.Close();
        }
    }
}
