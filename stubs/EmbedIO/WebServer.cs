// A stand-in for the EmbedIO web server, written for this project: the members the local signing
// service uses (options, Web API module with controllers and routes, CORS, RunAsync), served by
// System.Net.HttpListener.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EmbedIO.Routing;
using EmbedIO.WebApi;

namespace EmbedIO
{
    public enum HttpListenerMode
    {
        EmbedIO,
        Microsoft
    }

    public enum HttpVerbs
    {
        Any,
        Delete,
        Get,
        Head,
        Options,
        Patch,
        Post,
        Put
    }

    public class WebServerOptions
    {
        internal List<string> UrlPrefixes { get; } = new List<string>();
        internal HttpListenerMode Mode { get; private set; }

        public WebServerOptions WithUrlPrefix(string urlPrefix)
        {
            UrlPrefixes.Add(urlPrefix);
            return this;
        }

        /// <summary>
        /// The mode is only stored. RunAsync always serves through System.Net.HttpListener, whereas
        /// EmbedIO uses its own listener for HttpListenerMode.EmbedIO and HttpListener only for
        /// Microsoft.
        /// </summary>
        public WebServerOptions WithMode(HttpListenerMode mode)
        {
            Mode = mode;
            return this;
        }
    }

    /// <summary>An HTTP error the handler throws; its status code and message are sent back.</summary>
    public class HttpException : Exception
    {
        public HttpException(HttpStatusCode statusCode, string message = null) : base(message)
        {
            StatusCode = (int)statusCode;
        }

        public int StatusCode { get; }
    }

    public interface IHttpRequest
    {
        string HttpMethod { get; }
        Uri Url { get; }
        NameValueHeaders Headers { get; }
        Stream InputStream { get; }
        Encoding ContentEncoding { get; }
    }

    public interface IHttpResponse
    {
        WebHeaderCollection Headers { get; }
        Stream OutputStream { get; }
        int StatusCode { get; set; }
    }

    public class NameValueHeaders : System.Collections.Specialized.NameValueCollection
    {
    }

    public interface IHttpContext
    {
        IHttpRequest Request { get; }
        IHttpResponse Response { get; }
        CancellationToken CancellationToken { get; }
    }

    internal sealed class ListenerRequest : IHttpRequest
    {
        private readonly HttpListenerRequest _request;

        public ListenerRequest(HttpListenerRequest request)
        {
            _request = request;
            Headers = new NameValueHeaders();
            Headers.Add(request.Headers);
        }

        public string HttpMethod => _request.HttpMethod;
        public Uri Url => _request.Url;
        public NameValueHeaders Headers { get; }
        public Stream InputStream => _request.InputStream;
        public Encoding ContentEncoding => _request.ContentEncoding ?? Encoding.UTF8;
    }

    internal sealed class BufferedResponse : IHttpResponse
    {
        public WebHeaderCollection Headers { get; } = new WebHeaderCollection();
        /// <summary>
        /// Handler output is held in memory and copied to the listener response after dispatch in
        /// HandleAsync. EmbedIO instead has handlers write to the live response stream.
        /// </summary>
        public Stream OutputStream { get; } = new MemoryStream();
        public int StatusCode { get; set; } = 200;
    }

    internal sealed class ListenerContext : IHttpContext
    {
        public ListenerContext(HttpListenerContext context, CancellationToken cancellationToken)
        {
            Request = new ListenerRequest(context.Request);
            Response = new BufferedResponse();
            CancellationToken = cancellationToken;
        }

        public IHttpRequest Request { get; }
        public IHttpResponse Response { get; }
        public CancellationToken CancellationToken { get; }
    }

    public static class HttpContextExtensions
    {
        public static async Task<string> GetRequestBodyAsStringAsync(this IHttpContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
                return await reader.ReadToEndAsync().ConfigureAwait(false);
        }
    }

    public class WebServer : IDisposable
    {
        private readonly WebServerOptions _options = new WebServerOptions();
        private readonly List<(string BaseRoute, WebApiModule Module)> _modules = new List<(string, WebApiModule)>();
        private HttpListener _listener;
        private bool _cors;

        public WebServer(Func<WebServerOptions, WebServerOptions> configure)
        {
            configure?.Invoke(_options);
        }

        /// <summary>
        /// EmbedIO registers a LocalSessionManager module here; this stub adds nothing.
        /// </summary>
        public WebServer WithLocalSessionManager()
        {
            // Sessions are not used by the handlers here: nothing to keep.
            return this;
        }

        public WebServer WithCors()
        {
            _cors = true;
            return this;
        }

        public WebServer WithWebApi(string baseRoute, Action<WebApiModule> configure)
        {
            var module = new WebApiModule();
            configure?.Invoke(module);
            _modules.Add((baseRoute, module));
            return this;
        }

