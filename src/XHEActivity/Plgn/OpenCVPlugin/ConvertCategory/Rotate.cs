/*
 * Wraps an image rotation as a workflow activity. Only the input path, output path and angle are
 * required. The other eight arguments, covering output size, scale, centre point, interpolation,
 * warp method and border handling, may be left unbound. Execute reads all eleven values from the
 * context and passes them in a fixed order to Plgn_OpenCV.rotate. The bool that call returns
 * becomes the activity's result. The class is exported through MEF and named from resources.
 */
using Emgu.CV.CvEnum;
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Rotate))]
    [LocalizedDisplayName("ActivityDisplayName_Rotate", typeof(Rotate))]
    [LocalizedDescription("ActivityDescription_Rotate", typeof(Rotate))]
    public sealed class Rotate : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("Inpath", typeof(Rotate))]
        [LocalizedDescription("Description_Inpath", typeof(Rotate))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("Outpath", typeof(Rotate))]
        [LocalizedDescription("Description_Outpath", typeof(Rotate))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("Angle", typeof(Rotate))]
        [LocalizedDescription("Description_Angle", typeof(Rotate))]
        [RequiredArgument]
        public InArgument<double> Angle { get; set; }

        /// <summary>
        /// From here on, no argument has RequiredArgument. An unbound InArgument evaluates to
        /// default(T), so Execute still passes 0 for OutputWidth, OutputHeight, Scale, X and Y, and
        /// the enum value 0 for Interpolation, WarpMethod and BorderType.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("OutputWidth", typeof(Rotate))]
        [LocalizedDescription("Description_OutputWidth", typeof(Rotate))]
        public InArgument<int> OutputWidth { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("OutputHeight", typeof(Rotate))]
        [LocalizedDescription("Description_OutputHeight", typeof(Rotate))]
        public InArgument<int> OutputHeight { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("Scale", typeof(Rotate))]
        [LocalizedDescription("Description_Scale", typeof(Rotate))]
        public InArgument<double> Scale { get; set; }

        /// <summary>
        /// X and Y are float, while Angle and Scale are double. Their types must match the plugin's
        /// parameters, or the call would need a cast.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("X", typeof(Rotate))]
        [LocalizedDescription("Description_X", typeof(Rotate))]
        public InArgument<float> X { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("Y", typeof(Rotate))]
        [LocalizedDescription("Description_Y", typeof(Rotate))]
        public InArgument<float> Y { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("Interpolation", typeof(Rotate))]
        [LocalizedDescription("Description_Interpolation", typeof(Rotate))]
        public InArgument<Inter> Interpolation { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("WarpMethod", typeof(Rotate))]
        [LocalizedDescription("Description_WarpMethod", typeof(Rotate))]
        public InArgument<Warp> WarpMethod { get; set; }

        /// <summary>
        /// This property has the same name as the Emgu BorderType enum. The type argument resolves
        /// to the enum, and BorderType.Get in Execute reads this property.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Rotate))]
        [LocalizedCategory("Main", typeof(Rotate))]
        [LocalizedDisplayName("BorderType", typeof(Rotate))]
        [LocalizedDescription("Description_BorderType", typeof(Rotate))]
        public InArgument<BorderType> BorderType { get; set; }
        public Rotate()
        {
            // The display name is the plugin name and the activity name joined by a colon.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Rotate;
        }

        /// <summary>
        /// Reads every argument on each run, whether bound or not, and returns the plugin's bool
        /// unchanged as Result.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            // The order is Inpath, Outpath, Angle, OutputWidth, OutputHeight, Scale, X, Y,
            // Interpolation, WarpMethod, BorderType. Neighbouring pairs such as
            // OutputWidth/OutputHeight and X/Y share a type, so swapping them compiles silently.
            return Plgn_OpenCV.rotate(Inpath.Get(context), Outpath.Get(context), Angle.Get(context), OutputWidth.Get(context), OutputHeight.Get(context), Scale.Get(context), X.Get(context), Y.Get(context), Interpolation.Get(context), WarpMethod.Get(context), BorderType.Get(context));
        }
    }
}
