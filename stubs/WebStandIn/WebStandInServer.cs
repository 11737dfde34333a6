// Stand-in for the web hosts the program and Common.WebService fetch from: the weather XML
// (www.drk7.jp) and weather icons (static.tenki.jp), the what's-today XML (whatsday.example), the
// news list HTML (news.yahoo.co.jp), the version check and update download (updates.example) and the
// proxy connection test (www.yahoo.co.jp). The program's proxy setting points at it; it answers every
// request from files in its data folder, so no request leaves the machine.
//
// How a request maps to a file:
// - "GET http://host/path?query HTTP/1.1" (as WebRequest sends it to a proxy) and "GET /path?query"
//   with a Host header are both read as http://host/path?query; the port of the host is ignored.
// - The file is <data folder>/host/path, the path percent-decoded. With a query, the file
//   <data folder>/host/path?query (the query as sent), with each character a Windows file name
//   cannot hold (\ / : * ? " < > |) replaced by '_', is tried first: news.yahoo.co.jp/list/_d=20240307
//   answers http://news.yahoo.co.jp/list/?d=20240307. When it does not exist the query is ignored:
//   www.drk7.jp/weather/xml/13.xml answers http://www.drk7.jp/weather/xml/13.xml?time=636...
// - A name that is a folder (an empty path or one ending in '/') serves index.html inside it.
// - A file answers 200 with a Content-Type from its extension; anything else answers 404.
// - GET and HEAD only; CONNECT (https through a proxy) answers 502 and other methods 501, so https
//   URLs fail as an unreachable host does.
// Each connection carries one request and is closed after the answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WebStandIn
{
    /// <summary>
    /// The stand-in HTTP proxy: listens on 127.0.0.1 and answers requests from the data folder.
    /// </summary>
    public class WebStandInServer
    {
        /// <summary>
        /// Largest request head (request line and headers) read, in bytes.
        /// </summary>
        private const int MaxHeadLength = 65536;

        /// <summary>
        /// Content types by file extension; other extensions get application/octet-stream.
        /// </summary>
        private static readonly Dictionary<string, string> ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".xml", "application/xml" },
            { ".html", "text/html" },
            { ".htm", "text/html" },
            { ".txt", "text/plain" },
            { ".gif", "image/gif" },
            { ".png", "image/png" },
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".zip", "application/zip" },
        };

        private readonly string dataFolder;
        private readonly LoopbackListener listener;
        private TextWriter log = TextWriter.Null;

        /// <summary>
        /// Creates the server for the data folder and port (0 picks a free port on Start).
        /// </summary>
        public WebStandInServer(string dataFolder, int port)
        {
            this.dataFolder = Path.GetFullPath(dataFolder).TrimEnd(Path.DirectorySeparatorChar);
            listener = new LoopbackListener(port, "WebStandIn", 30000, Serve, ex => log.WriteLine("error: " + ex.Message));
        }

        /// <summary>
        /// Where one line per request is written (method, URL, status, file); nothing by default.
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
        /// Starts listening and answering on a background thread.
        /// </summary>
        public WebStandInServer Start()
        {
            listener.Start();
            return this;
        }

        /// <summary>
        /// Stops listening; a request being answered is finished.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
        }

        private void Serve(Stream stream)
        {
            string head = ReadHead(stream);
            if (head == null)
            {
                return;
            }
            Answer(stream, head);
        }

        /// <summary>
        /// Reads the request line and headers up to the empty line; null when the client closed first.
        /// </summary>
        private static string ReadHead(Stream stream)
        {
            var bytes = new List<byte>();
            while (bytes.Count < MaxHeadLength)
            {
                int b = stream.ReadByte();
                if (b == -1)
                {
                    return null;
                }
                bytes.Add((byte)b);
                int n = bytes.Count;
                if (b == '\n' && ((n >= 2 && bytes[n - 2] == '\n') || (n >= 4 && bytes[n - 2] == '\r' && bytes[n - 3] == '\n')))
                {
                    break;
                }
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        private void Answer(Stream stream, string head)
        {
            string[] lines = head.Replace("\r", "").Split('\n');
            string[] requestLine = lines[0].Split(' ');
            if (requestLine.Length < 2)
            {
                Respond(stream, 400, "Bad Request", null, false, lines[0]);
                return;
            }
            string method = requestLine[0].ToUpperInvariant();
            string target = requestLine[1];
            if (method == "CONNECT")
            {
                Respond(stream, 502, "Bad Gateway", null, false, method + " " + target);
                return;
            }
            if (method != "GET" && method != "HEAD")
            {
                Respond(stream, 501, "Not Implemented", null, false, method + " " + target);
                return;
            }

            Uri uri = ToUri(target, lines);
            string file = uri != null ? FindFile(uri) : null;
            string what = method + " " + (uri != null ? uri.AbsoluteUri : target);
            if (file == null)
            {
                Respond(stream, 404, "Not Found", null, method == "HEAD", what);
            }
            else
            {
                Respond(stream, 200, "OK", file, method == "HEAD", what);
            }
        }

        /// <summary>
        /// The requested URL from an absolute target, or from a path and the Host header.
        /// </summary>
        private static Uri ToUri(string target, string[] lines)
        {
            Uri uri;
            if (Uri.TryCreate(target, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
            {
                return uri;
            }
            foreach (string line in lines)
            {
                if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                {
                    string host = line.Substring(5).Trim();
                    if (Uri.TryCreate("http://" + host + target, UriKind.Absolute, out uri))
                    {
                        return uri;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The data file that answers the URL, or null (see the mapping at the top of this file).
        /// </summary>
        private string FindFile(Uri uri)
        {
            string path = uri.Host + Uri.UnescapeDataString(uri.AbsolutePath);
            var candidates = new List<string>();
            if (uri.Query.Length > 0)
            {
                candidates.Add(path + MakeFileSafe(uri.Query));
            }
            candidates.Add(path);

            foreach (string candidate in candidates)
            {
                string full = Path.GetFullPath(Path.Combine(dataFolder, candidate.Replace('/', Path.DirectorySeparatorChar)));
                if (!full.StartsWith(dataFolder + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                {
                    continue;
                }
                if (Directory.Exists(full))
                {
                    full = Path.Combine(full, "index.html");
                }
                if (File.Exists(full))
                {
                    return full;
                }
            }
            return null;
        }

        private static string MakeFileSafe(string text)
        {
            var sb = new StringBuilder(text);
            foreach (char c in "\\/:*?\"<>|")
            {
                sb.Replace(c, '_');
            }
            return sb.ToString();
        }

        private void Respond(Stream stream, int status, string reason, string file, bool headOnly, string what)
        {
            byte[] body = file != null ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes(status + " " + reason + "\r\n");
            string contentType = "text/plain";
            if (file != null && !ContentTypes.TryGetValue(Path.GetExtension(file), out contentType))
            {
                contentType = "application/octet-stream";
            }
            string header = "HTTP/1.1 " + status + " " + reason + "\r\n" +
                "Content-Type: " + contentType + "\r\n" +
                "Content-Length: " + body.Length + "\r\n" +
                "Connection: close\r\n" +
                "\r\n";
            byte[] headerBytes = Encoding.ASCII.GetBytes(header);
            stream.Write(headerBytes, 0, headerBytes.Length);
            if (!headOnly)
            {
                stream.Write(body, 0, body.Length);
            }
            stream.Flush();
            log.WriteLine(what + " -> " + status + (file != null ? " " + file.Substring(dataFolder.Length + 1) : ""));
        }
    }
}
