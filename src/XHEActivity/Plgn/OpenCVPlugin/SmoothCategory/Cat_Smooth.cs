/*
 * Exposes two smoothing steps, a blur and a Gaussian, as MEF-exported workflow activities grouped
 * under the smooth category. Each activity collects an input path, an output path, a kernel width
 * and height, two optional numeric settings, and an optional Emgu BorderType. In Execute it reads
 * these from the run's context and hands them positionally to a static method on
 * Plgn_OpenCV_Object.Work.Plgn_OpenCV. The activity's bool result is whatever that method returns.
 * Neither class holds state between runs.
 */
using System;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;
using Emgu.CV.CvEnum;

namespace XHEActivity.Plgn.OpenCVPlugin.SmoothCategory
{
    /// <summary>
    /// Exported under the Activity contract for MEF discovery. The attribute arguments are resource
    /// member names, which nameof checks at compile time.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
    [LocalizedCategory(nameof(OpenCV.Properties.Resources.ActivityCategory_Smooth), typeof(SmoothBlur))]
    [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.ActivityDisplayName_SmoothBlur), typeof(SmoothBlur))]
    [LocalizedDescription(nameof(OpenCV.Properties.Resources.ActivityDescription_SmoothBlur), typeof(SmoothBlur))]
    public sealed class SmoothBlur : CodeActivity<bool>
    {
        /// <summary>
        /// The paths and the kernel size are RequiredArgument, so validation flags the activity if
        /// any of these four is unbound.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothBlur))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Inpath), typeof(SmoothBlur))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Inpath), typeof(SmoothBlur))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothBlur))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Outpath), typeof(SmoothBlur))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Outpath), typeof(SmoothBlur))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Width and Height are both int and are sent as the third and fourth call arguments. Their
        /// order must match smooth_blur's parameters, because the compiler cannot tell them apart.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothBlur))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Width), typeof(SmoothBlur))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Width), typeof(SmoothBlur))]
        [RequiredArgument]
        public InArgument<int> Width { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothBlur))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Height), typeof(SmoothBlur))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Height), typeof(SmoothBlur))]
        [RequiredArgument]
        public InArgument<int> Height { get; set; }

        /// <summary>
        /// X and Y are optional ints, passed right after the kernel size.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothBlur))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.X), typeof(SmoothBlur))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_X), typeof(SmoothBlur))]
        public InArgument<int> X { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothBlur))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Y), typeof(SmoothBlur))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Y), typeof(SmoothBlur))]
        public InArgument<int> Y { get; set; }

        /// <summary>
        /// Optional border mode from Emgu.CV.CvEnum, forwarded as the last call argument.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothBlur))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothBlur))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.BorderType), typeof(SmoothBlur))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_BorderType), typeof(SmoothBlur))]
        public InArgument<BorderType> BorderType { get; set; }


        public SmoothBlur()
        {
            // The default caption is the plugin name, a colon and this activity's name, for
            // example "P:F" for names "P" and "F".
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_SmoothBlur;
        }

        /// <summary>
        /// Forwards Inpath, Outpath, Width, Height, X, Y and BorderType in that order. The returned
        /// bool becomes the Result, and an exception from smooth_blur faults the activity.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV_Object.Work.Plgn_OpenCV.smooth_blur(Inpath.Get(context), Outpath.Get(context), Width.Get(context), Height.Get(context), X.Get(context), Y.Get(context), BorderType.Get(context));
        }
    }

    /// <summary>
    /// Same shape as SmoothBlur, but it forwards two double sigmas to smooth_gaussian in place of
    /// SmoothBlur's two int values.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
    [LocalizedCategory(nameof(OpenCV.Properties.Resources.ActivityCategory_Smooth), typeof(SmoothGaussian))]
    [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.ActivityDisplayName_SmoothGaussian), typeof(SmoothGaussian))]
    [LocalizedDescription(nameof(OpenCV.Properties.Resources.ActivityDescription_SmoothGaussian), typeof(SmoothGaussian))]
    public sealed class SmoothGaussian : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothGaussian))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Inpath), typeof(SmoothGaussian))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Inpath), typeof(SmoothGaussian))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothGaussian))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Outpath), typeof(SmoothGaussian))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Outpath), typeof(SmoothGaussian))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Width and Height are required ints, passed in width-then-height order.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothGaussian))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Width), typeof(SmoothGaussian))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Width), typeof(SmoothGaussian))]
        [RequiredArgument]
        public InArgument<int> Width { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothGaussian))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Height), typeof(SmoothGaussian))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Height), typeof(SmoothGaussian))]
        [RequiredArgument]
        public InArgument<int> Height { get; set; }

        /// <summary>
        /// SigmaX and SigmaY are optional doubles. Because they share a type, only their position
        /// in the call distinguishes them.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothGaussian))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.SigmaX), typeof(SmoothGaussian))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_SigmaX), typeof(SmoothGaussian))]
        public InArgument<double> SigmaX { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothGaussian))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.SigmaY), typeof(SmoothGaussian))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_SigmaY), typeof(SmoothGaussian))]
        public InArgument<double> SigmaY { get; set; }

        /// <summary>
        /// Optional Emgu border mode, forwarded unchanged as the final argument.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(SmoothGaussian))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(SmoothGaussian))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.BorderType), typeof(SmoothGaussian))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_BorderType), typeof(SmoothGaussian))]
        public InArgument<BorderType> BorderType { get; set; }


        public SmoothGaussian()
        {
            // Builds the caption from the plugin name and the Gaussian activity's name, joined by
            // a colon.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_SmoothGaussian;
        }

        /// <summary>
        /// Forwards Inpath, Outpath, Width, Height, SigmaX, SigmaY and BorderType in that order,
        /// and returns smooth_gaussian's bool as the Result.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV_Object.Work.Plgn_OpenCV.smooth_gaussian(Inpath.Get(context), Outpath.Get(context), Width.Get(context), Height.Get(context), SigmaX.Get(context), SigmaY.Get(context), BorderType.Get(context));
        }
    }
}
