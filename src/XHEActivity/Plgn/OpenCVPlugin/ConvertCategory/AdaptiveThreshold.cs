/*
 * Exposes an adaptive-threshold image operation as a workflow activity. The designer binds seven
 * arguments. At run time Execute reads each one from the context and passes them, in a fixed
 * order, to Plgn_OpenCV.adaptive_threshold, and that call's bool becomes the activity's result.
 * The class is exported through MEF as an Activity, so a host importing Activity exports can
 * discover it. The Localized attributes give resource keys for the activity's name, category and
 * description.
 */
using Emgu.CV.CvEnum;
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    /// <summary>
    /// Every argument below has RequiredArgument, so workflow validation reports an error for any
    /// one left unbound, and Execute never runs with an unset input here.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(AdaptiveThreshold))]
    [LocalizedDisplayName("ActivityDisplayName_AdaptiveThreshold", typeof(AdaptiveThreshold))]
    [LocalizedDescription("ActivityDescription_AdaptiveThreshold", typeof(AdaptiveThreshold))]
    public sealed class AdaptiveThreshold : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
        [LocalizedCategory("Main", typeof(AdaptiveThreshold))]
        [LocalizedDisplayName("Inpath", typeof(AdaptiveThreshold))]
        [LocalizedDescription("Description_Inpath", typeof(AdaptiveThreshold))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
        [LocalizedCategory("Main", typeof(AdaptiveThreshold))]
        [LocalizedDisplayName("Outpath", typeof(AdaptiveThreshold))]
        [LocalizedDescription("Description_Outpath", typeof(AdaptiveThreshold))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
        [LocalizedCategory("Main", typeof(AdaptiveThreshold))]
        [LocalizedDisplayName("MaxValue", typeof(AdaptiveThreshold))]
        [LocalizedDescription("Description_MaxValue", typeof(AdaptiveThreshold))]
        [RequiredArgument]
        public InArgument<double> MaxValue { get; set; }

        /// <summary>
        /// The property has the same name as the Emgu enum. Inside InArgument&lt;&gt; the name is
        /// resolved as a type, so it means the enum. In Execute, AdaptiveThresholdType.Get is an
        /// expression, so it means this property.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
        [LocalizedCategory("Main", typeof(AdaptiveThreshold))]
        [LocalizedDisplayName("AdaptiveThresholdType", typeof(AdaptiveThreshold))]
        [LocalizedDescription("Description_AdaptiveThresholdType", typeof(AdaptiveThreshold))]
        [RequiredArgument]
        public InArgument<AdaptiveThresholdType> AdaptiveThresholdType { get; set; }

        /// <summary>
        /// The same name rule applies here: the type argument is the Emgu ThresholdType enum, while
        /// ThresholdType.Get in Execute reads this property.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
        [LocalizedCategory("Main", typeof(AdaptiveThreshold))]
        [LocalizedDisplayName("ThresholdType", typeof(AdaptiveThreshold))]
        [LocalizedDescription("Description_ThresholdType", typeof(AdaptiveThreshold))]
        [RequiredArgument]

        public InArgument<ThresholdType> ThresholdType { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
        [LocalizedCategory("Main", typeof(AdaptiveThreshold))]
        [LocalizedDisplayName("BlockSize", typeof(AdaptiveThreshold))]
        [LocalizedDescription("Description_BlockSize", typeof(AdaptiveThreshold))]
        [RequiredArgument]
        public InArgument<int> BlockSize { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(AdaptiveThreshold))]
        [LocalizedCategory("Main", typeof(AdaptiveThreshold))]
        [LocalizedDisplayName("Param1", typeof(AdaptiveThreshold))]
        [LocalizedDescription("Description_Param1", typeof(AdaptiveThreshold))]
        [RequiredArgument]
        public InArgument<double> Param1 { get; set; }

        public AdaptiveThreshold()
        {
           
            // The name joins two resource strings with a colon. If they read P and A, the activity
            // shows as "P:A".
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_AdaptiveThreshold;
        }

        /// <summary>
        /// Runs synchronously. Whatever bool the plugin call returns is stored as the activity's
        /// Result, with no further checks.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            // Arguments are positional. MaxValue and Param1 are both double, and Inpath and
            // Outpath are both string, so swapping either pair would still compile but would
            // change what the plugin receives.
            return Plgn_OpenCV.adaptive_threshold(Inpath.Get(context), Outpath.Get(context), MaxValue.Get(context), AdaptiveThresholdType.Get(context), ThresholdType.Get(context), BlockSize.Get(context), Param1.Get(context));
        }
    }
}
