// Stand-in for the update server, not the real one: the update web service
// (MoTrip_PPC.Cacique.WorldUpdateService, SOAP 1.1, namespace http://worldupdate.example/) can't be
// had, so this small server takes its place. It listens on loopback only, on the port it is given,
// and the program reaches it through the setting http_proxy=http://127.0.0.1:PORT.
// GetCityFile, GetWeatherFile and GetCurrencyFile answer with the files under data/;
// CheckServiceCodeValid, the service's licence check, always refuses.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace UpdateServer
{
	public class UpdateServer
	{
		const string ServiceNamespace = "http://worldupdate.example/";
		const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		private TcpListener listener;
		private string dataDirectory;

		public UpdateServer(int port, string dataDirectory)
		{
			this.listener = new TcpListener(IPAddress.Loopback, port);
			this.dataDirectory = dataDirectory;
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public static void Main(string[] args)
		{
			UpdateServer server = new UpdateServer(int.Parse(args[0]),
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
			server.Start();
			Console.WriteLine("Update server stand-in listening on 127.0.0.1:" + server.Port);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			listener.Start();
			Thread thread = new Thread(new ThreadStart(AcceptLoop));
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		private void AcceptLoop()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
			}
		}

		private void Serve(TcpClient client)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				// The request line is left aside: each call is a POST of one SOAP envelope.
				ReadLine(stream);
				int length = 0;
				string line;
				while ((line = ReadLine(stream)).Length > 0)
				{
					int colon = line.IndexOf(':');
					string name = colon < 0 ? "" : line.Substring(0, colon).Trim().ToLowerInvariant();
					string value = colon < 0 ? "" : line.Substring(colon + 1).Trim();
					if (name == "content-length")
					{
						length = int.Parse(value);
					}
					else if (name == "expect" && value.ToLowerInvariant() == "100-continue")
					{
						Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
					}
				}
				// This stub reads the body only by Content-Length. A request sent with chunked
				// transfer encoding, which an HTTP/1.1 server must accept, leaves length at 0. The
				// empty body then fails in LoadXml and comes back as a 500 SOAP fault.
				byte[] body = new byte[length];
				for (int read = 0; read < length; )
				{
					int n = stream.Read(body, read, length - read);
					if (n <= 0)
					{
						return;
					}
					read += n;
				}

				string status = "200 OK";
				string answer;
				try
				{
					answer = Answer(Encoding.UTF8.GetString(body));
				}
				catch (Exception exc)
				{
					status = "500 Internal Server Error";
					answer = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
						+ SecurityElement.Escape(exc.Message) + "</faultstring></soap:Fault>";
				}
				byte[] envelope = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
					+ "<soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>"
					+ answer + "</soap:Body></soap:Envelope>");
				Write(stream, "HTTP/1.1 " + status + "\r\nContent-Type: text/xml; charset=utf-8\r\n"
					+ "Content-Length: " + envelope.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(envelope, 0, envelope.Length);
			}
		}

		/// <summary>
		/// Reads the operation from the SOAP body and returns its response element.
		/// </summary>
		private string Answer(string request)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(request);
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("soap", SoapNamespace);
			ns.AddNamespace("w", ServiceNamespace);
			XmlElement operation = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/w:*", ns);
			if (operation == null)
			{
				throw new Exception("No operation in the request.");
			}

			string result;
			switch (operation.LocalName)
			{
				case "GetCityFile":
					XmlElement language = operation["language", ServiceNamespace];
					result = ReadDataFile("city_" + (language == null ? "" : language.InnerText) + ".dat");
					break;
				case "GetWeatherFile":
					result = ReadDataFile("weather.dat");
					break;
				case "GetCurrencyFile":
					result = ReadDataFile("currency.dat");
					break;
				case "CheckServiceCodeValid":
					result = "false";
					break;
				default:
					throw new Exception("Unknown operation " + operation.LocalName + ".");
			}
			return "<" + operation.LocalName + "Response xmlns=\"" + ServiceNamespace + "\"><"
				+ operation.LocalName + "Result>" + SecurityElement.Escape(result) + "</"
				+ operation.LocalName + "Result></" + operation.LocalName + "Response>";
		}

		private string ReadDataFile(string name)
		{
			string path = Path.Combine(dataDirectory, name);
			if (!File.Exists(path))
			{
				throw new Exception("No file " + name + " on this server.");
			}
			return File.ReadAllText(path).Replace("\r\n", "\n");
		}

		private static string ReadLine(Stream stream)
		{
			StringBuilder line = new StringBuilder();
			int b;
			while ((b = stream.ReadByte()) >= 0 && b != '\n')
			{
				if (b != '\r')
				{
					line.Append((char)b);
				}
			}
			return line.ToString();
		}

		private static void Write(Stream stream, string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
