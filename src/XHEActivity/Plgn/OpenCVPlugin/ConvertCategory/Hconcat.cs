/*
 * A workflow activity that reads three string arguments from the running context and hands them to
 * Plgn_OpenCV.hconcat, returning that call's bool as the activity's Result. The Export attribute
 * lets composition hosts that import Activity pick it up without referencing this class directly.
 */
using OpenCV.Properties;
using Plgn_OpenCV_Object.Work;
using System.ComponentModel.Composition;
using System.Activities;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Hconcat))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Hconcat))]
    [LocalizedDisplayName("ActivityDisplayName_Hconcat", typeof(Hconcat))]
    [LocalizedDescription("ActivityDescription_Hconcat", typeof(Hconcat))]
    public sealed class Hconcat : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Hconcat))]
        [LocalizedCategory("Main", typeof(Hconcat))]
        [LocalizedDisplayName("Inpath", typeof(Hconcat))]
        [LocalizedDescription("Description_Inpath", typeof(Hconcat))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(Hconcat))]
        [LocalizedCategory("Main", typeof(Hconcat))]
        [LocalizedDisplayName("Inpath2", typeof(Hconcat))]
        [LocalizedDescription("Description_Inpath2", typeof(Hconcat))]
        [RequiredArgument]
        public InArgument<string> Inpath2 { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(Hconcat))]
        [LocalizedCategory("Main", typeof(Hconcat))]
        [LocalizedDisplayName("Outpath", typeof(Hconcat))]
        [LocalizedDescription("Description_Outpath", typeof(Hconcat))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        public Hconcat()
        {
            // The shown name is built at construction from two resource strings joined by a colon,
            // so values A and B give the name A:B.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_Hconcat;
        }
        protected override bool Execute(CodeActivityContext context)
        {
            // The values bind by position: Inpath, then Inpath2, then Outpath. All three are
            // RequiredArgument, so workflow validation reports any that is unbound before this
            // runs.
            return Plgn_OpenCV.hconcat(Inpath.Get(context), Inpath2.Get(context), Outpath.Get(context));
        }
    }
}
