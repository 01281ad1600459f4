using System;

namespace ETModel
{
    /// <summary>
    /// Marks an AHttpHandler of the processes of its AppType; its routes lie under Path ("/store/").
    /// </summary>
    public class HttpHandlerAttribute : BaseAttribute
    {
        public AppType AppType { get; }

        public string Path { get; }

        public HttpHandlerAttribute(AppType appType, string path)
        {
            AppType = appType;
            Path = path;
        }
    }

    /// <summary>
    /// A GET route of an AHttpHandler: the handler's path plus this one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class GetAttribute : Attribute
    {
        public string Path { get; }

        public GetAttribute(string path)
        {
            Path = path;
        }
    }

    /// <summary>
    /// A POST route of an AHttpHandler: the handler's path plus this one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class PostAttribute : Attribute
    {
        public string Path { get; }

        public PostAttribute(string path)
        {
            Path = path;
        }
    }
}
