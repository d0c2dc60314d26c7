/*
 * Exposes four image-filtering steps as workflow activities. A host discovers them through MEF and
 * lists them in a designer under one filter category. Each activity declares typed input
 * arguments, and their designer labels and descriptions come from resource keys. At run time,
 * Execute reads every argument from the CodeActivityContext and passes them in a fixed positional
 * order to one static method on Plgn_OpenCV_Object.Work.Plgn_OpenCV. That method's bool becomes
 * the activity's result, so success or failure is decided entirely by the called method. The
 * activities share no state with each other, and each run works only on the values bound for that
 * run.
 */
using System;
using System.Activities;
using System.ComponentModel.Composition;
using XHEPluginsCommon.Attributes;
using Emgu.CV.CvEnum;


namespace XHEActivity.Plgn.OpenCVPlugin.FilterCategory
{
    /// <summary>
    /// Workflow activity exported under the Activity contract, so an MEF container that imports
    /// Activity picks it up. The class-level attributes take resource member names through nameof,
    /// so renaming or deleting a resource entry breaks the build rather than failing a lookup at
    /// run time. It keeps no fields, and every input arrives through an InArgument.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(Filter2D))]
    [LocalizedCategory(nameof(OpenCV.Properties.Resources.ActivityCategory_Filter), typeof(Filter2D))]
    [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.ActivityDisplayName_Filter2D), typeof(Filter2D))]
    [LocalizedDescription(nameof(OpenCV.Properties.Resources.ActivityDescription_Filter2D), typeof(Filter2D))]
    public sealed class Filter2D : CodeActivity<bool>
    {
        /// <summary>
        /// Inpath and Outpath are marked RequiredArgument, so workflow validation reports an error
        /// when either is left unbound, before Execute can run.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(Filter2D))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(Filter2D))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Inpath), typeof(Filter2D))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Inpath), typeof(Filter2D))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(Filter2D))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(Filter2D))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Outpath), typeof(Filter2D))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Outpath), typeof(Filter2D))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// X and Y carry no RequiredArgument, so a workflow may leave them unbound. Both are int,
        /// so swapping them in the filter_2D call would still compile.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(Filter2D))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(Filter2D))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.X), typeof(Filter2D))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_X), typeof(Filter2D))]
        public InArgument<int> X { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(Filter2D))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(Filter2D))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Y), typeof(Filter2D))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Y), typeof(Filter2D))]
        public InArgument<int> Y { get; set; }

        /// <summary>
        /// Delta is optional and is forwarded unchanged as a double.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(Filter2D))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(Filter2D))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Delta), typeof(Filter2D))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Delta), typeof(Filter2D))]
        public InArgument<double> Delta { get; set; }

        /// <summary>
        /// Takes the Emgu.CV.CvEnum BorderType enum. The property reuses the type's name, which C#
        /// accepts because the generic argument is resolved as a type name.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(Filter2D))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(Filter2D))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.BorderType), typeof(Filter2D))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_BorderType), typeof(Filter2D))]
        public InArgument<BorderType> BorderType { get; set; }

        
        public Filter2D()
        {
            // Builds the default caption from resources at construction: plugin name, a colon,
            // then the activity name. With names "P" and "F" it would be "P:F". Because this runs
            // in the constructor, a DisplayName assigned afterwards replaces it.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_Filter2D;
        }

        /// <summary>
        /// Reads all six arguments from this run's context and forwards them positionally as
        /// Inpath, Outpath, X, Y, Delta, BorderType. This order must match filter_2D's parameter
        /// list. The returned bool becomes the activity's Result, and an exception thrown by the
        /// call faults the activity in the workflow runtime.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV_Object.Work.Plgn_OpenCV.filter_2D(Inpath.Get(context), Outpath.Get(context), X.Get(context), Y.Get(context), Delta.Get(context), BorderType.Get(context));
        }
    }

    /// <summary>
    /// Follows the same pattern as Filter2D but wraps filter_speckles. Here every argument is
    /// RequiredArgument, so the activity validates only when all five are bound.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(FilterSpeckles))]
    [LocalizedCategory(nameof(OpenCV.Properties.Resources.ActivityCategory_Filter), typeof(FilterSpeckles))]
    [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.ActivityDisplayName_FilterSpeckles), typeof(FilterSpeckles))]
    [LocalizedDescription(nameof(OpenCV.Properties.Resources.ActivityDescription_FilterSpeckles), typeof(FilterSpeckles))]
    public sealed class FilterSpeckles : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(FilterSpeckles))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(FilterSpeckles))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Inpath), typeof(FilterSpeckles))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Inpath), typeof(FilterSpeckles))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(FilterSpeckles))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(FilterSpeckles))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Outpath), typeof(FilterSpeckles))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Outpath), typeof(FilterSpeckles))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }
        /// <summary>
        /// NewVal and MaxDiff are both double, with the int MaxSpeckleSize between them in the
        /// call. Swapping NewVal and MaxDiff would therefore compile without complaint.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(FilterSpeckles))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(FilterSpeckles))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.NewVal), typeof(FilterSpeckles))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_NewVal), typeof(FilterSpeckles))]
        [RequiredArgument]
        public InArgument<double> NewVal { get; set; }

        /// <summary>
        /// MaxSpeckleSize is a required int and is passed as the fourth call argument.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(FilterSpeckles))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(FilterSpeckles))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.MaxSpeckleSize), typeof(FilterSpeckles))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_MaxSpeckleSize), typeof(FilterSpeckles))]
        [RequiredArgument]
        public InArgument<int> MaxSpeckleSize { get; set; }

        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(FilterSpeckles))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(FilterSpeckles))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.MaxDiff), typeof(FilterSpeckles))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_MaxDiff), typeof(FilterSpeckles))]
        [RequiredArgument]
        public InArgument<double> MaxDiff { get; set; }
        
        public FilterSpeckles()
        {
            // Builds the caption the same way as Filter2D, using this activity's own display-name
            // resource.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_FilterSpeckles;
        }

        /// <summary>
        /// Forwards Inpath, Outpath, NewVal, MaxSpeckleSize and MaxDiff in that order, and returns
        /// filter_speckles' bool as the Result.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV_Object.Work.Plgn_OpenCV.filter_speckles(Inpath.Get(context), Outpath.Get(context), NewVal.Get(context), MaxSpeckleSize.Get(context), MaxDiff.Get(context));
        }
    }

    /// <summary>
    /// Wraps edge_preserving_filter. Only the two paths are required; the flag and the two sigmas
    /// may be left unbound.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(EdgePreservingFilter))]
    [LocalizedCategory(nameof(OpenCV.Properties.Resources.ActivityCategory_Filter), typeof(EdgePreservingFilter))]
    [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.ActivityDisplayName_EdgePreservingFilter), typeof(EdgePreservingFilter))]
    [LocalizedDescription(nameof(OpenCV.Properties.Resources.ActivityDescription_EdgePreservingFilter), typeof(EdgePreservingFilter))]
    public sealed class EdgePreservingFilter : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(EdgePreservingFilter))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(EdgePreservingFilter))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Inpath), typeof(EdgePreservingFilter))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Inpath), typeof(EdgePreservingFilter))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(EdgePreservingFilter))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(EdgePreservingFilter))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Outpath), typeof(EdgePreservingFilter))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Outpath), typeof(EdgePreservingFilter))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Takes a value of Emgu's EdgePreservingFilterFlag enum and forwards it unchanged as the
        /// third call argument.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(EdgePreservingFilter))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(EdgePreservingFilter))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.EdgePreservingFilterFlags), typeof(EdgePreservingFilter))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_EdgePreservingFilterFlags), typeof(EdgePreservingFilter))]
        public InArgument<EdgePreservingFilterFlag> EdgePreservingFilterFlags { get; set; }

        /// <summary>
        /// SigmaS and SigmaR are float, unlike the double numeric inputs of the other activities
        /// here. They are passed in S-then-R order, and because both share one type, a swap would
        /// not be caught at compile time.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(EdgePreservingFilter))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(EdgePreservingFilter))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.SigmaS), typeof(EdgePreservingFilter))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_SigmaS), typeof(EdgePreservingFilter))]
        public InArgument<float> SigmaS { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(EdgePreservingFilter))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(EdgePreservingFilter))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.SigmaR), typeof(EdgePreservingFilter))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_SigmaR), typeof(EdgePreservingFilter))]
        public InArgument<float> SigmaR { get; set; }


        public EdgePreservingFilter()
        {
            // Builds the caption as plugin name, a colon, and this activity's display-name
            // resource.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_EdgePreservingFilter;
        }

        /// <summary>
        /// Forwards Inpath, Outpath, the flag, SigmaS and SigmaR in that order to
        /// edge_preserving_filter, and returns its bool as the Result.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV_Object.Work.Plgn_OpenCV.edge_preserving_filter(Inpath.Get(context), Outpath.Get(context), EdgePreservingFilterFlags.Get(context), SigmaS.Get(context), SigmaR.Get(context));
        }
    }

    /// <summary>
    /// Wraps pyr_mean_shift_filtering. All five arguments are required, so the workflow does not
    /// validate until Sp, Sr and MaxLevel are bound along with both paths.
    /// </summary>
    [Export(typeof(Activity))]
    [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(PyrMeanShiftFiltering))]
    [LocalizedCategory(nameof(OpenCV.Properties.Resources.ActivityCategory_Filter), typeof(PyrMeanShiftFiltering))]
    [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.ActivityDisplayName_PyrMeanShiftFiltering), typeof(PyrMeanShiftFiltering))]
    [LocalizedDescription(nameof(OpenCV.Properties.Resources.ActivityDescription_PyrMeanShiftFiltering), typeof(PyrMeanShiftFiltering))]
    public sealed class PyrMeanShiftFiltering : CodeActivity<bool>
    {
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(PyrMeanShiftFiltering))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(PyrMeanShiftFiltering))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Inpath), typeof(PyrMeanShiftFiltering))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Inpath), typeof(PyrMeanShiftFiltering))]
        [RequiredArgument]
        public InArgument<string> Inpath { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(PyrMeanShiftFiltering))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(PyrMeanShiftFiltering))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Outpath), typeof(PyrMeanShiftFiltering))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Outpath), typeof(PyrMeanShiftFiltering))]
        [RequiredArgument]
        public InArgument<string> Outpath { get; set; }

        /// <summary>
        /// Sp and Sr are both required doubles and go to the call in that order, Sp before Sr.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(PyrMeanShiftFiltering))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(PyrMeanShiftFiltering))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Sp), typeof(PyrMeanShiftFiltering))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Sp), typeof(PyrMeanShiftFiltering))]
        [RequiredArgument]
        public InArgument<double> Sp { get; set; }
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(PyrMeanShiftFiltering))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(PyrMeanShiftFiltering))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.Sr), typeof(PyrMeanShiftFiltering))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_Sr), typeof(PyrMeanShiftFiltering))]
        [RequiredArgument]
        public InArgument<double> Sr { get; set; }
        /// <summary>
        /// MaxLevel is a required int, forwarded as the last call argument.
        /// </summary>
        [LocalizedPluginDisplayName(nameof(OpenCV.Properties.Resources.plugin_display_name), typeof(PyrMeanShiftFiltering))]
        [LocalizedCategory(nameof(OpenCV.Properties.Resources.Main), typeof(PyrMeanShiftFiltering))]
        [LocalizedDisplayName(nameof(OpenCV.Properties.Resources.MaxLevel), typeof(PyrMeanShiftFiltering))]
        [LocalizedDescription(nameof(OpenCV.Properties.Resources.Description_MaxLevel), typeof(PyrMeanShiftFiltering))]
        [RequiredArgument]
        public InArgument<int> MaxLevel { get; set; }


        public PyrMeanShiftFiltering()
        {
            // Builds the caption as plugin name, a colon, and this activity's display-name
            // resource.
            DisplayName = OpenCV.Properties.Resources.plugin_display_name + ":" + OpenCV.Properties.Resources.ActivityDisplayName_PyrMeanShiftFiltering;
        }

        /// <summary>
        /// Reads the five arguments for this run and returns pyr_mean_shift_filtering's bool as the
        /// Result. Since Sp and Sr share a type, only their position in the call tells them apart.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            return Plgn_OpenCV_Object.Work.Plgn_OpenCV.pyr_mean_shift_filtering(Inpath.Get(context), Outpath.Get(context), Sp.Get(context), Sr.Get(context), MaxLevel.Get(context));
        }
    }
}
