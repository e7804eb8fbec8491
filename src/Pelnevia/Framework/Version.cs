using System.IO;
using System.Reflection;

namespace Pelnevia.Framework
{
    /// <summary>
    /// The running build's version and the date it was built.
    /// </summary>
    public static class Version
    {
        public static string FullVersion
        {
            get { return typeof(Version).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion.Split('+')[0]; }
        }

        public static string Date
        {
            get { return File.GetLastWriteTime(typeof(Version).Assembly.Location).ToString("yyyy-MM-dd"); }
        }
    }
}
