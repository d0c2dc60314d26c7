/*
 * Wraps a two-input bitwise OR as a workflow activity. Execute reads two input paths and an output
 * path from the context and passes them to Plgn_OpenCV.bitwise_or. The bool that call returns
 * becomes the activity's result. The MEF export and localized attributes let a host list it under
 * the Convert category.
 */
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    /// <summary>
    /// Each of the three path arguments is required, so validation rejects the activity until all
    /// are bound.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseOr))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(BitwiseOr))]
    [LocalizedDisplayName("ActivityDisplayName_BitwiseOr", typeof(BitwiseOr))]
    [LocalizedDescription("ActivityDescription_BitwiseOr", typeof(BitwiseOr))]
    public sealed class BitwiseOr : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseOr))]
        [LocalizedCategory("Main", typeof(BitwiseOr))]
        [LocalizedDisplayName("Inpath", typeof(BitwiseOr))]
        [LocalizedDescription("Description_Inpath", typeof(BitwiseOr))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseOr))]
        [LocalizedCategory("Main", typeof(BitwiseOr))]
        [LocalizedDisplayName("Inpath2", typeof(BitwiseOr))]
        [LocalizedDescription("Description_Inpath2", typeof(BitwiseOr))]
        [RequiredArgument]
        public InArgument<string> Inpath2 { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseOr))]
        [LocalizedCategory("Main", typeof(BitwiseOr))]
        [LocalizedDisplayName("Outpath", typeof(BitwiseOr))]
        [LocalizedDescription("Description_Outpath", typeof(BitwiseOr))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        public BitwiseOr()
        {
            // The display name is the plugin name, a colon, then the activity name, both taken
            // from resources.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_BitwiseOr;
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // The order is first input, second input, then output. All are strings, so a wrong
            // order still compiles.
            return Plgn_OpenCV.bitwise_or(Inpath.Get(context), Inpath2.Get(context), Outpath.Get(context));
        }
    }
}
