using System;
using System.Activities;
using System.Collections.Specialized;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using OpenCvSharp;
using XHE.Plugin;
using XHEPluginsCommon;

namespace OpenCV.Tests
{
    /// <summary>
    /// The host's part, as example/PluginHost does it: MEF finds the exports of OpenCV.dll, and the
    /// script folder is a new folder holding the made images in.png and in2.png (60x40; in.png has
    /// a fine checked background and a white 10x10 square at the top left, in2.png a plain
    /// background and the square at the bottom right).
    /// </summary>
    internal static class Host
    {
        public static readonly string Folder = Directory.CreateTempSubdirectory("opencv-tests").FullName;
        public static readonly Mat In = new Mat(40, 60, MatType.CV_8UC3);
        public static readonly Mat In2 = new Mat(40, 60, MatType.CV_8UC3, new Scalar(200, 60, 20));
        /// <summary>The types of OpenCV.dll that load here: all but the WPF ones.</summary>
        public static readonly Type[] PluginTypes;
        private static readonly CompositionContainer Container;

        static Host()
        {
            for (int y = 0; y < 40; y++)
                for (int x = 0; x < 60; x++)
                    In.Set(y, x, (x + y) % 2 == 0 ? new Vec3b(10, 90, 200) : new Vec3b(14, 94, 204));
            In[new Rect(0, 0, 10, 10)].SetTo(Scalar.All(255));
            In2[new Rect(50, 30, 10, 10)].SetTo(Scalar.All(255));
            Cv2.ImWrite(Path.Combine(Folder, "in.png"), In);
            Cv2.ImWrite(Path.Combine(Folder, "in2.png"), In2);

            try { PluginTypes = typeof(Plgn_OpenCV_Object.Plgn_OpenCV_Object).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { PluginTypes = e.Types.Where(t => t != null).ToArray(); }
            Container = new CompositionContainer(new TypeCatalog(PluginTypes), isThreadSafe: true);
            PluginBase._Connector = new PluginConnector { ScriptFolder = Folder };
        }

        /// <summary>Runs a command with arguments written as "name=value name=value".</summary>
        public static Task<string> Run(string command, string arguments)
        {
            var collection = new NameValueCollection();
            foreach (var pair in Pairs(arguments)) collection.Add(pair[0], pair[1]);
            return Container.GetExportedValue<PluginBase>().RunCommand(command, collection);
        }

        /// <summary>The exported activity of that class, its arguments bound as the example host binds them.</summary>
        public static Activity<bool> Activity(string name, string arguments)
        {
            var activity = (Activity<bool>)Container.GetExportedValues<Activity>().Single(a => a.GetType().Name == name);
            foreach (var pair in Pairs(arguments))
            {
                var property = activity.GetType().GetProperty(pair[0]);
                var value = StringObjectConverter.convert_from_string(pair[1], property.PropertyType.GetGenericArguments()[0], true);
                property.SetValue(activity, Activator.CreateInstance(property.PropertyType, value));
            }
            return activity;
        }

        public static Mat Read(string name) => Cv2.ImRead(Path.Combine(Folder, name), ImreadModes.Unchanged);

        public static string TitleCase(string name)
            => string.Concat(name.Split('_').Select(n => CultureInfo.InvariantCulture.TextInfo.ToTitleCase(n.ToLower())));

        private static string[][] Pairs(string arguments)
            => arguments.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(a => a.Split('=', 2)).ToArray();
    }
}
