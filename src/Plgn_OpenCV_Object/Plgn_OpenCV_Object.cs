/*
 * Exposes a fixed set of image-processing commands to a plugin host and dispatches each call by
 * name to a static method of Plgn_OpenCV. RunCommand first rejects null inputs. For the matched
 * command it reads every argument from the NameValueCollection by key. Path arguments are resolved
 * through FileTools.GetFullPathFromScriptFolder, using the FilePathAttribute found by reflection
 * on the same-named parameter of Work.Plgn_OpenCV; the other values are converted with
 * StringObjectConverter. The work runs on the thread pool via Task.Run, and a continuation turns
 * its bool result back into a string. The Commands list and the switch cases are kept in step by
 * hand.
 */
using System;
using System.Threading.Tasks;
using XHEPluginsCommon.Attributes;
using Emgu.CV;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using XHE.Plugin;
using System.Collections.Specialized;
using System.IO;
using XHE.Plugin.Tools;
using System.Reflection;
using System.Linq;
using Plgn_OpenCV_Object.Work;
using Emgu.CV.CvEnum;
using XHEPluginsCommon;
using OpenCV.Properties;
using XHEPluginsCommon.ForTests;

namespace Plgn_OpenCV_Object
{
    /// <summary>
    /// The MEF Export attribute publishes this class under the PluginBase contract, so a container
    /// that imports PluginBase can discover and construct it. The class is sealed, so no other
    /// plugin can derive from it and change its commands.
    /// </summary>
    [Plugin]
    [Export(typeof(PluginBase))]
    public sealed class Plgn_OpenCV_Object : PluginBase
    {

        #region constructor
        /// <summary>
        /// Built once per type, not per instance, so every plugin instance shares the same four
        /// items. Path.Combine joins the folder and file name with the platform's separator, which
        /// keeps the relative paths portable. How they are resolved is left to the base class that
        /// receives them.
        /// </summary>
        static readonly TestContentItem[] _testContentItems =
        {
                TestContentItemFactory.CreateManualItem(Path.Combine("Resources", "rainbow.jpg")),
                TestContentItemFactory.CreateManualItem(Path.Combine("Resources", "rihanna.jpg")),
                TestContentItemFactory.CreateManualItem(Path.Combine("Resources", "circle.jpg")),
                TestContentItemFactory.CreateManualItem(Path.Combine("Resources", "rectangle.jpg"))
        };


        /// <summary>
        /// MEF builds exported parts through a public parameterless constructor unless another is
        /// marked ImportingConstructor, so this signature must stay as it is. All setup is
        /// forwarded to PluginBase: the resource manager for localized strings and the shared test
        /// item array.
        /// </summary>
        public Plgn_OpenCV_Object() : base(Resources.ResourceManager, _testContentItems) { }
        #endregion

        /// <summary>
        /// Holds 28 names, and each one has a matching case in RunCommand's switch. Adding a name
        /// here without a case makes that command return "command not found"; adding a case without
        /// a name leaves it reachable only by callers who already know the string. The backing
        /// value is an array, so calling Add or Remove through the ICollection interface throws
        /// NotSupportedException instead of changing the list.
        /// </summary>
        public override ICollection<PluginCommandInfo> Commands { get; } = new[]
        {
            new PluginCommandInfo("smooth_blur"),
	    new PluginCommandInfo("smooth_gaussian"),
	    new PluginCommandInfo("smooth_median"),
	    new PluginCommandInfo("bilateral_filter"),
	    new PluginCommandInfo("box_filter"),
	    new PluginCommandInfo("sqr_box_filter"),
	    new PluginCommandInfo("filter_2D"),
	    new PluginCommandInfo("filter_speckles"),
	    new PluginCommandInfo("edge_preserving_filter"),
	    new PluginCommandInfo("pyr_mean_shift_filtering"),
	    new PluginCommandInfo("to_grayscale"),
	    new PluginCommandInfo("invert"),
	    new PluginCommandInfo("canny"),
	    new PluginCommandInfo("dilate"),
	    new PluginCommandInfo("resize"),
	    new PluginCommandInfo("crop"),
	    new PluginCommandInfo("reshape"),
	    new PluginCommandInfo("split"),
	    new PluginCommandInfo("bitwise_and"),
	    new PluginCommandInfo("bitwise_not"),
	    new PluginCommandInfo("bitwise_or"),
	    new PluginCommandInfo("bitwise_xor"),
	    new PluginCommandInfo("rotate"),
	    new PluginCommandInfo("threshold"),
	    new PluginCommandInfo("adaptive_threshold"),
	    new PluginCommandInfo("hconcat"),
	    new PluginCommandInfo("vconcat"),
	    new PluginCommandInfo("transpose")
        };

