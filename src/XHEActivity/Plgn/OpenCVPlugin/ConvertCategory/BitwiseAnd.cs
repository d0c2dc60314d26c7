/*
 * Wraps a two-input bitwise AND as a workflow activity. Execute reads two input paths and an
 * output path from the context and passes them to Plgn_OpenCV.bitwise_and. The bool that call
 * returns becomes the activity's result. MEF export and resource-keyed attributes make the
 * activity discoverable and give it a localized name and description.
 */
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    /// <summary>
    /// All three path arguments are required, so the workflow fails validation unless each is
    /// bound.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseAnd))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(BitwiseAnd))]
    [LocalizedDisplayName("ActivityDisplayName_BitwiseAnd", typeof(BitwiseAnd))]
    [LocalizedDescription("ActivityDescription_BitwiseAnd", typeof(BitwiseAnd))]
    public sealed class BitwiseAnd : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseAnd))]
        [LocalizedCategory("Main", typeof(BitwiseAnd))]
        [LocalizedDisplayName("Inpath", typeof(BitwiseAnd))]
        [LocalizedDescription("Description_Inpath", typeof(BitwiseAnd))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseAnd))]
        [LocalizedCategory("Main", typeof(BitwiseAnd))]
        [LocalizedDisplayName("Inpath2", typeof(BitwiseAnd))]
        [LocalizedDescription("Description_Inpath2", typeof(BitwiseAnd))]
        [RequiredArgument]
        public InArgument<string> Inpath2 { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseAnd))]
        [LocalizedCategory("Main", typeof(BitwiseAnd))]
        [LocalizedDisplayName("Outpath", typeof(BitwiseAnd))]
        [LocalizedDescription("Description_Outpath", typeof(BitwiseAnd))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        public BitwiseAnd()
        {
            // For example, resources P and B give the display name "P:B".
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_BitwiseAnd;
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // All three arguments are strings, so the compiler cannot catch a wrong order. The
            // order is first input, second input, then output.
            return Plgn_OpenCV.bitwise_and(Inpath.Get(context), Inpath2.Get(context), Outpath.Get(context));
        }
    }
}
