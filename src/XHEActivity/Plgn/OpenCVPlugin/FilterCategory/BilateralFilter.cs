/*
 * A workflow activity, exported as an Activity for composition, that gathers two path strings,
 * three integers and a BorderType from the running context. It passes them all to
 * Plgn_OpenCV.bilateral_filter and returns that bool as its Result. The properties are only
 * argument slots: no value is kept on the instance between executions, and each run reads fresh
 * values.
 */
using OpenCV.Properties;
using Plgn_OpenCV_Object.Work;
using System.ComponentModel.Composition;
using System.Activities;
using XHEPluginsCommon.Attributes;
using Emgu.CV.CvEnum;

namespace XHEActivity.Plgn.OpenCVPlugin.FilterCategory
{
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(BilateralFilter))]
    [LocalizedCategory("ActivityCategory_Filter", typeof(BilateralFilter))]
    [LocalizedDisplayName("ActivityDisplayName_BilateralFilter", typeof(BilateralFilter))]
    [LocalizedDescription("ActivityDescription_BilateralFilter", typeof(BilateralFilter))]
    public sealed class BilateralFilter : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BilateralFilter))]
        [LocalizedCategory("Main", typeof(BilateralFilter))]
        [LocalizedDisplayName("Inpath", typeof(BilateralFilter))]
        [LocalizedDescription("Description_Inpath", typeof(BilateralFilter))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(BilateralFilter))]
        [LocalizedCategory("Main", typeof(BilateralFilter))]
        [LocalizedDisplayName("Outpath", typeof(BilateralFilter))]
        [LocalizedDescription("Description_Outpath", typeof(BilateralFilter))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }


        /// <summary>
        /// A plain int with no range check here. Whatever the workflow supplies goes straight
        /// through as bilateral_filter's third argument.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BilateralFilter))]
        [LocalizedCategory("Main", typeof(BilateralFilter))]
        [LocalizedDisplayName("KernelSize", typeof(BilateralFilter))]
        [LocalizedDescription("Description_KernelSize", typeof(BilateralFilter))]
        [RequiredArgument]
        public InArgument<int> KernelSize { get; set; }


        /// <summary>
        /// Like KernelSize, ColorSigma is passed through unchecked as the fourth argument.
        /// SpaceSigma below follows as the fifth.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BilateralFilter))]
        [LocalizedCategory("Main", typeof(BilateralFilter))]
        [LocalizedDisplayName("ColorSigma", typeof(BilateralFilter))]
        [LocalizedDescription("Description_ColorSigma", typeof(BilateralFilter))]
        [RequiredArgument]
        public InArgument<int> ColorSigma { get; set; }


        [LocalizedPluginDisplayName("plugin_display_name", typeof(BilateralFilter))]
        [LocalizedCategory("Main", typeof(BilateralFilter))]
        [LocalizedDisplayName("SpaceSigma", typeof(BilateralFilter))]
        [LocalizedDescription("Description_SpaceSigma", typeof(BilateralFilter))]
        [RequiredArgument]
        public InArgument<int> SpaceSigma { get; set; }


        /// <summary>
        /// Unlike the other arguments, this one lacks RequiredArgument, so a workflow may leave it
        /// unbound. Its type is the BorderType enum from Emgu.CV.CvEnum.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(BilateralFilter))]
        [LocalizedCategory("Main", typeof(BilateralFilter))]
        [LocalizedDisplayName("BorderType", typeof(BilateralFilter))]
        [LocalizedDescription("Description_BorderType", typeof(BilateralFilter))]
        public InArgument<BorderType> BorderType { get; set; }

        public BilateralFilter()
        {
            // The shown name is the plugin name resource, a colon, then this activity's name
            // resource.
            DisplayName = Resources.plugin_display_name + ":" + Resources.ActivityDisplayName_BilateralFilter;
        }
        protected override bool Execute(CodeActivityContext context)
        {
            // The order must match bilateral_filter's parameters: the two paths, then KernelSize,
            // ColorSigma, SpaceSigma and BorderType. Swapping the two sigma reads would compile
            // and silently exchange them, since both are int.
            return Plgn_OpenCV.bilateral_filter(Inpath.Get(context), Outpath.Get(context), KernelSize.Get(context), ColorSigma.Get(context), SpaceSigma.Get(context), BorderType.Get(context));
        }
    }
}
