/*
 * Workflow activity that reads an input path, an output path and an integer size from its bound
 * arguments and passes them to Plgn_OpenCV.smooth_median. That call's bool becomes the activity
 * result. The attributes bind the category, display names and descriptions to localized resource
 * keys.
 */
using OpenCV.Properties;
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;


namespace XHEActivity.Plgn.OpenCVPlugin.SmoothCategory
{
    /// <summary>
    /// MEF picks up this class through its Export as an Activity, so the contract type must stay
    /// Activity.
    /// </summary>
    [Export(typeof(Activity))] //メイン情報のみです変更しないでください
    [LocalizedPluginDisplayName("plugin_display_name", typeof(SmoothMedian))]
    [LocalizedCategory("ActivityCategory_Smooth", typeof(SmoothMedian))]
    [LocalizedDisplayName("ActivityDisplayName_SmoothMedian", typeof(SmoothMedian))]
    [LocalizedDescription("ActivityDescription_SmoothMedian", typeof(SmoothMedian))]
    public sealed class SmoothMedian : CodeActivity<bool>
    {
        /// <summary>
        /// Workflow validation rejects the activity if this argument is left unbound.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(SmoothMedian))]
        [LocalizedCategory("Main", typeof(SmoothMedian))]
        [LocalizedDisplayName("Inpath", typeof(SmoothMedian))]
        [LocalizedDescription("Description_Inpath", typeof(SmoothMedian))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(SmoothMedian))]
        [LocalizedCategory("Main", typeof(SmoothMedian))]
        [LocalizedDisplayName("Outpath", typeof(SmoothMedian))]
        [LocalizedDescription("Description_Outpath", typeof(SmoothMedian))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// The size is passed through unchanged, with no range check here.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(SmoothMedian))]
        [LocalizedCategory("Main", typeof(SmoothMedian))]
        [LocalizedDisplayName("Size", typeof(SmoothMedian))]
        [LocalizedDescription("Description_Size", typeof(SmoothMedian))]
        [RequiredArgument]
        public InArgument<int> Size { get; set; }

        /// <summary>
        /// The display name is built from two resources joined by a colon, so "A" and "B" give
        /// "A:B".
        /// </summary>
        public SmoothMedian()
        {
            this.DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_SmoothMedian; //パレットに表示する名称
        }
        /// <summary>
        /// Arguments are read from the context on each run, so every execution sees its own bound
        /// values.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            //アダプターDLLのメインメソッドを呼び出す
            return Plgn_OpenCV.smooth_median(this.Inpath.Get(context), this.Outpath.Get(context), this.Size.Get(context));
        }
    }

}
