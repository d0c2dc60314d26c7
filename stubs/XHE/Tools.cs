// Stand-in for the automation host's plug-in SDK (not to be had): the tools that the plug-in calls.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Win32;
using XHE.Plugin;
using XHEPluginsCommon.Attributes;

namespace XHE.Plugin.Tools
{
    public static class FileTools
    {
        /// <summary>Null stays null, a rooted path stays, a relative path is taken from the script folder.</summary>
        public static Task<string> GetFullPathFromScriptFolder(string path, PluginConnector connector, FilePathAttribute attribute)
            => Task.FromResult(path == null || Path.IsPathRooted(path) ? path : Path.Combine(connector.ScriptFolder, path));

        /// <summary>Shows the dialog; true, with the chosen name in path, when the user confirms.</summary>
        public static bool SelectFile(OpenFileDialog dialog, string title, ref string path)
        {
            if (!string.IsNullOrEmpty(title)) dialog.Title = title;
            if (dialog.ShowDialog() != true) return false;
            path = dialog.FileName;
            return true;
        }
    }
}

namespace XHEPluginsCommon
{
    /// <summary>Turns script text into values and back, in the invariant culture.</summary>
    public static class StringObjectConverter
    {
        public static T convert_from_string<T>(string value) => (T)convert_from_string(value, typeof(T), true);

        /// <summary>Null gives the type's default; enums are taken by name or number.</summary>
        public static object convert_from_string(string value, Type type, bool ignoreCase)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsEnum) return Enum.Parse(type, value, ignoreCase);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public static string convert_to_string<T>(T value) => Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}

namespace XHEPluginsCommon.Tools
{
    public static class LoggerHelper
    {
        public static void LogError(Exception exception, string message) => Console.Error.WriteLine($"{message} {exception}".Trim());
    }
}
