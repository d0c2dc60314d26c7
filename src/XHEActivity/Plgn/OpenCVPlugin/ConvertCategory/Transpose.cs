/*
 * A workflow activity that passes its two string arguments, Inpath then Outpath, to
 * Plgn_OpenCV.transpose and returns that bool as its Result. The Export attribute lets composition
 * hosts discover it as an Activity.
 */
using OpenCV.Properties;
using Plgn_OpenCV_Object.Work;
using System.ComponentModel.Composition;
using System.Activities;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Transpose))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Transpose))]
    [LocalizedDisplayName("ActivityDisplayName_Transpose", typeof(Transpose))]
    [LocalizedDescription("ActivityDescription_Transpose", typeof(Transpose))]
    public sealed class Transpose : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Transpose))]
        [LocalizedCategory("Main", typeof(Transpose))]
        [LocalizedDisplayName("Inpath", typeof(Transpose))]
        [LocalizedDescription("Description_Inpath", typeof(Transpose))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(Transpose))]
        [LocalizedCategory("Main", typeof(Transpose))]
        [LocalizedDisplayName("Outpath", typeof(Transpose))]
        [LocalizedDescription("Description_Outpath", typeof(Transpose))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        public Transpose()
        {
            // The shown name is the plugin name resource and this activity's name resource joined
            // by a colon, the same pattern the sibling activities use.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_Transpose;
        }
        protected override bool Execute(CodeActivityContext context)
        {
            // Both arguments are RequiredArgument, so validation flags an unbound one before
            // Execute runs. Each is read fresh from the context on every execution.
            return Plgn_OpenCV.transpose(Inpath.Get(context), Outpath.Get(context));
        }
    }
}
