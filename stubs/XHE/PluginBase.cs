// Stand-in for the automation host's plug-in SDK (not to be had): the plug-in base class and what
// the host hands to it.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Resources;
using System.Threading.Tasks;
using XHEPluginsCommon.ForTests;

namespace XHE.Plugin
{
    /// <summary>The host's connection, as a plug-in sees it.</summary>
    public class PluginConnector
    {
        /// <summary>The folder of the running script; relative paths are taken from here.</summary>
        public string ScriptFolder { get; set; }
    }

    public sealed class PluginCommandInfo
    {
        public PluginCommandInfo(string name) => Name = name;

        public string Name { get; }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class PluginAttribute : System.Attribute { }

    public abstract class PluginBase
    {
        private readonly TestContentItem[] _testContentItems;

        /// <summary>Set by the host before it runs a command.</summary>
        public static PluginConnector _Connector;

        protected PluginBase(ResourceManager resourceManager, TestContentItem[] testContentItems) => _testContentItems = testContentItems;

        public abstract ICollection<PluginCommandInfo> Commands { get; }

        public abstract string GetFullName(string language);

        public abstract int PluginContentFlags { get; }

        public abstract object CreateControl();

        public abstract Task<string> RunCommand(string command, NameValueCollection args);

        /// <summary>
        /// Makes the test content available to test scripts: each item's file, taken from the
        /// plug-in's folder, is copied into the script folder.
        /// </summary>
        protected Task InitTest()
        {
            string pluginFolder = Path.GetDirectoryName(GetType().Assembly.Location);
            foreach (var item in _testContentItems)
            {
                File.Copy(Path.Combine(pluginFolder, item.Path), Path.Combine(_Connector.ScriptFolder, Path.GetFileName(item.Path)), true);
            }
            return Task.CompletedTask;
        }
    }
}

namespace XHEPluginsCommon.ForTests
{
    public sealed class TestContentItem
    {
        internal TestContentItem(string path) => Path = path;

        /// <summary>The file, relative to the plug-in's folder.</summary>
        public string Path { get; }
    }

    public static class TestContentItemFactory
    {
        public static TestContentItem CreateManualItem(string path) => new TestContentItem(path);
    }
}
