/*
 * Wraps a single-input bitwise NOT as a workflow activity. Execute reads an input path and an
 * output path and passes them to Plgn_OpenCV.bitwise_not. The bool that call returns becomes the
 * activity's result, and the attributes supply localized naming and the MEF export.
 */
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseNot))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(BitwiseNot))]
    [LocalizedDisplayName("ActivityDisplayName_BitwiseNot", typeof(BitwiseNot))]
    [LocalizedDescription("ActivityDescription_BitwiseNot", typeof(BitwiseNot))]
    public sealed class BitwiseNot : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseNot))]
        [LocalizedCategory("Main", typeof(BitwiseNot))]
        [LocalizedDisplayName("Inpath", typeof(BitwiseNot))]
        [LocalizedDescription("Description_Inpath", typeof(BitwiseNot))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(BitwiseNot))]
        [LocalizedCategory("Main", typeof(BitwiseNot))]
        [LocalizedDisplayName("Outpath", typeof(BitwiseNot))]
        [LocalizedDescription("Description_Outpath", typeof(BitwiseNot))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        public BitwiseNot()
        {
            // The display name is the plugin name and the activity name joined by a colon.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_BitwiseNot;
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // Both arguments are strings, so swapping input and output would compile but hand the
            // plugin the wrong paths.
            return Plgn_OpenCV.bitwise_not(Inpath.Get(context), Outpath.Get(context));
        }
    }
}
