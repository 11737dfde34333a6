// Stand-in for the user's SMTP server (settings MailServer/MailPort), to which the mail alarm and the
// settings' test mail are sent through Common.Util.Mailer (System.Net.Mail.SmtpClient). It takes the
// session as SmtpClient sends it, in plain text (no STARTTLS, so MailUseSSL must be off):
// EHLO/HELO, AUTH LOGIN and AUTH PLAIN (any user and password are accepted; the user is recorded in
// the log line), MAIL FROM, RCPT TO, DATA (with dot-unstuffing), RSET, NOOP and QUIT. Each message is
// written unchanged to <output folder>/<yyyyMMdd-HHmmss>-<n>.eml, n counting the messages this server
// has received. Nothing is relayed; no mail leaves the machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
    /// <summary>
    /// The stand-in SMTP server: listens on 127.0.0.1 and stores each received message as a file.
    /// </summary>
    public class SmtpStandInServer
    {
        /// <summary>
        /// Name the server gives itself in its greetings.
        /// </summary>
        private const string HostName = "localhost";

        /// <summary>
        /// Longest command or message line read, in bytes.
        /// </summary>
        private const int MaxLineLength = 65536;

        private readonly string outputFolder;
        private readonly LoopbackListener listener;
        private TextWriter log = TextWriter.Null;
        private int messageCount;

        /// <summary>
        /// Creates the server for the output folder and port (0 picks a free port on Start).
        /// </summary>
        public SmtpStandInServer(string outputFolder, int port)
        {
            this.outputFolder = Path.GetFullPath(outputFolder);
            listener = new LoopbackListener(port, "SmtpStandIn", 60000, RunSession, ex => log.WriteLine("error: " + ex.Message));
        }

        /// <summary>
        /// Where one line per received message is written (file, user, sender, recipients); nothing
        /// by default.
        /// </summary>
        public TextWriter Log
        {
            get { return log; }
            set { log = TextWriter.Synchronized(value ?? TextWriter.Null); }
        }

        /// <summary>
        /// The port listened on; after Start, the real one also when 0 was asked for.
        /// </summary>
        public int Port
        {
            get { return listener.Port; }
        }

        /// <summary>
        /// Creates the output folder, then starts listening and answering on a background thread.
        /// </summary>
        public SmtpStandInServer Start()
        {
            Directory.CreateDirectory(outputFolder);
            listener.Start();
            return this;
        }

        /// <summary>
        /// Stops listening; a session in progress runs to its end.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
        }

        /// <summary>
        /// Answers one SMTP session until QUIT or until the client closes the connection.
        /// </summary>
        private void RunSession(Stream stream)
        {
            string user = null;
            string from = null;
            var recipients = new List<string>();

            Reply(stream, "220 " + HostName + " SMTP stand-in ready");
            while (true)
            {
                byte[] lineBytes = ReadLine(stream);
                if (lineBytes == null)
                {
                    return;
                }
                string line = Encoding.UTF8.GetString(lineBytes);
                int space = line.IndexOf(' ');
                string verb = (space >= 0 ? line.Substring(0, space) : line).ToUpperInvariant();
                string argument = space >= 0 ? line.Substring(space + 1).Trim() : "";

                if (verb == "EHLO")
                {
                    from = null;
                    recipients.Clear();
                    Reply(stream, "250-" + HostName + " greets " + argument + "\r\n250-AUTH LOGIN PLAIN\r\n250 HELP");
                }
                else if (verb == "HELO")
                {
                    from = null;
                    recipients.Clear();
                    Reply(stream, "250 " + HostName);
                }
                else if (verb == "AUTH")
                {
                    string authenticated = Authenticate(stream, argument);
                    if (authenticated == null)
                    {
                        Reply(stream, "504 5.5.4 Unrecognized authentication type");
                    }
                    else
                    {
                        user = authenticated;
                        Reply(stream, "235 2.7.0 Authentication successful");
                    }
                }
                else if (verb == "MAIL" && argument.StartsWith("FROM:", StringComparison.OrdinalIgnoreCase))
                {
                    from = GetAddress(argument.Substring(5));
                    recipients.Clear();
                    Reply(stream, "250 2.1.0 OK");
                }
                else if (verb == "RCPT" && argument.StartsWith("TO:", StringComparison.OrdinalIgnoreCase))
                {
                    if (from == null)
                    {
                        Reply(stream, "503 5.5.1 MAIL first");
                        continue;
                    }
                    recipients.Add(GetAddress(argument.Substring(3)));
                    Reply(stream, "250 2.1.5 OK");
                }
                else if (verb == "DATA")
                {
                    if (recipients.Count == 0)
                    {
                        Reply(stream, "503 5.5.1 RCPT first");
                        continue;
                    }
                    Reply(stream, "354 End data with <CR><LF>.<CR><LF>");
                    byte[] message = ReadMessage(stream);
                    if (message == null)
                    {
                        return;
                    }
                    string file = Save(message);
                    log.WriteLine(file + " user=" + (user ?? "(none)") + " from=" + from + " to=" + string.Join(",", recipients));
                    from = null;
                    recipients.Clear();
                    Reply(stream, "250 2.0.0 OK saved as " + file);
                }
                else if (verb == "RSET")
                {
                    from = null;
                    recipients.Clear();
                    Reply(stream, "250 2.0.0 OK");
                }
                else if (verb == "NOOP")
                {
                    Reply(stream, "250 2.0.0 OK");
                }
                else if (verb == "QUIT")
                {
                    Reply(stream, "221 2.0.0 Bye");
                    return;
                }
                else
                {
                    Reply(stream, "502 5.5.2 Command not implemented");
                }
            }
        }

        /// <summary>
        /// Runs an AUTH LOGIN or AUTH PLAIN exchange, with or without an initial response, and
        /// returns the user name; null for another mechanism.
        /// </summary>
        private static string Authenticate(Stream stream, string argument)
        {
            string[] parts = argument.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string mechanism = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
            string initial = parts.Length > 1 ? parts[1].Trim() : null;

            if (mechanism == "LOGIN")
            {
                // 334 prompts are base64 of "Username:" and "Password:".
                string userLine = initial;
                if (userLine == null)
                {
                    userLine = Prompt(stream, "334 VXNlcm5hbWU6");
                }
                Prompt(stream, "334 UGFzc3dvcmQ6");
                return DecodeBase64(userLine);
            }
            if (mechanism == "PLAIN")
            {
                // The response is base64 of authzid NUL authcid NUL password.
                string response = initial ?? Prompt(stream, "334 ");
                string[] fields = DecodeBase64(response).Split('\0');
                return fields.Length >= 2 ? fields[1] : fields[0];
            }
            return null;
        }

        private static string Prompt(Stream stream, string prompt)
        {
            Reply(stream, prompt);
            byte[] line = ReadLine(stream);
            if (line == null)
            {
                throw new IOException("The client closed the connection during AUTH.");
            }
            return Encoding.ASCII.GetString(line).Trim();
        }

        private static string DecodeBase64(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
            }
            catch (FormatException)
            {
                return text;
            }
        }

        /// <summary>
        /// The address inside &lt;&gt; of a MAIL FROM or RCPT TO argument (parameters after it dropped).
        /// </summary>
        private static string GetAddress(string text)
        {
            text = text.Trim();
            int start = text.IndexOf('<');
            int end = text.IndexOf('>', start + 1);
            if (start >= 0 && end > start)
            {
                return text.Substring(start + 1, end - start - 1);
            }
            int space = text.IndexOf(' ');
            return space >= 0 ? text.Substring(0, space) : text;
        }

        /// <summary>
        /// Reads the message lines up to the lone ".", removing the stuffed leading dot of each line
        /// that starts with one; lines end with CRLF. Null when the client closed first.
        /// </summary>
        private static byte[] ReadMessage(Stream stream)
        {
            using (var message = new MemoryStream())
            {
                while (true)
                {
                    byte[] line = ReadLine(stream);
                    if (line == null)
                    {
                        return null;
                    }
                    if (line.Length == 1 && line[0] == '.')
                    {
                        return message.ToArray();
                    }
                    int skip = line.Length > 0 && line[0] == '.' ? 1 : 0;
                    message.Write(line, skip, line.Length - skip);
                    message.WriteByte((byte)'\r');
                    message.WriteByte((byte)'\n');
                }
            }
        }

        /// <summary>
        /// Writes the message to a new file and returns its name.
        /// </summary>
        private string Save(byte[] message)
        {
            int n = Interlocked.Increment(ref messageCount);
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + n + ".eml";
            File.WriteAllBytes(Path.Combine(outputFolder, name), message);
            return name;
        }

        /// <summary>
        /// Reads one line without its CRLF (or LF); null when the client closed first.
        /// </summary>
        private static byte[] ReadLine(Stream stream)
        {
            var bytes = new List<byte>();
            while (true)
            {
                int b = stream.ReadByte();
                if (b == -1)
                {
                    return null;
                }
                if (b == '\n')
                {
                    break;
                }
                if (bytes.Count >= MaxLineLength)
                {
                    throw new IOException("Line too long.");
                }
                bytes.Add((byte)b);
            }
            if (bytes.Count > 0 && bytes[bytes.Count - 1] == '\r')
            {
                bytes.RemoveAt(bytes.Count - 1);
            }
            return bytes.ToArray();
        }

        private static void Reply(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
