// Stands in for the UniWeb HTTP plug-in's Request: a coroutine-friendly HTTP request. The work is
// handed to .NET's HttpClient; Send returns an enumerator a coroutine yields on until the request
// has finished.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace HTTP
{
    /// <summary>
    /// Request headers; Add keeps earlier values of a name, Set replaces them.
    /// </summary>
    public class Headers
    {
        readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, string value)
        {
            List<string> list;
            if (!values.TryGetValue(name, out list))
            {
                values[name] = list = new List<string>();
            }
            list.Add(value);
        }

        public void Set(string name, string value)
        {
            values[name] = new List<string> { value };
        }

        internal IEnumerable<KeyValuePair<string, List<string>>> All
        {
            get { return values; }
        }
    }

    public class Response
    {
        public int status;
        public byte[] bytes;

        public string Text
        {
            get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); }
        }
    }

    public class Request
    {
        static readonly HttpClient client = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        public string method;
        public Uri uri;
        public Headers headers = new Headers();
        public byte[] bytes;
        /// <summary>
        /// Seconds before the request gives up with a TimeoutException.
        /// </summary>
        public int timeout = 30;
        public Response response;
        public Exception exception;

        public Request(string method, string uri)
        {
            this.method = method;
            this.uri = new Uri(uri);
        }

        public string Text
        {
            get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); }
            set { bytes = value == null ? null : Encoding.UTF8.GetBytes(value); }
        }

        public IEnumerator Send()
        {
            Task task = Run();
            while (!task.IsCompleted)
            {
                yield return null;
            }
        }

        async Task Run()
        {
            var message = new HttpRequestMessage(new HttpMethod(method), uri);
            if (bytes != null)
            {
                message.Content = new ByteArrayContent(bytes);
            }
            foreach (var header in headers.All)
            {
                if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value) && message.Content != null)
                {
                    message.Content.Headers.Remove(header.Key);
                    message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            try
            {
                using (var cancel = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(timeout)))
                {
                    try
                    {
                        HttpResponseMessage answer = await client.SendAsync(message, cancel.Token);
                        var result = new Response { status = (int)answer.StatusCode };
                        result.bytes = await answer.Content.ReadAsByteArrayAsync(cancel.Token);
                        response = result;
                    }
                    catch (OperationCanceledException) when (cancel.IsCancellationRequested)
                    {
                        throw new TimeoutException("HTTP request timed out after " + timeout + " seconds");
                    }
                }
            }
            catch (Exception e)
            {
                exception = e;
            }
        }
    }
}
