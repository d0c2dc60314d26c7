/*
 * Wraps a two-input bitwise XOR as a workflow activity. Execute reads two input paths and an
 * output path from the context and forwards them to Plgn_OpenCV.bitwise_xor. The bool that call
 * returns becomes the activity's result. The activity is exported through MEF and named from
 * resources under the Convert category.
 */
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    /// <summary>
    /// All three path arguments carry RequiredArgument, so the workflow cannot validate with any of
    /// them unbound.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseXor))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(BitwiseXor))]
    [LocalizedDisplayName("ActivityDisplayName_BitwiseXor", typeof(BitwiseXor))]
    [LocalizedDescription("ActivityDescription_BitwiseXor", typeof(BitwiseXor))]
    public sealed class BitwiseXor : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseXor))]
        [LocalizedCategory("Main", typeof(BitwiseXor))]
        [LocalizedDisplayName("Inpath", typeof(BitwiseXor))]
        [LocalizedDescription("Description_Inpath", typeof(BitwiseXor))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseXor))]
        [LocalizedCategory("Main", typeof(BitwiseXor))]
        [LocalizedDisplayName("Inpath2", typeof(BitwiseXor))]
        [LocalizedDescription("Description_Inpath2", typeof(BitwiseXor))]
        [RequiredArgument]
        public InArgument<string> Inpath2 { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseXor))]
        [LocalizedCategory("Main", typeof(BitwiseXor))]
        [LocalizedDisplayName("Outpath", typeof(BitwiseXor))]
        [LocalizedDescription("Description_Outpath", typeof(BitwiseXor))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        public BitwiseXor()
        {
            // For example, resources P and X give the display name "P:X".
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_BitwiseXor;
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // The paths are passed positionally as first input, second input, output. Since all
            // are strings, a wrong order is not caught by the compiler.
            return Plgn_OpenCV.bitwise_xor(Inpath.Get(context), Inpath2.Get(context), Outpath.Get(context));
        }
    }
}
