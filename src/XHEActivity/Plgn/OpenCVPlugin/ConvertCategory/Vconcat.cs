/*
 * A workflow activity, exported as an Activity for composition, that reads Inpath, Inpath2 and
 * Outpath from the running context and feeds them to Plgn_OpenCV.vconcat, returning that call's
 * bool as its Result. It has the same shape as Hconcat and differs only in the helper it calls and
 * its resource keys.
 */
using OpenCV.Properties;
using Plgn_OpenCV_Object.Work;
using System.ComponentModel.Composition;
using System.Activities;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Vconcat))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Vconcat))]
    [LocalizedDisplayName("ActivityDisplayName_Vconcat", typeof(Vconcat))]
    [LocalizedDescription("ActivityDescription_Vconcat", typeof(Vconcat))]
    public sealed class Vconcat : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Vconcat))]
        [LocalizedCategory("Main", typeof(Vconcat))]
        [LocalizedDisplayName("Inpath", typeof(Vconcat))]
        [LocalizedDescription("Description_Inpath", typeof(Vconcat))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(Vconcat))]
        [LocalizedCategory("Main", typeof(Vconcat))]
        [LocalizedDisplayName("Inpath2", typeof(Vconcat))]
        [LocalizedDescription("Description_Inpath2", typeof(Vconcat))]
        [RequiredArgument]
        public InArgument<string> Inpath2 { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(Vconcat))]
        [LocalizedCategory("Main", typeof(Vconcat))]
        [LocalizedDisplayName("Outpath", typeof(Vconcat))]
        [LocalizedDescription("Description_Outpath", typeof(Vconcat))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        public Vconcat()
        {
            // The shown name is the plugin name and this activity's name resource joined by a
            // colon, so A and B give A:B.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_Vconcat;
        }
        protected override bool Execute(CodeActivityContext context)
        {
            // The three values bind by position, so swapping Inpath and Inpath2 here would swap
            // which input goes first to vconcat. Both are strings, so the compiler would not catch
            // that.
            return Plgn_OpenCV.vconcat(Inpath.Get(context), Inpath2.Get(context), Outpath.Get(context));
        }
    }
}
