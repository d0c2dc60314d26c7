/*
 * A workflow activity, exported as an Activity for composition, that reads two paths, a DepthType,
 * a width and height, X and Y integers, a Normalize flag and a BorderType from the context. It
 * forwards them to Plgn_OpenCV.box_filter and returns that bool as its Result. Only the paths,
 * Depth, Width and Height are RequiredArgument; a workflow can leave the remaining four unbound.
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
    [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
    [LocalizedCategory("ActivityCategory_Filter", typeof(BoxFilter))]
    [LocalizedDisplayName("ActivityDisplayName_BoxFilter", typeof(BoxFilter))]
    [LocalizedDescription("ActivityDescription_BoxFilter", typeof(BoxFilter))]
    public sealed class BoxFilter : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("Inpath", typeof(BoxFilter))]
        [LocalizedDescription("Description_Inpath", typeof(BoxFilter))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("Outpath", typeof(BoxFilter))]
        [LocalizedDescription("Description_Outpath", typeof(BoxFilter))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }


        /// <summary>
        /// The DepthType enum from Emgu.CV.CvEnum. It is required and goes through as box_filter's
        /// third argument.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("Depth", typeof(BoxFilter))]
        [LocalizedDescription("Description_Depth", typeof(BoxFilter))]
        [RequiredArgument]
        public InArgument<DepthType> Depth { get; set; }


        /// <summary>
        /// Width and Height are plain ints passed unchanged as the fourth and fifth arguments.
        /// Nothing here checks that they are positive.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("Width", typeof(BoxFilter))]
        [LocalizedDescription("Description_Width", typeof(BoxFilter))]
        [RequiredArgument]
        public InArgument<int> Width { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("Height", typeof(BoxFilter))]
        [LocalizedDescription("Description_Height", typeof(BoxFilter))]
        [RequiredArgument]
        public InArgument<int> Height { get; set; }


        /// <summary>
        /// X and Y are optional ints sent as the sixth and seventh arguments. The code neither
        /// links nor bounds them against Width and Height.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("X", typeof(BoxFilter))]
        [LocalizedDescription("Description_X", typeof(BoxFilter))]
        public InArgument<int> X { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("Y", typeof(BoxFilter))]
        [LocalizedDescription("Description_Y", typeof(BoxFilter))]
        public InArgument<int> Y { get; set; }


        /// <summary>
        /// An optional flag, passed as the eighth argument.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("Normalize", typeof(BoxFilter))]
        [LocalizedDescription("Description_Normalize", typeof(BoxFilter))]
        public InArgument<bool> Normalize { get; set; }


        /// <summary>
        /// An optional BorderType, the ninth and final argument to box_filter.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BoxFilter))]
        [LocalizedCategory("Main", typeof(BoxFilter))]
        [LocalizedDisplayName("BorderType", typeof(BoxFilter))]
        [LocalizedDescription("Description_BorderType", typeof(BoxFilter))]
        public InArgument<BorderType> BorderType { get; set; }

        public BoxFilter()
        {
            // The shown name is the plugin name resource, a colon, then this activity's name
            // resource, so A and B give A:B.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_BoxFilter;
        }
        protected override bool Execute(CodeActivityContext context)
        {
            // Width, Height, X and Y are all int, so the compiler would not catch two of them
            // swapped here. Keep this list in the same order as box_filter's parameters: paths,
            // Depth, Width, Height, X, Y, Normalize, BorderType.
            return Plgn_OpenCV.box_filter(Inpath.Get(context), Outpath.Get(context), Depth.Get(context), Width.Get(context), Height.Get(context), X.Get(context), Y.Get(context), Normalize.Get(context), BorderType.Get(context));
        }
    }
}
