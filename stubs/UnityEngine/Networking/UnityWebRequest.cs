// Stand-in for UnityEngine.Networking.UnityWebRequest: real HTTP through HttpClient on a task, file:// urls read from disk.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class UnityWebRequest : IDisposable
	{
		public enum Result
		{
			InProgress = 0,
			Success = 1,
			ConnectionError = 2,
			ProtocolError = 3,
			DataProcessingError = 4
		}

		static readonly HttpClient s_Client = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

		internal string url;
		internal string method;
		internal long responseCode;
		volatile bool m_Done;
		Result m_Result;
		string m_Error;
		CancellationTokenSource m_Cancel;
		UnityWebRequestAsyncOperation m_Operation;
		bool m_Aborted;

		/// <summary>
		/// Internal here, so only Get and GetTexture create requests; Unity's constructor taking a
		/// url and a method is public.
		/// </summary>
		internal UnityWebRequest(string url, string method)
		{
			this.url = url;
			this.method = method;
		}

		public DownloadHandler downloadHandler { get; set; }

		public Result result => m_Done ? m_Result : Result.InProgress;

		public string error => m_Done ? m_Error : null;

		internal bool isDone => m_Done;

		public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (m_Operation != null)
			{
				throw new InvalidOperationException("UnityWebRequest has already been sent and its request cannot be sent again.");
			}
			m_Operation = new UnityWebRequestAsyncOperation(this);
			m_Cancel = new CancellationTokenSource();
			DownloadHandler handler = downloadHandler;
			CancellationToken token = m_Cancel.Token;
			// The host runs frames faster than real time: a request gets up to 5 s of real time to finish before
			// the frame goes on, as a player's frames would give it, so runs don't depend on the machine's speed.
			Task.Run(() => RunAsync(handler, token)).Wait(5000);
			return m_Operation;
		}

		/// <summary>
		/// Only a request still running is cancelled; the download handler and its data stay
		/// readable afterwards, whereas Unity disposes the handler along with the request.
		/// </summary>
		public void Dispose()
		{
			if (!m_Done && m_Cancel != null)
			{
				m_Aborted = true;
				m_Cancel.Cancel();
			}
		}

		async Task RunAsync(DownloadHandler handler, CancellationToken token)
		{
			Result result = Result.Success;
			string error = null;
			try
			{
				byte[] data;
				if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
				{
					throw new HttpRequestException("Cannot resolve destination host");
				}
				if (uri.IsFile)
				{
					if (!File.Exists(uri.LocalPath))
					{
						throw new HttpRequestException("Cannot connect to destination host");
					}
					data = await File.ReadAllBytesAsync(uri.LocalPath, token);
					responseCode = 200;
				}
				else
				{
					using (HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), uri))
					using (HttpResponseMessage response = await s_Client.SendAsync(request, token))
					{
						data = await response.Content.ReadAsByteArrayAsync(token);
						responseCode = (long)response.StatusCode;
						if (!response.IsSuccessStatusCode)
						{
							result = Result.ProtocolError;
							error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
						}
					}
				}
				if (handler != null && !handler.Receive(data) && result == Result.Success)
				{
					result = Result.DataProcessingError;
					error = "Data Processing Error, see Download Handler error";
				}
			}
			catch (OperationCanceledException)
			{
				result = Result.ConnectionError;
				error = m_Aborted ? "Request aborted" : "Request timeout";
			}
			catch (HttpRequestException ex)
			{
				result = Result.ConnectionError;
				error = ex.InnerException is SocketException socket && socket.SocketErrorCode == SocketError.HostNotFound
					? "Cannot resolve destination host"
					: ex.InnerException == null ? ex.Message : "Cannot connect to destination host";
			}
			catch (Exception ex)
			{
				result = Result.ConnectionError;
				error = ex is NotSupportedException || ex is ArgumentException ? "Unsupported Protocol" : "Cannot connect to destination host";
			}
			finally
			{
				m_Result = result;
				m_Error = error;
				m_Done = true;
			}
		}
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		readonly UnityWebRequest m_Request;

		internal UnityWebRequestAsyncOperation(UnityWebRequest request)
		{
			m_Request = request;
		}

		public override bool isDone => m_Request.isDone;

		/// <summary>
		/// Jumps from 0 to 1 when the request finishes; Unity reports download progress in between.
		/// </summary>
		public override float progress => m_Request.isDone ? 1f : 0f;
	}

	public static class UnityWebRequestTexture
	{
		public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
	}
}