        public async Task RunAsync(CancellationToken cancellationToken = default)
        {
            _listener = new HttpListener();
            foreach (var prefix in _options.UrlPrefixes)
                _listener.Prefixes.Add(prefix);
            _listener.Start();

            using (cancellationToken.Register(() => { try { _listener?.Stop(); } catch (ObjectDisposedException) { } }))
            {
                while (!cancellationToken.IsCancellationRequested && _listener != null && _listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync().ConfigureAwait(false);
                    }
                    catch (Exception) when (cancellationToken.IsCancellationRequested || _listener == null || !_listener.IsListening)
                    {
                        break;
                    }

                    _ = Task.Run(() => HandleAsync(context, cancellationToken));
                }
            }
        }

        private async Task HandleAsync(HttpListenerContext listenerContext, CancellationToken cancellationToken)
        {
            var context = new ListenerContext(listenerContext, cancellationToken);
            var response = listenerContext.Response;
            byte[] body;

            if (_cors)
            {
                response.AddHeader("Access-Control-Allow-Origin", "*");
                response.AddHeader("Access-Control-Allow-Headers", "*");
                response.AddHeader("Access-Control-Allow-Methods", "*");
            }

            try
            {
                if (_cors && string.Equals(context.Request.HttpMethod, "OPTIONS", StringComparison.OrdinalIgnoreCase))
                {
                    context.Response.StatusCode = 200;
                }
                else if (!await DispatchAsync(context).ConfigureAwait(false))
                {
                    throw new HttpException(HttpStatusCode.NotFound, "Not found.");
                }

                body = ((MemoryStream)context.Response.OutputStream).ToArray();
            }
            catch (HttpException e)
            {
                // An HttpException gives its message as plain UTF-8 text, or an empty body if the
                // message is null, and any other exception gives 500 with its message. EmbedIO's
                // default handlers send an HTML page instead.
                context.Response.StatusCode = e.StatusCode;
                body = Encoding.UTF8.GetBytes(e.Message ?? string.Empty);
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                body = Encoding.UTF8.GetBytes(e.Message);
            }

            try
            {
                response.StatusCode = context.Response.StatusCode;
                foreach (string key in context.Response.Headers)
                {
                    if (string.Equals(key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        response.ContentType = context.Response.Headers[key];
                    else
                        response.AddHeader(key, context.Response.Headers[key]);
                }

                response.ContentLength64 = body.Length;
                await response.OutputStream.WriteAsync(body, 0, body.Length).ConfigureAwait(false);
                response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        private async Task<bool> DispatchAsync(IHttpContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            var verb = context.Request.HttpMethod;

            foreach (var (baseRoute, module) in _modules)
            {
                var basePath = "/" + (baseRoute ?? string.Empty).Trim('/');
                if (!path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    continue;

                var relative = "/" + path.Substring(basePath.Length).TrimStart('/');
                if (await module.HandleAsync(context, verb, relative).ConfigureAwait(false))
                    return true;
            }

            return false;
        }

        public void Dispose()
        {
            var listener = _listener;
            _listener = null;
            try
            {
                listener?.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}

namespace EmbedIO.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class RouteAttribute : Attribute
    {
        public RouteAttribute(HttpVerbs verb, string route)
        {
            Verb = verb;
            Route = route;
        }

        public HttpVerbs Verb { get; }
        public string Route { get; }
    }
}

namespace EmbedIO.WebApi
{
    public abstract class WebApiController
    {
        public IHttpContext HttpContext { get; internal set; }

        public IHttpRequest Request => HttpContext.Request;

        public IHttpResponse Response => HttpContext.Response;
    }

    public class WebApiModule
    {
        private readonly List<(Type Type, Func<WebApiController> Factory)> _controllers = new List<(Type, Func<WebApiController>)>();

        public WebApiModule WithController<TController>(Func<TController> factory)
            where TController : WebApiController
        {
            _controllers.Add((typeof(TController), () => factory()));
            return this;
        }

        internal async Task<bool> HandleAsync(IHttpContext context, string verb, string path)
        {
            foreach (var (type, factory) in _controllers)
            {
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                {
                    // A route matches only when it equals the whole relative path, ignoring case
                    // and a trailing slash. EmbedIO's parameter segments such as {id} are never
                    // bound here and match only that literal text.
                    var route = method.GetCustomAttributes<RouteAttribute>().FirstOrDefault(r =>
                        (r.Verb == HttpVerbs.Any || string.Equals(r.Verb.ToString(), verb, StringComparison.OrdinalIgnoreCase)) &&
                        string.Equals("/" + r.Route.Trim('/'), path.TrimEnd('/') == string.Empty ? "/" : path.TrimEnd('/'), StringComparison.OrdinalIgnoreCase));
                    if (route == null)
                        continue;

                    var controller = factory();
                    controller.HttpContext = context;

                    object result;
                    try
                    {
                        // The method is invoked with no arguments, so a routed method that
                        // declares parameters throws. EmbedIO binds route, query and form values
                        // to them.
                        result = method.Invoke(controller, null);
                    }
                    catch (TargetInvocationException e) when (e.InnerException != null)
                    {
                        throw e.InnerException;
                    }

                    // A returned Task is awaited and any result is discarded. EmbedIO instead
                    // serializes a non-void result into the response, as JSON by default.
                    if (result is Task task)
                        await task.ConfigureAwait(false);

                    return true;
                }
            }

            return false;
        }
    }
}