        /// <summary>
        /// The language argument is ignored, so every language gets the same display name.
        /// </summary>
        public override string GetFullName(string language)
        {
            return "Plgn_OpenCV";
        }

        /// <summary>
        /// Expression-bodied property with no backing state, so every read returns the same
        /// constant.
        /// </summary>
        public override int PluginContentFlags => 11;

        /// <summary>
        /// A new view and a new view model are created on each call and nothing is cached. Two
        /// calls therefore yield two independent controls whose bindings do not share state.
        /// </summary>
        public override object CreateControl()
        {
            return new View.OpenCvManager() { DataContext = new ViewModels.OpenCvManagerViewModel() };
        }

        /// <summary>
        /// Run the actual command
        /// </summary>
        /// <param name="command">Command to run</param>
        /// <param name="args">Arguments for the command</param>
        /// <returns>(Command output)</returns>
        public override async Task<string> RunCommand(string command, NameValueCollection args)
        {
			// Both null checks run before the switch, so even InitTest, which never reads args,
			// fails with ArgumentNullException when args is null. The parameter names are passed
			// as string literals and must be kept in step with the signature by hand if it is
			// renamed.
			if (command == null)
			{
				throw new ArgumentNullException("command");
			}
			if (args == null)
			{
				throw new ArgumentNullException("args");
			}
			// Matching uses C# string equality, which is exact and case-sensitive. For example,
			// "Smooth_Blur" or "smooth_blur " matches no case, leaves the switch, and gets the
			// "command not found" reply.
			switch (command)
			{
                // InitTest is handled here but is not in Commands, so the host's list of commands
                // never shows it. Unlike every other case, it runs on the caller's context without
                // Task.Run and answers with an empty string instead of a converted bool.
                case "InitTest":
                    await InitTest();
                    return "";
                // Every command case follows the same shape. First, resolve each path key through
                // the sentinel mapping and GetFullPathFromScriptFolder, in the order the paths are
                // declared. Then convert each remaining key to the type the target method expects.
                // Finally, call the static method and convert its bool result to a string. A
                // change to a Work method's parameter names or order must be mirrored here.
                case "smooth_blur":
                    {
                    // Task.Run with an async lambda unwraps to a Task<bool>, so the lambda's
                    // awaits and the synchronous image call both run off the caller's thread.
                    // ContinueWith runs whether the task succeeded or faulted. When it faulted,
                    // x.Result throws AggregateException inside the continuation, so the awaiting
                    // caller sees that wrapper instead of the original exception type.
                    return await Task.Run(async () => {

                        // The four comparisons use the non-short-circuit |, so all of them are
                        // always evaluated. Matching is case-sensitive: "None" and "NULL" become
                        // null, but "none" or "Null" pass through as literal paths. A missing key
                        // yields null from the indexer, which matches no sentinel and is passed on
                        // as null anyway. The reflection chain throws AmbiguousMatchException if
                        // the method is overloaded and InvalidOperationException if no parameter
                        // is named "inpath"; GetCustomAttribute yields null when the attribute is
                        // absent.
                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("smooth_blur").GetParameters().First(p => p.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        // The already-resolved path string goes through the converter a second
                        // time, as string-to-string, so the path reaches the work method in
                        // whatever form convert_from_string produces.
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        // This await starts only after inpath has been resolved, so the two paths
                        // are resolved one after the other, not concurrently. The method and
                        // parameter lookup is done again by reflection on every call; nothing is
                        // cached between calls or between the two paths.
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("smooth_blur").GetParameters().First(p => p.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        // The numeric keys are read in the same order they are passed on: width,
                        // height, then x and y. A key that is missing reaches the converter as
                        // null, and what happens next depends on convert_from_string.
                        int width = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["width"]);
                        int height = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["height"]);
                        // This case names its First lambda parameter p because this lambda body
                        // declares a local x. C# does not let a nested lambda parameter reuse the
                        // name of a local in an enclosing scope.
                        int x = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["x"]);
                        int y = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["y"]);
                        // BorderType comes from Emgu.CV.CvEnum, so the text in args must be
                        // something convert_from_string can turn into a member of that enum.
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        // This is a direct synchronous call. Its bool is the Task.Run result that
                        // the ContinueWith above converts to the reply string.
                        return Plgn_OpenCV.smooth_blur(inpath, outpath, width, height, x, y, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Same key layout as smooth_blur for the size and border, but the two extra values
                // here are sigma_x and sigma_y, read as double, instead of the integer x and y.
                case "smooth_gaussian":
                    {
                    return await Task.Run(async () => {

                        // No local x is declared in this lambda, so x is a free name for the First
                        // predicate here. This differs from the cases that also read "x" and "y"
                        // keys, which use p.
                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("smooth_gaussian").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("smooth_gaussian").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        int width = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["width"]);
                        int height = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["height"]);
                        // Both sigmas are converted as double and passed in x-then-y order after
                        // width and height.
                        double sigma_x = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["sigma_x"]);
                        double sigma_y = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["sigma_y"]);
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        return Plgn_OpenCV.smooth_gaussian(inpath, outpath, width, height, sigma_x, sigma_y, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // The narrowest filter case: besides the two paths, only the "size" key is read
                // and passed on.
                case "smooth_median":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("smooth_median").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("smooth_median").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        // size is converted as int. No check on its value is made here, so any
                        // range rule is left to the work method.
                        int size = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["size"]);
                            
                        return Plgn_OpenCV.smooth_median(inpath, outpath, size);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Reads a kernel size, two sigmas and a border type. Unlike smooth_gaussian, both
                // sigma values here are converted as int.
                case "bilateral_filter":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bilateral_filter").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bilateral_filter").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        // kernel_size, color_sigma and space_sigma are all converted with
                        // convert_from_string<int>, so the caller's text must be something that
                        // converter accepts as an integer.
                        int kernel_size = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["kernel_size"]);
                        int color_sigma = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["color_sigma"]);
                        int space_sigma = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["space_sigma"]);
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        return Plgn_OpenCV.bilateral_filter(inpath, outpath, kernel_size, color_sigma, space_sigma, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // box_filter and sqr_box_filter read exactly the same keys in the same order, so
                // an argument collection built for one works unchanged for the other.
                case "box_filter":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("box_filter").GetParameters().First(p => p.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("box_filter").GetParameters().First(p => p.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        // depth is a DepthType from Emgu.CV.CvEnum and is read first. It is also
                        // passed first after the paths, ahead of width, height, x and y.
                        DepthType depth = XHEPluginsCommon.StringObjectConverter.convert_from_string<DepthType>(args["depth"]);
                        int width = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["width"]);
                        int height = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["height"]);
                        int x = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["x"]);
                        int y = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["y"]);
                        // normalize is converted with convert_from_string<bool> and passed between
                        // the anchor coordinates and the border type.
                        bool normalize = XHEPluginsCommon.StringObjectConverter.convert_from_string<bool>(args["normalize"]);
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        return Plgn_OpenCV.box_filter(inpath, outpath, depth, width, height, x, y, normalize, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Same argument set as box_filter: depth, width, height, x, y, normalize and
                // border_type, passed in that order.
                case "sqr_box_filter":
                    {
                    return await Task.Run(async () => {

                        // As in every case that later declares a local x, the First predicate uses
                        // p so it does not collide with that local.
                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("sqr_box_filter").GetParameters().First(p => p.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("sqr_box_filter").GetParameters().First(p => p.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        DepthType depth = XHEPluginsCommon.StringObjectConverter.convert_from_string<DepthType>(args["depth"]);
                        int width = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["width"]);
                        int height = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["height"]);
                        int x = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["x"]);
                        int y = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["y"]);
                        bool normalize = XHEPluginsCommon.StringObjectConverter.convert_from_string<bool>(args["normalize"]);
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        return Plgn_OpenCV.sqr_box_filter(inpath, outpath, depth, width, height, x, y, normalize, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Reads only x, y, delta and border_type besides the paths. Unlike the box
                // filters, no width or height keys are looked up.
                case "filter_2D":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("filter_2D").GetParameters().First(p => p.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("filter_2D").GetParameters().First(p => p.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        int x = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["x"]);
                        int y = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["y"]);
                        // delta is converted as double and passed between the coordinates and the
                        // border type.
                        double delta = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["delta"]);
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        return Plgn_OpenCV.filter_2D(inpath, outpath, x, y, delta, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // One of the few filter cases without a border type: it takes new_val,
                // max_speckle_size and max_diff, in that order.
                case "filter_speckles":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("filter_speckles").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("filter_speckles").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        // new_val and max_diff are converted as double, while max_speckle_size
                        // between them is an int. Supplying a fractional size leaves the outcome
                        // to the converter.
                        double new_val = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["new_val"]);
                        int max_speckle_size = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["max_speckle_size"]);
                        double max_diff = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["max_diff"]);
                            
                        return Plgn_OpenCV.filter_speckles(inpath, outpath, new_val, max_speckle_size, max_diff);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // The mode comes from an EdgePreservingFilterFlag enum key, followed by two sigma
                // values.
                case "edge_preserving_filter":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("edge_preserving_filter").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("edge_preserving_filter").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        EdgePreservingFilterFlag edge_preserving_filter_flags = XHEPluginsCommon.StringObjectConverter.convert_from_string<EdgePreservingFilterFlag>(args["edge_preserving_filter_flags"]);
                        // sigma_s and sigma_r are converted as float, not double. This is the
                        // single-precision type the called method is given.
                        float sigma_s = XHEPluginsCommon.StringObjectConverter.convert_from_string<float>(args["sigma_s"]);
                        float sigma_r = XHEPluginsCommon.StringObjectConverter.convert_from_string<float>(args["sigma_r"]);
                            
                        return Plgn_OpenCV.edge_preserving_filter(inpath, outpath, edge_preserving_filter_flags, sigma_s, sigma_r);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // sp and sr are doubles and max_level is an int; all three are passed in read
                // order after the paths.
                case "pyr_mean_shift_filtering":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("pyr_mean_shift_filtering").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("pyr_mean_shift_filtering").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        double sp = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["sp"]);
                        double sr = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["sr"]);
                        int max_level = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["max_level"]);
                            
                        return Plgn_OpenCV.pyr_mean_shift_filtering(inpath, outpath, sp, sr, max_level);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Only the two path keys are read. Any other key in args is ignored, as it is for
                // every case that does not look it up.
                case "to_grayscale":
                    {
                    return await Task.Run(async () => {

                        // Same sentinel mapping as elsewhere: an inpath of "null", "null!", "NULL"
                        // or "None" reaches GetFullPathFromScriptFolder as null.
                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("to_grayscale").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("to_grayscale").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                            
                        return Plgn_OpenCV.to_grayscale(inpath, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // invert and bitwise_not both take exactly one input and one output path, and they
                // are reached through separate command names.
                case "invert":
                    {
                    return await Task.Run(async () => {

                        // The reflection looks up the parameter named "inpath" on the method named
                        // "invert". Renaming either on the Work type makes this line throw at run
                        // time, not at compile time.
                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("invert").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("invert").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                            
                        return Plgn_OpenCV.invert(inpath, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Reads two doubles for the thresholds, an int aperture_size and a bool
                // l2_gradient, and passes them in that order.
                case "canny":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("canny").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("canny").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        double threshold1 = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["threshold1"]);
                        double threshold2 = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["threshold2"]);
                        int aperture_size = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["aperture_size"]);
                        // l2_gradient goes through convert_from_string<bool>, so the accepted
                        // spellings of true and false are those that converter supports.
                        bool l2_gradient = XHEPluginsCommon.StringObjectConverter.convert_from_string<bool>(args["l2_gradient"]);
                            
                        return Plgn_OpenCV.canny(inpath, outpath, threshold1, threshold2, aperture_size, l2_gradient);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Takes the anchor x and y, an iteration count and a border type. No kernel size
                // keys are read here.
                case "dilate":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("dilate").GetParameters().First(p => p.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("dilate").GetParameters().First(p => p.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        int x = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["x"]);
                        int y = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["y"]);
                        // iterations is converted as int and passed as given, with no lower bound
                        // checked in this method.
                        int iterations = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["iterations"]);
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        return Plgn_OpenCV.dilate(inpath, outpath, x, y, iterations, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // All four size keys are always read, both the absolute new_width and new_height
                // and the factors fx and fy, whichever one the caller intends to use. A caller
                // must therefore supply text for all four that the converter accepts.
                case "resize":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("resize").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("resize").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        int new_width = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["new_width"]);
                        int new_height = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["new_height"]);
                        double fx = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["fx"]);
                        double fy = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["fy"]);
                        // Inter is the Emgu.CV.CvEnum interpolation enum. The same key name,
                        // "interpolation", is read again by rotate.
                        Inter interpolation = XHEPluginsCommon.StringObjectConverter.convert_from_string<Inter>(args["interpolation"]);
                            
                        return Plgn_OpenCV.resize(inpath, outpath, new_width, new_height, fx, fy, interpolation);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // The rectangle is read as x, y, width, height. This order differs from
                // smooth_blur, which reads width and height before x and y, so the positional
                // order differs between commands even where key names match.
                case "crop":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("crop").GetParameters().First(p => p.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("crop").GetParameters().First(p => p.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        int x = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["x"]);
                        int y = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["y"]);
                        int width = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["width"]);
                        int height = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["height"]);
                            
                        // The four ints go straight through. A rectangle such as x=10, y=20,
                        // width=0, height=5 is not rejected here, so any bounds handling is left
                        // to crop itself.
                        return Plgn_OpenCV.crop(inpath, outpath, x, y, width, height);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Reads the target channel count and row count, both as int, in that order.
                case "reshape":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("reshape").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("reshape").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        int channels = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["channels"]);
                        int rows = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["rows"]);
                            
                        return Plgn_OpenCV.reshape(inpath, outpath, channels, rows);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Only one extra key, channel, is read; it is passed as an int after the two
                // paths.
                case "split":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("split").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("split").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        int channel = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["channel"]);
                            
                        return Plgn_OpenCV.split(inpath, outpath, channel);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                case "bitwise_and":
                    {
                    // For two-input commands, the second input is read from the key "inpath2" and
                    // looked up by the parameter name "inpath2".
                    return await Task.Run(async () => {

                        // In the two-input cases the resolved paths are numbered p0, p1 and p2 in
                        // declaration order: first input, second input, then output. Each is
                        // awaited before the next starts.
                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_and").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        // The second input gets the same sentinel mapping as the first. Passing
                        // "None" here hands null onward for inpath2 independently of inpath.
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["inpath2"] == "null" | args["inpath2"] == "null!" | args["inpath2"] == "NULL" | args["inpath2"] == "None" ? null : args["inpath2"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_and").GetParameters().First(x => x.Name.Equals("inpath2")).GetCustomAttribute<FilePathAttribute>());
                        string inpath2 = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        string p2 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_and").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p2);
                            
                        // The argument order is both inputs first and the output last, unlike the
                        // single-input cases where outpath directly follows inpath.
                        return Plgn_OpenCV.bitwise_and(inpath, inpath2, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // The only bitwise command with a single input. No "inpath2" key is read, so
                // supplying one has no effect.
                case "bitwise_not":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_not").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_not").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                            
                        return Plgn_OpenCV.bitwise_not(inpath, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Same three-path layout as bitwise_and: inpath, inpath2, then outpath.
                case "bitwise_or":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_or").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["inpath2"] == "null" | args["inpath2"] == "null!" | args["inpath2"] == "NULL" | args["inpath2"] == "None" ? null : args["inpath2"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_or").GetParameters().First(x => x.Name.Equals("inpath2")).GetCustomAttribute<FilePathAttribute>());
                        string inpath2 = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        string p2 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_or").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p2);
                            
                        return Plgn_OpenCV.bitwise_or(inpath, inpath2, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Same three-path layout as bitwise_and and bitwise_or, dispatching to
                // bitwise_xor.
                case "bitwise_xor":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_xor").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["inpath2"] == "null" | args["inpath2"] == "null!" | args["inpath2"] == "NULL" | args["inpath2"] == "None" ? null : args["inpath2"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_xor").GetParameters().First(x => x.Name.Equals("inpath2")).GetCustomAttribute<FilePathAttribute>());
                        string inpath2 = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        string p2 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("bitwise_xor").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p2);
                            
                        return Plgn_OpenCV.bitwise_xor(inpath, inpath2, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // The widest case: eleven arguments, covering angle, output size, scale, the
                // center coordinates, interpolation, warp method and border type.
                case "rotate":
                    {
                    return await Task.Run(async () => {

                        // This lambda later declares a local x, so p is used as the predicate name
                        // here, just as in the other cases that read "x" and "y".
                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("rotate").GetParameters().First(p => p.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("rotate").GetParameters().First(p => p.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        double angle = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["angle"]);
                        int output_width = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["output_width"]);
                        int output_height = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["output_height"]);
                        double scale = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["scale"]);
                        // Here x and y are converted as float. In blur, box filter, filter_2D,
                        // dilate and crop the same key names are converted as int.
                        float x = XHEPluginsCommon.StringObjectConverter.convert_from_string<float>(args["x"]);
                        float y = XHEPluginsCommon.StringObjectConverter.convert_from_string<float>(args["y"]);
                        Inter interpolation = XHEPluginsCommon.StringObjectConverter.convert_from_string<Inter>(args["interpolation"]);
                        // warp_method is a Warp enum and border_type a BorderType; both are passed
                        // after interpolation, in that order.
                        Warp warp_method = XHEPluginsCommon.StringObjectConverter.convert_from_string<Warp>(args["warp_method"]);
                        BorderType border_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<BorderType>(args["border_type"]);
                            
                        return Plgn_OpenCV.rotate(inpath, outpath, angle, output_width, output_height, scale, x, y, interpolation, warp_method, border_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Reads threshold_val, max_value and a ThresholdType, passed in that order.
                case "threshold":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("threshold").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("threshold").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        double threshold_val = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["threshold_val"]);
                        double max_value = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["max_value"]);
                        // threshold_type uses the same ThresholdType enum that adaptive_threshold
                        // also reads under the same key name.
                        ThresholdType threshold_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<ThresholdType>(args["threshold_type"]);
                            
                        return Plgn_OpenCV.threshold(inpath, outpath, threshold_val, max_value, threshold_type);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Needs two enum keys, adaptive_threshold_type and threshold_type, plus a max
                // value, an int block_size and a double param1.
                case "adaptive_threshold":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("adaptive_threshold").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("adaptive_threshold").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        double max_value = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["max_value"]);
                        AdaptiveThresholdType adaptive_threshold_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<AdaptiveThresholdType>(args["adaptive_threshold_type"]);
                        ThresholdType threshold_type = XHEPluginsCommon.StringObjectConverter.convert_from_string<ThresholdType>(args["threshold_type"]);
                        // block_size is read as an int and passed unchanged. Any rule on its value
                        // is left to the work method.
                        int block_size = XHEPluginsCommon.StringObjectConverter.convert_from_string<int>(args["block_size"]);
                        double param1 = XHEPluginsCommon.StringObjectConverter.convert_from_string<double>(args["param1"]);
                            
                        return Plgn_OpenCV.adaptive_threshold(inpath, outpath, max_value, adaptive_threshold_type, threshold_type, block_size, param1);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // hconcat and vconcat share the three-path layout and differ only in which method
                // is named in the reflection lookups and in the call.
                case "hconcat":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("hconcat").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["inpath2"] == "null" | args["inpath2"] == "null!" | args["inpath2"] == "NULL" | args["inpath2"] == "None" ? null : args["inpath2"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("hconcat").GetParameters().First(x => x.Name.Equals("inpath2")).GetCustomAttribute<FilePathAttribute>());
                        string inpath2 = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        string p2 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("hconcat").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p2);
                            
                        return Plgn_OpenCV.hconcat(inpath, inpath2, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // Same key set as hconcat. Only the method name used for reflection and for the
                // call changes.
                case "vconcat":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("vconcat").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["inpath2"] == "null" | args["inpath2"] == "null!" | args["inpath2"] == "NULL" | args["inpath2"] == "None" ? null : args["inpath2"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("vconcat").GetParameters().First(x => x.Name.Equals("inpath2")).GetCustomAttribute<FilePathAttribute>());
                        string inpath2 = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                        string p2 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("vconcat").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p2);
                            
                        return Plgn_OpenCV.vconcat(inpath, inpath2, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
                // The last listed command, and it reads only the two path keys.
                case "transpose":
                    {
                    return await Task.Run(async () => {

                        string p0 = await FileTools.GetFullPathFromScriptFolder(args["inpath"] == "null" | args["inpath"] == "null!" | args["inpath"] == "NULL" | args["inpath"] == "None" ? null : args["inpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("transpose").GetParameters().First(x => x.Name.Equals("inpath")).GetCustomAttribute<FilePathAttribute>());
                        string inpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p0);
                        string p1 = await FileTools.GetFullPathFromScriptFolder(args["outpath"] == "null" | args["outpath"] == "null!" | args["outpath"] == "NULL" | args["outpath"] == "None" ? null : args["outpath"], PluginBase._Connector, typeof(Work.Plgn_OpenCV).GetMethod("transpose").GetParameters().First(x => x.Name.Equals("outpath")).GetCustomAttribute<FilePathAttribute>());
                        string outpath = XHEPluginsCommon.StringObjectConverter.convert_from_string<string>(p1);
                            
                        // As in every command case, the bool returned here becomes the reply
                        // string through the ContinueWith continuation.
                        return Plgn_OpenCV.transpose(inpath, outpath);
                    
                    }).ContinueWith(x => XHEPluginsCommon.StringObjectConverter.convert_to_string<bool>(x.Result));

                }
			}
            // Reached only when no case matched, because every case returns from inside its own
            // block. An unknown name is therefore reported to the caller as this plain string,
            // with no exception.
            return "command not found";
		}
    }
}
