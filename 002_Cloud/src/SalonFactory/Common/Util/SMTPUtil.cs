/*
 * Sends mail through SmtpClient and performs a POP-before-SMTP login by running the POP3 USER,
 * PASS and QUIT exchange over a raw TCP stream. It also builds Japanese mail messages whose
 * display names and subject are MIME encoded words in ISO-2022-JP. A caller that needs
 * POP-before-SMTP runs POPBeforeSMTP first and then SendMail, and can pass a message built by
 * GetMailMessage.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Net;
using System.Net.Sockets;
using log4net;

namespace Cloud.SalonFactory.Common.Util
{
	/// <summary>
	/// SMTPに関するユーティリティクラス
	/// </summary>
	public class SMTPUtil
    {
        public static void SendMail(
            string serverName, 
            int port,
            MailMessage message)
        {
            // Passes null user and password, so the other overload sets no credentials.
            SendMail(serverName, port, null, null, message);
        }

        public static void SendMail(
            string serverName, 
            int port, 
            string user, 
            string password,
            MailMessage message)
        {
            SmtpClient sc = new SmtpClient();
            sc.Host = serverName;
            // Credentials are set only when both user and password are non-null; otherwise the
            // client sends without them.
            if (user != null && password != null)
            {
                sc.Credentials = new NetworkCredential(user, password);
            }
            sc.Port = port;
            // Uses a plain connection without TLS and a 10000 ms (10 second) limit on the
            // synchronous Send, which throws SmtpException when it fails.
            sc.EnableSsl = false;
            sc.Timeout = 10000;
            sc.Send(message);
        }

        /// <summary>
        /// Returns true only when the server answers +OK to both USER and PASS; Connect throws
        /// rather than returning false when the server cannot be reached.
        /// </summary>
        public static bool POPBeforeSMTP(
            string serverName,
            int port,
            string user,
            string password)
        {
            // 接続管理を行うオブジェクトを宣言
            TcpClient client = new TcpClient();

            // サーバーへ接続
            client.Connect(serverName, port);

            // 通信を行うオブジェクトを宣言
            NetworkStream stream = client.GetStream();

            // サーバーへの接続に失敗した場合は処理を抜ける
            if (!client.Connected)
                return false;
            
            // 送信用メッセージの作成（改行の\nは必ず付ける）       
            string strUser = "USER " + user + "\n";
            string strPass = "PASS " + password + "\n";
            string strQuit = "QUIT\n";

            // バイト配列型に変換
            byte[] sUser = Encoding.ASCII.GetBytes(strUser);
            byte[] sPass = Encoding.ASCII.GetBytes(strPass);
            byte[] sQuit = Encoding.ASCII.GetBytes(strQuit);

            //　レスポンス受信用
            byte[] response = new byte[256];
            string responseLine = string.Empty;

            // POP3認証処理
            // ユーザ送信
            int bytesRead = stream.Read(response, 0, response.Length);
            // The greeting read just before is discarded, but it must be read so that the next
            // Read gets the reply to USER.
            stream.Write(sUser, 0, sUser.Length);
            // Each reply is taken from a single Read of up to 256 bytes and judged only by whether
            // it starts with +OK.
            bytesRead = stream.Read(response, 0, response.Length);    // pop3サーバーからの応答を受け取る

            // 受信結果を取得
            responseLine = string.Empty;
            responseLine = Encoding.ASCII.GetString(response, 0, bytesRead);

            // +OKが返ってこなかった場合は失敗
            if (!responseLine.StartsWith("+OK"))
                return false;

            // パスワード送信
            stream.Write(sPass, 0, sPass.Length);
            bytesRead = stream.Read(response, 0, response.Length);    //応答

            // 受信結果を取得
            responseLine = string.Empty;
            responseLine = Encoding.ASCII.GetString(response, 0, bytesRead);

            // +OKが返ってこなかったら失敗
            if (!responseLine.StartsWith("+OK"))
                return false;

            // QUIT送信
            stream.Write(sQuit, 0, sQuit.Length);

            // 接続を閉じる
            stream.Close();

            // 接続管理オブジェクトを開放
            client.Close();
           
            // Reached only after both replies began with +OK; the reply to QUIT is not read.
            return true;
        }

        /// <summary>
        /// メールメッセージ作成
        /// </summary>
        /// <param name="to">送信先アドレス</param>
        /// <param name="toName">送信先表示名</param>
        /// <param name="from">送信元アドレス</param>
        /// <param name="fromName">送信元表示名</param>
        /// <param name="subject">件名</param>
        /// <param name="body">本文</param>
        /// <returns>作成したメールメッセージ</returns>
        public static MailMessage GetMailMessage(
            String to,
            String toName,
            String from,
            String fromName,
            String subject,
            String body)
        {
            // ISO-2022-JP is used both for the encoded header words and as the body encoding.
            Encoding encoding = Encoding.GetEncoding("iso-2022-jp");

            MailMessage mailMessage = new MailMessage();
            // Display names and the subject become encoded words, while the addresses themselves
            // are passed as given.
            mailMessage.To.Add(new MailAddress(to, GetMailEndodingText(toName, encoding)));
            mailMessage.From = new MailAddress(from, GetMailEndodingText(fromName, encoding));
            mailMessage.Subject = GetMailEndodingText(subject, encoding);
            mailMessage.BodyEncoding = encoding;
            // The body stays plain text, and the BodyEncoding set above decides how it is encoded
            // when sent.
            mailMessage.Body = body;
            return mailMessage;
        }

        /// <summary>
        /// 文字コード変換を行う
        /// </summary>
        /// <param name="text">変換前の文字コード</param>
        /// <param name="encoding">変換後の文字コード</param>
        /// <returns>変換後の文字コード</returns>
        public static string GetMailEndodingText(string text, Encoding encoding)
        {
            // Empty text is returned unchanged, so an empty display name or subject stays empty
            // rather than becoming an encoded word.
            if (text == "")
                return text;

            // Builds a MIME encoded word with B (Base64) encoding; the charset label is fixed text
            // while the bytes come from the encoding passed in. Example: "a" becomes the byte
            // 0x61, which is YQ== in Base64, giving =?iso-2022-jp?B?YQ==?=.
            return "=?iso-2022-jp?B?" + Convert.ToBase64String(encoding.GetBytes(text)) + "?=";
        }
    }
}
