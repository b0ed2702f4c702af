// A stand-in for the COVID-19 test-request REST service, written for this project.
// It serves the four endpoints the eHealth client posts to (new-pass, update-pass, close-pass,
// person-data) under any base path on a localhost prefix, keeps the requests in memory and
// answers in the service's envelope { warnings, errors, info, payload, *_count }.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CovidServer
{
    public class CovidStandInServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _bearerToken;
        private readonly ConcurrentDictionary<string, JObject> _passes = new ConcurrentDictionary<string, JObject>();
        private readonly ConcurrentDictionary<string, List<JObject>> _results = new ConcurrentDictionary<string, List<JObject>>();
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private int _lastPassNumber;
        private Task _loop;

        /// <param name="prefix">HttpListener prefix, e.g. http://localhost:58190/ (must end with a slash).</param>
        /// <param name="bearerToken">When set, requests must carry "Authorization: Bearer token", else 401.</param>
        public CovidStandInServer(string prefix, string bearerToken = null)
        {
            _listener.Prefixes.Add(prefix);
            _bearerToken = bearerToken;
        }

        /// <summary>Every request body the server received, in order, with its endpoint name.</summary>
        public ConcurrentQueue<KeyValuePair<string, JObject>> ReceivedRequests { get; } = new ConcurrentQueue<KeyValuePair<string, JObject>>();

        public void Start()
        {
            _listener.Start();
            _loop = Task.Run(LoopAsync);
        }

        /// <summary>Records a laboratory result for a pass; person-data returns it from then on.</summary>
        public void AddResult(string covid19Pass, string screeningType, string finalResult, DateTime receivedAt, DateTime endedAt)
        {
            _results.GetOrAdd(covid19Pass, _ => new List<JObject>()).Add(new JObject
            {
                ["vMicrobiologyScreeningType"] = screeningType,
                ["vSpecimenReceivedAt"] = receivedAt,
                ["vScreeningEndedAt"] = endedAt,
                ["vScreeningFinalResult"] = finalResult
            });
        }

        private async Task LoopAsync()
        {
            while (!_stop.IsCancellationRequested)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (_stop.IsCancellationRequested || !_listener.IsListening)
                {
                    return;
                }

                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            int status;
            JObject answer;
            try
            {
                (status, answer) = Answer(context.Request);
            }
            catch (JsonException e)
            {
                status = 400;
                answer = Envelope(null, Message("Neplatný JSON", e.Message));
            }

            var bytes = Encoding.UTF8.GetBytes(answer?.ToString(Formatting.None) ?? string.Empty);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, JObject) Answer(HttpListenerRequest request)
        {
            if (_bearerToken != null && request.Headers["Authorization"] != "Bearer " + _bearerToken)
                return (401, Envelope(null, Message("Neautorizovaný prístup", "Chýba alebo nesedí bearer token.")));

            if (request.HttpMethod != "POST")
                return (405, null);

            string body;
            using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                body = reader.ReadToEnd();
            var input = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);

            var endpoint = request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
            ReceivedRequests.Enqueue(new KeyValuePair<string, JObject>(endpoint, input));

            switch (endpoint)
            {
                case "new-pass":
                    return (200, NewPass(input));
                case "update-pass":
                    return (200, UpdatePass(input));
                case "close-pass":
                    return (200, ClosePass(input));
                case "person-data":
                    return (200, PersonData(input));
                default:
                    return (404, Envelope(null, Message("Neznáma metóda", endpoint)));
            }
        }

        private JObject NewPass(JObject input)
        {
            var missing = new[] { "vSurname", "vGivenNames", "dDateOfBirth" }
                .Where(name => string.IsNullOrWhiteSpace((string)input[name])).ToList();
            if (string.IsNullOrWhiteSpace((string)input["vPersonalNumber"]) && string.IsNullOrWhiteSpace((string)input["vPersonalID"]))
                missing.Add("vPersonalNumber");
            if (missing.Count > 0)
                return Envelope(null, missing.Select(name => Message("Povinný údaj chýba", name)).ToArray());

            var pass = "COV" + Interlocked.Increment(ref _lastPassNumber).ToString("D8");
            var stored = (JObject)input.DeepClone();
            stored["vState"] = "ordered";
            _passes[pass] = stored;

            return Envelope(new JObject { ["vCovid19Pass"] = pass });
        }

        private JObject UpdatePass(JObject input)
        {
            var pass = (string)input["vCovid19Pass"];
            if (pass == null || !_passes.TryGetValue(pass, out var stored))
                return Envelope(null, Message("Neznáma žiadanka", pass));
            if ((string)stored["vState"] == "closed")
                return Envelope(null, Message("Žiadanka je uzavretá", pass));

            stored.Merge(input, new JsonMergeSettings { MergeNullValueHandling = MergeNullValueHandling.Ignore });
            return Envelope(new JObject { ["vCovid19Pass"] = pass });
        }

        private JObject ClosePass(JObject input)
        {
            var pass = (string)input["vCovid19Pass"];
            if (pass == null || !_passes.TryGetValue(pass, out var stored))
                return Envelope(null, Message("Neznáma žiadanka", pass));
            if (string.IsNullOrWhiteSpace((string)input["vClosureReason"]))
                return Envelope(null, Message("Povinný údaj chýba", "vClosureReason"));

            stored["vState"] = "closed";
            stored["vClosureReason"] = input["vClosureReason"];
            return Envelope(new JObject());
        }

        private JObject PersonData(JObject input)
        {
            var pass = (string)input["vCovid19Pass"];
            var personalNumber = (string)input["vPersonalNumber"];
            var found = _passes.Where(p => pass != null ? p.Key == pass : personalNumber != null && (string)p.Value["vPersonalNumber"] == personalNumber)
                .OrderByDescending(p => p.Key).FirstOrDefault();
            if (found.Key == null)
                return Envelope(null, Message("Osoba nemá žiadnu žiadanku", pass ?? personalNumber));

            var results = _results.TryGetValue(found.Key, out var list) ? new JArray(list) : new JArray();
            var state = results.Count > 0 && (string)found.Value["vState"] != "closed" ? "finished" : (string)found.Value["vState"];
            return Envelope(new JObject { ["vCovid19Pass"] = found.Key, ["vState"] = state, ["Results"] = results });
        }

        private static JObject Message(string title, string description)
        {
            return new JObject { ["title"] = title, ["description"] = description };
        }

        private static JObject Envelope(JObject payload, params JObject[] errors)
        {
            return new JObject
            {
                ["warnings"] = new JArray(),
                ["errors"] = new JArray(errors.Cast<object>().ToArray()),
                ["info"] = new JArray(),
                ["payload"] = payload,
                ["warning_count"] = 0,
                ["error_count"] = errors.Length,
                ["payload_count"] = payload == null ? 0 : 1
            };
        }

        public void Dispose()
        {
            _stop.Cancel();
            try { _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
