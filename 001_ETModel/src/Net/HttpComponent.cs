/*
 * Dispatches HTTP requests to handler methods that are found by attribute. Awake builds the route
 * table through Load, opens one listener for the owned HttpAddresses and starts accepting. Each
 * request is posted to the main thread, where Handle looks up its route, invokes the method
 * through reflection and writes back the returned text. Load may run again while the listener
 * keeps running.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// The HTTP server of a process: an HttpListener on the HttpAddress of each entry it serves,
    /// routing each request by method and path to the [Get]/[Post] method of the AHttpHandler of
    /// its roles (registered at the start and again at each reload). A method's parameters get the
    /// request; others get null.
    /// </summary>
    public sealed class HttpComponent : Component
    {
        private HttpListener m_Listener;

        /// <summary>
        /// The key is the method, a space, then the handler Path and the method Path joined
        /// directly; for example, "/store/" and "buy" give "GET /store/buy". A later duplicate key
        /// replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, (AHttpHandler Handler, MethodInfo Method)> m_Routes = new Dictionary<string, (AHttpHandler, MethodInfo)>();

        public void Awake()
        {
            Load();
            List<string> prefixes = new List<string>();
            foreach (ServerConfig server in App.Config.GetOwn())
                if (!string.IsNullOrEmpty(server.HttpAddress))
                    prefixes.Add(server.HttpAddress);
            // Without any HttpAddress, m_Listener stays null, and Dispose allows for that.
            if (prefixes.Count == 0)
                return;
            m_Listener = new HttpListener();
            foreach (string prefix in prefixes)
                m_Listener.Prefixes.Add(prefix);
            try
            {
                // A failure to start is logged and the process runs on without HTTP.
                m_Listener.Start();
            }
            catch (HttpListenerException e)
            {
                Log.Error($"HttpComponent cannot listen on {string.Join(" ", prefixes)}: {e.Message}");
                m_Listener = null;
                return;
            }
            Log.Event($"HttpComponent listens on {string.Join(" ", prefixes)}");
            Accept(m_Listener);
        }

        public void Load()
        {
            // The table is cleared first so that routes of handlers that are gone, or no longer
            // match this AppType, do not outlive a reload.
            m_Routes.Clear();
            foreach (Type type in Game.EventSystem.GetTypes(typeof(HttpHandlerAttribute)))
            {
                HttpHandlerAttribute attribute = type.GetCustomAttribute<HttpHandlerAttribute>();
                if (!attribute.AppType.Is(App.AppType))
                    continue;
                // Creating the handler needs a public parameterless constructor, and one instance
                // serves all of that handler's routes.
                AHttpHandler handler = (AHttpHandler)Activator.CreateInstance(type);
                // Private instance methods are scanned too, but static ones are not.
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    foreach (GetAttribute get in method.GetCustomAttributes<GetAttribute>())
                        m_Routes[$"GET {attribute.Path}{get.Path}"] = (handler, method);
                    foreach (PostAttribute post in method.GetCustomAttributes<PostAttribute>())
                        m_Routes[$"POST {attribute.Path}{post.Path}"] = (handler, method);
                }
            }
        }

        private void Accept(HttpListener listener)
        {
            // Each finished accept starts the next one, so only one accept is pending at a time;
            // the continuation runs on a pool thread.
            listener.GetContextAsync().ContinueWith(t =>
            {
                // A failed or cancelled accept, or a stopped listener, ends the loop for good.
                if (t.IsFaulted || t.IsCanceled || !listener.IsListening)
                    return;
                HttpListenerContext context = t.Result;
                OneThreadSynchronizationContext.Instance.Post(() => Handle(context).Forget());
                Accept(listener);
            });
        }

        private async ETVoid Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            int status = 200;
            string text;
            try
            {
                // Lookup uses AbsolutePath, so the query string takes no part in routing, and the
                // match is exact and case-sensitive.
                if (!m_Routes.TryGetValue($"{request.HttpMethod} {request.Url.AbsolutePath}", out var route))
                {
                    status = 404;
                    text = "";
                }
                else
                {
                    ParameterInfo[] parameters = route.Method.GetParameters();
                    object[] args = new object[parameters.Length];
                    // Every other parameter gets null, or zero for a value type.
                    for (int i = 0; i < args.Length; ++i)
                        if (parameters[i].ParameterType == typeof(HttpListenerRequest))
                            args[i] = request;
                    // A return type other than ETTask<string> fails at the cast and, like an
                    // exception thrown inside the method, produces a 500 with an empty body.
                    text = await (ETTask<string>)route.Method.Invoke(route.Handler, args);
                }
            }
            catch (Exception e)
            {
                Log.Error($"{request.HttpMethod} {request.Url}: {e}");
                status = 500;
                text = "";
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is System.IO.IOException)
            {
                // The client may be gone, so the failure is only warned about.
                Log.Warning($"{request.Url}: {e.Message}");
            }
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            // Closing the listener makes the pending accept fail or see IsListening as false,
            // which ends the loop.
            m_Listener?.Close();
            m_Listener = null;
        }
    }

    [ObjectSystem]
    public class HttpComponentAwakeSystem : AwakeSystem<HttpComponent>
    {
        public override void Awake(HttpComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class HttpComponentLoadSystem : LoadSystem<HttpComponent>
    {
        public override void Load(HttpComponent self)
        {
            self.Load();
        }
    }
}
