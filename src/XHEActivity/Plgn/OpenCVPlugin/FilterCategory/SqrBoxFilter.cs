/*
 * A workflow activity, exported as an Activity for composition, with the same nine arguments as
 * BoxFilter but forwarding them to Plgn_OpenCV.sqr_box_filter and returning that bool as its
 * Result. The paths, Depth, Width and Height are RequiredArgument and checked by workflow
 * validation; X, Y, Normalize and BorderType are optional. Every value is read from the context on
 * each run, so the instance holds no per-run state.
 */
using OpenCV.Properties;
using Plgn_OpenCV_Object.Work;
using System.ComponentModel.Composition;
using System.Activities;
using XHEPluginsCommon.Attributes;
using Emgu.CV.CvEnum;

namespace XHEActivity.Plgn.OpenCVPlugin.FilterCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
    [LocalizedCategory("ActivityCategory_Filter", typeof(SqrBoxFilter))]
    [LocalizedDisplayName("ActivityDisplayName_SqrBoxFilter", typeof(SqrBoxFilter))]
    [LocalizedDescription("ActivityDescription_SqrBoxFilter", typeof(SqrBoxFilter))]
    public sealed class SqrBoxFilter : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("Inpath", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_Inpath", typeof(SqrBoxFilter))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("Outpath", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_Outpath", typeof(SqrBoxFilter))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }


        /// <summary>
        /// The required depth enum from Emgu.CV.CvEnum, sent as the third argument.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("Depth", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_Depth", typeof(SqrBoxFilter))]
        [RequiredArgument]
        public InArgument<DepthType> Depth { get; set; }


        /// <summary>
        /// Width is the fourth argument and Height below is the fifth. Both are unchecked ints
        /// here, so zero or negative values reach sqr_box_filter as given.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("Width", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_Width", typeof(SqrBoxFilter))]
        [RequiredArgument]
        public InArgument<int> Width { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("Height", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_Height", typeof(SqrBoxFilter))]
        [RequiredArgument]
        public InArgument<int> Height { get; set; }


        /// <summary>
        /// X, and Y below, are optional ints passed sixth and seventh, with no check against the
        /// width and height.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("X", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_X", typeof(SqrBoxFilter))]
        public InArgument<int> X { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("Y", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_Y", typeof(SqrBoxFilter))]
        public InArgument<int> Y { get; set; }


        /// <summary>
        /// Normalize goes eighth and BorderType below goes ninth; both are optional.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("Normalize", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_Normalize", typeof(SqrBoxFilter))]
        public InArgument<bool> Normalize { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(SqrBoxFilter))]
        [LocalizedCategory("Main", typeof(SqrBoxFilter))]
        [LocalizedDisplayName("BorderType", typeof(SqrBoxFilter))]
        [LocalizedDescription("Description_BorderType", typeof(SqrBoxFilter))]
        public InArgument<BorderType> BorderType { get; set; }

        public SqrBoxFilter()
        {
            // As in the other activities, the shown name is two resource strings joined by a
            // colon, so A and B give A:B.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_SqrBoxFilter;
        }
        protected override bool Execute(CodeActivityContext context)
        {
            // The nine Get calls run left to right and bind by position to sqr_box_filter. Width,
            // Height, X and Y are all int, so reordering them would compile and silently change
            // their meaning; keep this list in step with the parameter order.
            return Plgn_OpenCV.sqr_box_filter(Inpath.Get(context), Outpath.Get(context), Depth.Get(context), Width.Get(context), Height.Get(context), X.Get(context), Y.Get(context), Normalize.Get(context), BorderType.Get(context));
        }
    }
}
