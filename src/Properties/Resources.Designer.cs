// The strongly typed access to Resources.resx: the resource manager and the texts that the code
// reads by name.
using System.Resources;

namespace OpenCV.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ??= new ResourceManager("OpenCV.Properties.Resources", typeof(Resources).Assembly);

        internal static string ActivityCategory_Filter => ResourceManager.GetString(nameof(ActivityCategory_Filter));
        internal static string ActivityCategory_Smooth => ResourceManager.GetString(nameof(ActivityCategory_Smooth));
        internal static string ActivityDescription_EdgePreservingFilter => ResourceManager.GetString(nameof(ActivityDescription_EdgePreservingFilter));
        internal static string ActivityDescription_Filter2D => ResourceManager.GetString(nameof(ActivityDescription_Filter2D));
        internal static string ActivityDescription_FilterSpeckles => ResourceManager.GetString(nameof(ActivityDescription_FilterSpeckles));
        internal static string ActivityDescription_PyrMeanShiftFiltering => ResourceManager.GetString(nameof(ActivityDescription_PyrMeanShiftFiltering));
        internal static string ActivityDescription_SmoothBlur => ResourceManager.GetString(nameof(ActivityDescription_SmoothBlur));
        internal static string ActivityDescription_SmoothGaussian => ResourceManager.GetString(nameof(ActivityDescription_SmoothGaussian));
        internal static string ActivityDisplayName_AdaptiveThreshold => ResourceManager.GetString(nameof(ActivityDisplayName_AdaptiveThreshold));
        internal static string ActivityDisplayName_BilateralFilter => ResourceManager.GetString(nameof(ActivityDisplayName_BilateralFilter));
        internal static string ActivityDisplayName_BitwiseAnd => ResourceManager.GetString(nameof(ActivityDisplayName_BitwiseAnd));
        internal static string ActivityDisplayName_BitwiseNot => ResourceManager.GetString(nameof(ActivityDisplayName_BitwiseNot));
        internal static string ActivityDisplayName_BitwiseOr => ResourceManager.GetString(nameof(ActivityDisplayName_BitwiseOr));
        internal static string ActivityDisplayName_BitwiseXor => ResourceManager.GetString(nameof(ActivityDisplayName_BitwiseXor));
        internal static string ActivityDisplayName_BoxFilter => ResourceManager.GetString(nameof(ActivityDisplayName_BoxFilter));
        internal static string ActivityDisplayName_Canny => ResourceManager.GetString(nameof(ActivityDisplayName_Canny));
        internal static string ActivityDisplayName_Crop => ResourceManager.GetString(nameof(ActivityDisplayName_Crop));
        internal static string ActivityDisplayName_Dilate => ResourceManager.GetString(nameof(ActivityDisplayName_Dilate));
        internal static string ActivityDisplayName_EdgePreservingFilter => ResourceManager.GetString(nameof(ActivityDisplayName_EdgePreservingFilter));
        internal static string ActivityDisplayName_Filter2D => ResourceManager.GetString(nameof(ActivityDisplayName_Filter2D));
        internal static string ActivityDisplayName_FilterSpeckles => ResourceManager.GetString(nameof(ActivityDisplayName_FilterSpeckles));
        internal static string ActivityDisplayName_Hconcat => ResourceManager.GetString(nameof(ActivityDisplayName_Hconcat));
        internal static string ActivityDisplayName_Invert => ResourceManager.GetString(nameof(ActivityDisplayName_Invert));
        internal static string ActivityDisplayName_PyrMeanShiftFiltering => ResourceManager.GetString(nameof(ActivityDisplayName_PyrMeanShiftFiltering));
        internal static string ActivityDisplayName_Reshape => ResourceManager.GetString(nameof(ActivityDisplayName_Reshape));
        internal static string ActivityDisplayName_Resize => ResourceManager.GetString(nameof(ActivityDisplayName_Resize));
        internal static string ActivityDisplayName_Rotate => ResourceManager.GetString(nameof(ActivityDisplayName_Rotate));
        internal static string ActivityDisplayName_SmoothBlur => ResourceManager.GetString(nameof(ActivityDisplayName_SmoothBlur));
        internal static string ActivityDisplayName_SmoothGaussian => ResourceManager.GetString(nameof(ActivityDisplayName_SmoothGaussian));
        internal static string ActivityDisplayName_SmoothMedian => ResourceManager.GetString(nameof(ActivityDisplayName_SmoothMedian));
        internal static string ActivityDisplayName_Split => ResourceManager.GetString(nameof(ActivityDisplayName_Split));
        internal static string ActivityDisplayName_SqrBoxFilter => ResourceManager.GetString(nameof(ActivityDisplayName_SqrBoxFilter));
        internal static string ActivityDisplayName_Threshold => ResourceManager.GetString(nameof(ActivityDisplayName_Threshold));
        internal static string ActivityDisplayName_ToGrayscale => ResourceManager.GetString(nameof(ActivityDisplayName_ToGrayscale));
        internal static string ActivityDisplayName_Transpose => ResourceManager.GetString(nameof(ActivityDisplayName_Transpose));
        internal static string ActivityDisplayName_Vconcat => ResourceManager.GetString(nameof(ActivityDisplayName_Vconcat));
        internal static string BorderType => ResourceManager.GetString(nameof(BorderType));
        internal static string Delta => ResourceManager.GetString(nameof(Delta));
        internal static string Description_BorderType => ResourceManager.GetString(nameof(Description_BorderType));
        internal static string Description_Delta => ResourceManager.GetString(nameof(Description_Delta));
        internal static string Description_EdgePreservingFilterFlags => ResourceManager.GetString(nameof(Description_EdgePreservingFilterFlags));
        internal static string Description_Height => ResourceManager.GetString(nameof(Description_Height));
        internal static string Description_Inpath => ResourceManager.GetString(nameof(Description_Inpath));
        internal static string Description_MaxDiff => ResourceManager.GetString(nameof(Description_MaxDiff));
        internal static string Description_MaxLevel => ResourceManager.GetString(nameof(Description_MaxLevel));
        internal static string Description_MaxSpeckleSize => ResourceManager.GetString(nameof(Description_MaxSpeckleSize));
        internal static string Description_NewVal => ResourceManager.GetString(nameof(Description_NewVal));
        internal static string Description_Outpath => ResourceManager.GetString(nameof(Description_Outpath));
        internal static string Description_SigmaR => ResourceManager.GetString(nameof(Description_SigmaR));
        internal static string Description_SigmaS => ResourceManager.GetString(nameof(Description_SigmaS));
        internal static string Description_SigmaX => ResourceManager.GetString(nameof(Description_SigmaX));
        internal static string Description_SigmaY => ResourceManager.GetString(nameof(Description_SigmaY));
        internal static string Description_Sp => ResourceManager.GetString(nameof(Description_Sp));
        internal static string Description_Sr => ResourceManager.GetString(nameof(Description_Sr));
        internal static string Description_Width => ResourceManager.GetString(nameof(Description_Width));
        internal static string Description_X => ResourceManager.GetString(nameof(Description_X));
        internal static string Description_Y => ResourceManager.GetString(nameof(Description_Y));
        internal static string EdgePreservingFilterFlags => ResourceManager.GetString(nameof(EdgePreservingFilterFlags));
        internal static string Height => ResourceManager.GetString(nameof(Height));
        internal static string Inpath => ResourceManager.GetString(nameof(Inpath));
        internal static string Main => ResourceManager.GetString(nameof(Main));
        internal static string MaxDiff => ResourceManager.GetString(nameof(MaxDiff));
        internal static string MaxLevel => ResourceManager.GetString(nameof(MaxLevel));
        internal static string MaxSpeckleSize => ResourceManager.GetString(nameof(MaxSpeckleSize));
        internal static string NewVal => ResourceManager.GetString(nameof(NewVal));
        internal static string Outpath => ResourceManager.GetString(nameof(Outpath));
        internal static string SigmaR => ResourceManager.GetString(nameof(SigmaR));
        internal static string SigmaS => ResourceManager.GetString(nameof(SigmaS));
        internal static string SigmaX => ResourceManager.GetString(nameof(SigmaX));
        internal static string SigmaY => ResourceManager.GetString(nameof(SigmaY));
        internal static string Sp => ResourceManager.GetString(nameof(Sp));
        internal static string Sr => ResourceManager.GetString(nameof(Sr));
        internal static string Width => ResourceManager.GetString(nameof(Width));
        internal static string X => ResourceManager.GetString(nameof(X));
        internal static string Y => ResourceManager.GetString(nameof(Y));
        internal static string plugin_display_name => ResourceManager.GetString(nameof(plugin_display_name));
    }
}
