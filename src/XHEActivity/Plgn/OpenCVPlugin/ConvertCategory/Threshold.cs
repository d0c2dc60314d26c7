/*
 * Wraps a fixed-level image threshold as a workflow activity. Execute reads the input path, output
 * path, threshold value, maximum value and threshold type from the context. It passes them in that
 * order to Plgn_OpenCV.threshold, and the bool that call returns becomes the activity's result.
 * Every argument is required, so validation blocks execution until all five are bound.
 */
using Emgu.CV.CvEnum;
using Plgn_OpenCV_Object.Work;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Threshold))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Threshold))]
    [LocalizedDisplayName("ActivityDisplayName_Threshold", typeof(Threshold))]
    [LocalizedDescription("ActivityDescription_Threshold", typeof(Threshold))]
    public sealed class Threshold : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Threshold))]
        [LocalizedCategory("Main", typeof(Threshold))]
        [LocalizedDisplayName("Inpath", typeof(Threshold))]
        [LocalizedDescription("Description_Inpath", typeof(Threshold))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Threshold))]
        [LocalizedCategory("Main", typeof(Threshold))]
        [LocalizedDisplayName("Outpath", typeof(Threshold))]
        [LocalizedDescription("Description_Outpath", typeof(Threshold))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// ThresholdVal and MaxValue are both double, so only their position in the Execute call
        /// tells them apart.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Threshold))]
        [LocalizedCategory("Main", typeof(Threshold))]
        [LocalizedDisplayName("ThresholdVal", typeof(Threshold))]
        [LocalizedDescription("Description_ThresholdVal", typeof(Threshold))]
        [RequiredArgument]
        public InArgument<double> ThresholdVal { get; set; }

        [LocalizedPluginDisplayName("plugin_display_name", typeof(Threshold))]
        [LocalizedCategory("Main", typeof(Threshold))]
        [LocalizedDisplayName("MaxValue", typeof(Threshold))]
        [LocalizedDescription("Description_MaxValue", typeof(Threshold))]
        [RequiredArgument]
        public InArgument<double> MaxValue { get; set; }

        /// <summary>
        /// The property has the same name as the Emgu ThresholdType enum. The type argument refers
        /// to the enum, while ThresholdType.Get in Execute reads this property.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Threshold))]
        [LocalizedCategory("Main", typeof(Threshold))]
        [LocalizedDisplayName("ThresholdType", typeof(Threshold))]
        [LocalizedDescription("Description_ThresholdType", typeof(Threshold))]
        [RequiredArgument]
       
        public InArgument<ThresholdType> ThresholdType { get; set; }

        public Threshold()
        {
            // For example, resources P and T give the display name "P:T".
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Threshold;
        }

        protected override bool Execute(CodeActivityContext context)
        {
            // The threshold value comes before the maximum value. Swapping them would compile,
            // because both are double, but would pass the plugin different numbers.
            return Plgn_OpenCV.threshold(Inpath.Get(context), Outpath.Get(context), ThresholdVal.Get(context), MaxValue.Get(context), ThresholdType.Get(context));
        }
    }
}
