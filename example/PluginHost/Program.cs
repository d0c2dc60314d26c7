// The example host: does the automation host's part for the OpenCV plug-in and no more. The folder
// it is run from is the script folder.
//   PluginHost <command> [name=value ...]
//   PluginHost activity <ActivityClass> [Name=value ...]
using System;
using System.Activities;
using System.Collections.Specialized;
using System.IO;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using XHE.Plugin;
using XHEPluginsCommon;

try
{
    var plugin = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "OpenCV.dll"));
    Type[] types;
    try { types = plugin.GetTypes(); }
    // The WPF view's types can't load without the Windows Desktop runtime; the exports can.
    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
    using var container = new CompositionContainer(new TypeCatalog(types));
    bool activityMode = args[0] == "activity";
    var named = args.Skip(activityMode ? 2 : 1).Select(a => a.Split('=', 2)).ToList();
    if (activityMode)
    {
        var activity = (Activity<bool>)container.GetExportedValues<Activity>().Single(a => a.GetType().Name == args[1]);
        foreach (var pair in named)
        {
            var property = activity.GetType().GetProperty(pair[0]);
            var value = StringObjectConverter.convert_from_string(pair[1], property.PropertyType.GetGenericArguments()[0], true);
            property.SetValue(activity, Activator.CreateInstance(property.PropertyType, value));
        }
        Console.WriteLine($"{activity.DisplayName} {WorkflowInvoker.Invoke(activity)}");
    }
    else
    {
        PluginBase._Connector = new PluginConnector { ScriptFolder = Environment.CurrentDirectory };
        var arguments = new NameValueCollection();
        named.ForEach(pair => arguments.Add(pair[0], pair[1]));
        Console.WriteLine(await container.GetExportedValue<PluginBase>().RunCommand(args[0], arguments));
    }
    return 0;
}
catch (Exception e)
{
    var error = e.GetBaseException();
    Console.Error.WriteLine($"{error.GetType().Name}: {error.Message}");
    return 1;
}
