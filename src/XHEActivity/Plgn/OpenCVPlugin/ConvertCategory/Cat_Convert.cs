/*
 * Defines workflow activities that each run one image conversion and are exported through MEF as
 * System.Activities.Activity. Each Execute reads its bound InArgument values from the
 * CodeActivityContext and passes them by position to a static method on Plgn_OpenCV. That method's
 * bool becomes the activity's result. Each class has only argument properties, so no state carries
 * over between executions. Each constructor builds the visible DisplayName from two resource
 * strings, while the Localized* attributes name resource keys for the designer's category, display
 * name and description.
 */
using System.Activities;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Design;
using System.Windows;
using Plgn_OpenCV_Object.Work;
using XHEPluginsCommon.Attributes;
using Emgu;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace XHEActivity.Plgn.OpenCVPlugin.ConvertCategory
{
    #region ToGrayscale

    /// <summary>
    /// Activity that hands a source and destination path to Plgn_OpenCV.to_grayscale and yields
    /// that call's bool result. Export makes it discoverable by any MEF catalog that imports
    /// Activity.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]

    [LocalizedPluginDisplayName("plugin_display_name", typeof(ToGrayscale))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(ToGrayscale))]
    [LocalizedDisplayName("ActivityDisplayName_ToGrayscale", typeof(ToGrayscale))]
    [LocalizedDescription("ActivityDescription_ToGrayscale", typeof(ToGrayscale))]

    public sealed class ToGrayscale : CodeActivity<bool>
    {
        /// <summary>
        /// Source image path. RequiredArgument makes workflow validation report an error when
        /// nothing is bound here, so Execute is never reached with this argument unbound.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(ToGrayscale))]
        [LocalizedCategory("Main", typeof(ToGrayscale))]
        [LocalizedDisplayName("Inpath", typeof(ToGrayscale))]
        [LocalizedDescription("Description_Inpath", typeof(ToGrayscale))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        /// <summary>
        /// Destination path given to the conversion. The activity itself does not check it;
        /// whatever Plgn_OpenCV does with an existing or unwritable file decides the outcome.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(ToGrayscale))]
        [LocalizedCategory("Main", typeof(ToGrayscale))]
        [LocalizedDisplayName("Outpath", typeof(ToGrayscale))]
        [LocalizedDescription("Description_Outpath", typeof(ToGrayscale))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Overrides the default DisplayName, which would otherwise be the class name. For example,
        /// if the two resources were "OpenCV" and "Gray", the designer would show "OpenCV:Gray".
        /// </summary>
        public ToGrayscale()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_ToGrayscale;
        }

        /// <summary>
        /// Runs once per scheduled execution. The argument values are read from this context at
        /// that moment, not when the workflow was built.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.to_grayscale(Inpath.Get(context), Outpath.Get(context));
        }

    }
    #endregion

    #region Invert

    /// <summary>
    /// Same shape as ToGrayscale but calls Plgn_OpenCV.invert. Only the two path arguments are
    /// involved.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Invert))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Invert))]
    [LocalizedDisplayName("ActivityDisplayName_Invert", typeof(Invert))]
    [LocalizedDescription("ActivityDescription_Invert", typeof(Invert))]

    public sealed class Invert: CodeActivity<bool>
    {
        /// <summary>
        /// Source image path, validated as required before the workflow runs.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Invert))]
        [LocalizedCategory("Main", typeof(Invert))]
        [LocalizedDisplayName("Inpath", typeof(Invert))]
        [LocalizedDescription("Description_Inpath", typeof(Invert))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        /// <summary>
        /// Destination path, passed through unchanged as the second argument of Plgn_OpenCV.invert.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Invert))]
        [LocalizedCategory("Main", typeof(Invert))]
        [LocalizedDisplayName("Outpath", typeof(Invert))]
        [LocalizedDescription("Description_Outpath", typeof(Invert))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Composes the designer label from the shared plugin name and this activity's own resource
        /// string, joined by a single colon with no spaces.
        /// </summary>
        public Invert()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Invert;

        }

        /// <summary>
        /// Returns whatever Plgn_OpenCV.invert reports. Any exception it throws is not caught here,
        /// so it propagates to the workflow runtime as a fault of this activity.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.invert(Inpath.Get(context), Outpath.Get(context));
        }
    }
    #endregion

    #region Canny

    /// <summary>
    /// Activity that forwards two paths, two double thresholds, an aperture size and a gradient
    /// flag to Plgn_OpenCV.canny. Only the paths and thresholds are marked as required.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Canny))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Canny))]
    [LocalizedDisplayName("ActivityDisplayName_Canny", typeof(Canny))]
    [LocalizedDescription("ActivityDescription_Canny", typeof(Canny))]
    public sealed class Canny : CodeActivity<bool>
    {
        /// <summary>
        /// Source image path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Canny))]
        [LocalizedCategory("Main", typeof(Canny))]
        [LocalizedDisplayName("Inpath", typeof(Canny))]
        [LocalizedDescription("Description_Inpath", typeof(Canny))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        /// <summary>
        /// Destination path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Canny))]
        [LocalizedCategory("Main", typeof(Canny))]
        [LocalizedDisplayName("Outpath", typeof(Canny))]
        [LocalizedDescription("Description_Outpath", typeof(Canny))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }


        /// <summary>
        /// First threshold, read as a double and passed as the third positional argument.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Canny))]
        [LocalizedCategory("Main", typeof(Canny))]
        [LocalizedDisplayName("Threshold1", typeof(Canny))]
        [LocalizedDescription("Description_Threshold1", typeof(Canny))]
        [RequiredArgument]
        public InArgument<double> Threshold1 { get; set; }


        /// <summary>
        /// Second threshold, passed fourth. The two thresholds share a type, so swapping them in
        /// Execute would compile and silently change the call.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Canny))]
        [LocalizedCategory("Main", typeof(Canny))]
        [LocalizedDisplayName("Threshold2", typeof(Canny))]
        [LocalizedDescription("Description_Threshold2", typeof(Canny))]
        [RequiredArgument]
        public InArgument<double> Threshold2 { get; set; }


        /// <summary>
        /// Carries no RequiredArgument, so the designer lets it stay unbound. What the call does
        /// with such a value is left to Plgn_OpenCV.canny.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Canny))]
        [LocalizedCategory("Main", typeof(Canny))]
        [LocalizedDisplayName("ApertureSize", typeof(Canny))]
        [LocalizedDescription("Description_ApertureSize", typeof(Canny))]
        public InArgument<int> ApertureSize { get; set; }

        /// <summary>
        /// Optional flag forwarded as the last argument of Plgn_OpenCV.canny. Like ApertureSize, it
        /// is not validated as required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Canny))]
        [LocalizedCategory("Main", typeof(Canny))]
        [LocalizedDisplayName("L2Gradient", typeof(Canny))]
        [LocalizedDescription("Description_L2Gradient", typeof(Canny))]
        public InArgument<bool> L2Gradient { get; set; }

        /// <summary>
        /// Sets the designer label from the plugin name and the Canny display resource.
        /// </summary>
        public Canny()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Canny;
        }


        /// <summary>
        /// Argument order must match Plgn_OpenCV.canny exactly: in, out, Threshold1, Threshold2,
        /// ApertureSize, L2Gradient.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.canny(Inpath.Get(context), Outpath.Get(context), Threshold1.Get(context), Threshold2.Get(context), ApertureSize.Get(context), L2Gradient.Get(context));

        }
    }
    #endregion

    #region Dilate

    /// <summary>
    /// Activity that forwards two paths, two ints, an iteration count and a border mode to
    /// Plgn_OpenCV.dilate. Every one of its arguments is marked required.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Dilate))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Dilate))]
    [LocalizedDisplayName("ActivityDisplayName_Dilate", typeof(Dilate))]
    [LocalizedDescription("ActivityDescription_Dilate", typeof(Dilate))]
    public sealed class Dilate : CodeActivity<bool>
    {
        /// <summary>
        /// Source image path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Dilate))]
        [LocalizedCategory("Main", typeof(Dilate))]
        [LocalizedDisplayName("Inpath", typeof(Dilate))]
        [LocalizedDescription("Description_Inpath", typeof(Dilate))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        /// <summary>
        /// Destination path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Dilate))]
        [LocalizedCategory("Main", typeof(Dilate))]
        [LocalizedDisplayName("Outpath", typeof(Dilate))]
        [LocalizedDescription("Description_Outpath", typeof(Dilate))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// First int after the paths in the dilate call. Its meaning is fixed by
        /// Plgn_OpenCV.dilate, not here.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Dilate))]
        [LocalizedCategory("Main", typeof(Dilate))]
        [LocalizedDisplayName("X", typeof(Dilate))]
        [LocalizedDescription("Description_X", typeof(Dilate))]
        [RequiredArgument]
        public InArgument<int> X { get; set; }

        /// <summary>
        /// Second int after the paths. It sits next to X with the same type, so their order in
        /// Execute matters and is not checked by the compiler.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Dilate))]
        [LocalizedCategory("Main", typeof(Dilate))]
        [LocalizedDisplayName("Y", typeof(Dilate))]
        [LocalizedDescription("Description_Y", typeof(Dilate))]
        [RequiredArgument]
        public InArgument<int> Y { get; set; }

        /// <summary>
        /// Int passed fifth. No range is enforced here, so zero or negative values reach
        /// Plgn_OpenCV.dilate unchanged.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Dilate))]
        [LocalizedCategory("Main", typeof(Dilate))]
        [LocalizedDisplayName("Iterations", typeof(Dilate))]
        [LocalizedDescription("Description_Iterations", typeof(Dilate))]
        [RequiredArgument]
        public InArgument<int> Iterations { get; set; }

        /// <summary>
        /// The property shares its name with the Emgu.CV.CvEnum.BorderType enum it carries. Inside
        /// InArgument&lt;BorderType&gt; the name resolves to that enum type, not to the property.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Dilate))]
        [LocalizedCategory("Main", typeof(Dilate))]
        [LocalizedDisplayName("BorderType", typeof(Dilate))]
        [LocalizedDescription("Description_BorderType", typeof(Dilate))]
        [RequiredArgument]
        public InArgument<BorderType> BorderType { get; set; }

        /// <summary>
        /// Sets the designer label from the plugin name and the Dilate display resource.
        /// </summary>
        public Dilate()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Dilate;
        }
        

        /// <summary>
        /// Passes in, out, X, Y, Iterations and BorderType in that exact order. Reordering the int
        /// arguments would still compile but change behavior.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.dilate(Inpath.Get(context), Outpath.Get(context), X.Get(context), Y.Get(context), Iterations.Get(context), BorderType.Get(context));
        }
    }
    #endregion


    #region Resize

    /// <summary>
    /// Activity that forwards two paths, a target width and height, two scale factors and an Emgu
    /// interpolation mode to Plgn_OpenCV.resize. Only the paths and the width and height are
    /// required.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Resize))]
    [LocalizedDisplayName("ActivityDisplayName_Resize", typeof(Resize))]
    [LocalizedDescription("ActivityDescription_Resize", typeof(Resize))]
    public sealed class Resize : CodeActivity<bool>
    {
        /// <summary>
        /// Source image path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
        [LocalizedCategory("Main", typeof(Resize))]
        [LocalizedDisplayName("Inpath", typeof(Resize))]
        [LocalizedDescription("Description_Inpath", typeof(Resize))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        /// <summary>
        /// Destination path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
        [LocalizedCategory("Main", typeof(Resize))]
        [LocalizedDisplayName("Outpath", typeof(Resize))]
        [LocalizedDescription("Description_Outpath", typeof(Resize))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }
        /// <summary>
        /// Required int target width, passed third.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
        [LocalizedCategory("Main", typeof(Resize))]
        [LocalizedDisplayName("NewWidth", typeof(Resize))]
        [LocalizedDescription("Description_NewWidth", typeof(Resize))]
        [RequiredArgument]
        public InArgument<int> NewWidth { get; set; }


        /// <summary>
        /// Required int target height, passed fourth right after NewWidth. Both are ints, so their
        /// order in Execute must stay width then height.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
        [LocalizedCategory("Main", typeof(Resize))]
        [LocalizedDisplayName("NewHeight", typeof(Resize))]
        [LocalizedDescription("Description_NewHeight", typeof(Resize))]
        [RequiredArgument]
        public InArgument<int> NewHeight { get; set; }

        /// <summary>
        /// Optional double, not validated as required. How it combines with NewWidth and NewHeight
        /// is decided inside Plgn_OpenCV.resize.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
        [LocalizedCategory("Main", typeof(Resize))]
        [LocalizedDisplayName("Fx", typeof(Resize))]
        [LocalizedDescription("Description_Fx", typeof(Resize))]
        public InArgument<double> Fx { get; set; }

        /// <summary>
        /// Optional double passed right after Fx, again with no required-argument check.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
        [LocalizedCategory("Main", typeof(Resize))]
        [LocalizedDisplayName("Fy", typeof(Resize))]
        [LocalizedDescription("Description_Fy", typeof(Resize))]
        public InArgument<double> Fy { get; set; }

        /// <summary>
        /// Optional Emgu.CV.CvEnum.Inter value, forwarded as the last argument.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Resize))]
        [LocalizedCategory("Main", typeof(Resize))]
        [LocalizedDisplayName("Interpolation", typeof(Resize))]
        [LocalizedDescription("Description_Interpolation", typeof(Resize))]
        public InArgument<Inter> Interpolation { get; set; }

        /// <summary>
        /// Sets the designer label from the plugin name and the Resize display resource.
        /// </summary>
        public Resize()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Resize;
        }
       
        /// <summary>
        /// Forwards all seven values positionally: in, out, NewWidth, NewHeight, Fx, Fy,
        /// Interpolation.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.resize(Inpath.Get(context), Outpath.Get(context), NewWidth.Get(context), NewHeight.Get(context), Fx.Get(context), Fy.Get(context), Interpolation.Get(context));
        }
    }
    #endregion

    #region Crop

    /// <summary>
    /// Activity that forwards two paths and four required ints to Plgn_OpenCV.crop. The ints are
    /// named X, Y, Width and Height.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Crop))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Crop))]
    [LocalizedDisplayName("ActivityDisplayName_Crop", typeof(Crop))] 
    [LocalizedDescription("ActivityDescription_Crop", typeof(Crop))]
    public sealed class Crop : CodeActivity<bool>
    {
        /// <summary>
        /// Source image path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Crop))]
        [LocalizedCategory("Main", typeof(Crop))]
        [LocalizedDisplayName("Inpath", typeof(Crop))]
        [LocalizedDescription("Description_Inpath", typeof(Crop))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }


        /// <summary>
        /// Destination path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Crop))]
        [LocalizedCategory("Main", typeof(Crop))]
        [LocalizedDisplayName("Outpath", typeof(Crop))]
        [LocalizedDescription("Description_Outpath", typeof(Crop))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// First of four ints. The activity does no bounds checking against the image size; that is
        /// left to Plgn_OpenCV.crop.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Crop))]
        [LocalizedCategory("Main", typeof(Crop))]
        [LocalizedDisplayName("X", typeof(Crop))]
        [LocalizedDescription("Description_X", typeof(Crop))]
        [RequiredArgument]
        public InArgument<int> X { get; set; }

        /// <summary>
        /// Second int, passed directly after X.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Crop))]
        [LocalizedCategory("Main", typeof(Crop))]
        [LocalizedDisplayName("Y", typeof(Crop))]
        [LocalizedDescription("Description_Y", typeof(Crop))]
        [RequiredArgument]
        public InArgument<int> Y { get; set; }

        /// <summary>
        /// Third int. Zero or negative values are not rejected here.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Crop))]
        [LocalizedCategory("Main", typeof(Crop))]
        [LocalizedDisplayName("Width", typeof(Crop))]
        [LocalizedDescription("Description_Width", typeof(Crop))]
        [RequiredArgument]
        public InArgument<int> Width { get; set; }


        /// <summary>
        /// Fourth int, passed last.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Crop))]
        [LocalizedCategory("Main", typeof(Crop))]
        [LocalizedDisplayName("Height", typeof(Crop))]
        [LocalizedDescription("Description_Height", typeof(Crop))]
        [RequiredArgument]
        public InArgument<int> Height { get; set; }



        /// <summary>
        /// Sets the designer label from the plugin name and the Crop display resource.
        /// </summary>
        public Crop()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Crop;

        }

        /// <summary>
        /// All four ints share one type, so the order X, Y, Width, Height here must match the
        /// parameter order of Plgn_OpenCV.crop.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.crop(Inpath.Get(context), Outpath.Get(context), X.Get(context), Y.Get(context), Width.Get(context), Height.Get(context));
        }
    }
    #endregion

    #region Reshape

    /// <summary>
    /// Activity that forwards two paths plus a Channels and a Rows int to Plgn_OpenCV.reshape. Both
    /// ints are required.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Reshape))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Reshape))]
    [LocalizedDisplayName("ActivityDisplayName_Reshape", typeof(Reshape))]
    [LocalizedDescription("ActivityDescription_Reshape", typeof(Reshape))]
    public sealed class Reshape : CodeActivity<bool>
    {
        /// <summary>
        /// Source image path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Reshape))]
        [LocalizedCategory("Main", typeof(Reshape))]
        [LocalizedDisplayName("Inpath", typeof(Reshape))]
        [LocalizedDescription("Description_Inpath", typeof(Reshape))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        /// <summary>
        /// Destination path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Reshape))]
        [LocalizedCategory("Main", typeof(Reshape))]
        [LocalizedDisplayName("Outpath", typeof(Reshape))]
        [LocalizedDescription("Description_Outpath", typeof(Reshape))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Int passed third. Whether a given value is accepted for the image is up to
        /// Plgn_OpenCV.reshape.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Reshape))]
        [LocalizedCategory("Main", typeof(Reshape))]
        [LocalizedDisplayName("Channels", typeof(Reshape))]
        [LocalizedDescription("Description_Channels", typeof(Reshape))]
        [RequiredArgument]
        public InArgument<int> Channels { get; set; }


        /// <summary>
        /// Int passed fourth, after Channels. No relation between the two values is checked in this
        /// class.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Reshape))]
        [LocalizedCategory("Main", typeof(Reshape))]
        [LocalizedDisplayName("Rows", typeof(Reshape))]
        [LocalizedDescription("Description_Rows", typeof(Reshape))]
        [RequiredArgument]
        public InArgument<int> Rows { get; set; }

        /// <summary>
        /// Sets the designer label from the plugin name and the Reshape display resource.
        /// </summary>
        public Reshape()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Reshape;
        }

        /// <summary>
        /// Order is in, out, Channels, Rows. Both ints share a type, so swapping them would compile
        /// unnoticed.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.reshape(Inpath.Get(context), Outpath.Get(context), Channels.Get(context), Rows.Get(context));
        }
    }
    #endregion

    #region Split

    /// <summary>
    /// Activity that forwards two paths and one channel index to Plgn_OpenCV.split. It yields that
    /// call's bool result.
    /// </summary>
    [Export(typeof(System.Activities.Activity))]
    [LocalizedPluginDisplayName("plugin_display_name", typeof(Split))]
    [LocalizedCategory("ActivityCategory_Convert", typeof(Split))]
    [LocalizedDisplayName("ActivityDisplayName_Split", typeof(Split))]
    [LocalizedDescription("ActivityDescription_Split", typeof(Split))]
    public sealed class Split : CodeActivity<bool>
    {
        /// <summary>
        /// Source image path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Split))]
        [LocalizedCategory("Main", typeof(Split))]
        [LocalizedDisplayName("Inpath", typeof(Split))]
        [LocalizedDescription("Description_Inpath", typeof(Split))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }

        /// <summary>
        /// Destination path, required.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Split))]
        [LocalizedCategory("Main", typeof(Split))]
        [LocalizedDisplayName("Outpath", typeof(Split))]
        [LocalizedDescription("Description_Outpath", typeof(Split))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Required channel index. No range check happens here, so an index outside the image's
        /// channel count is passed through unchanged.
        /// </summary>
        [LocalizedPluginDisplayName("plugin_display_name", typeof(Split))]
        [LocalizedCategory("Main", typeof(Split))]
        [LocalizedDisplayName("Channel", typeof(Split))]
        [LocalizedDescription("Description_Channel", typeof(Split))]
        [RequiredArgument]
        public InArgument<int> Channel { get; set; }

        /// <summary>
        /// Sets the designer label from the plugin name and the Split display resource.
        /// </summary>
        public Split()
        {
            this.DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Split;
        }

        /// <summary>
        /// Forwards in, out and Channel. The bool result is whatever Plgn_OpenCV.split returns.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV.split(Inpath.Get(context), Outpath.Get(context), Channel.Get(context));
        }
    }
    #endregion



}
