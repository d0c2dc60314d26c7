/*
 * Exposes image operations as static methods that read an image from one file path and write the
 * result to another. The [WorkClass], [CodeGeneration] and [FilePath] attributes label the class,
 * sort each method into a Smooth, Filter or Convert group, and mark path parameters. Each method
 * hands its arguments to OpenCVWorker and returns that call's bool unchanged. Only invert differs:
 * it calls bitwise_not, which then calls OpenCVWorker. The class keeps no state, so the methods
 * can be called in any order.
 */
using System;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using XHEPluginsCommon.Attributes;

namespace Plgn_OpenCV_Object.Work
{
    [WorkClass]
    public static class Plgn_OpenCV
    {
        /// <summary>
        /// The anchor arguments x and y default to -1 and are passed through unchanged, along with
        /// the kernel width and height.
        /// </summary>
        [CodeGeneration(group: "Smooth")]
        public static bool smooth_blur([FilePath] string inpath, [FilePath] string outpath, int width, int height, int x = -1, 
            int y = -1, [CodeGenerationActivityParameter(optional: true)] BorderType border_type = BorderType.Default)
        {
            return OpenCVWorker.SmoothBlur(inpath, outpath, width, height, x, y, border_type);
        }

        /// <summary>
        /// Both sigma values default to 0 and are passed through as given, with no check here.
        /// </summary>
        [CodeGeneration(group: "Smooth")]
        public static bool smooth_gaussian([FilePath] string inpath, [FilePath] string outpath, int width, int height, 
            double sigma_x = 0, double sigma_y = 0, [CodeGenerationActivityParameter(optional: true)] BorderType border_type = BorderType.Default)
        {
            return OpenCVWorker.SmoothGaussian(inpath,outpath, width, height, sigma_x, sigma_y, border_type);
        }

        [CodeGeneration(group: "Smooth")]
        public static bool smooth_median([FilePath] string inpath, [FilePath] string outpath, int size)
        {
            return OpenCVWorker.SmoothMedian(inpath, outpath, size);
        }

        /// <summary>
        /// Kernel size and both sigmas are ints here and are passed straight to
        /// OpenCVWorker.BilateralFilter.
        /// </summary>
        [CodeGeneration(group: "Filter")]
        public static bool bilateral_filter([FilePath] string inpath, [FilePath] string outpath, int kernel_size, int color_sigma, int space_sigma,
            [CodeGenerationActivityParameter(optional: true)] BorderType border_type = BorderType.Default)
        {
            return OpenCVWorker.BilateralFilter(inpath, outpath, kernel_size, color_sigma, space_sigma, border_type);
        }

        /// <summary>
        /// Depth sets the output pixel type, and normalize defaults to true. This method and
        /// sqr_box_filter take the same parameters and differ only in the worker method they call.
        /// </summary>
        [CodeGeneration(group: "Filter")]
        public static bool box_filter([FilePath] string inpath, [FilePath] string outpath, DepthType depth, int width, int height, int x = -1, 
            int y = -1, bool normalize = true, [CodeGenerationActivityParameter(optional: true)] BorderType border_type = BorderType.Default)
        {
            return OpenCVWorker.BoxFilter(inpath, outpath, depth, width, height, x, y, normalize, border_type);
        }

        [CodeGeneration(group: "Filter")]
        public static bool sqr_box_filter([FilePath] string inpath, [FilePath] string outpath, DepthType depth, int width, int height, int x = -1, int y = -1,
            bool normalize = true, [CodeGenerationActivityParameter(optional: true)] BorderType border_type = BorderType.Default)
        {
            return OpenCVWorker.SqrBoxFilter(inpath, outpath, depth, width, height, x, y, normalize, border_type);
        }

        /// <summary>
        /// No kernel parameter is taken here. Only the anchor, the delta and the border type go to
        /// OpenCVWorker.Filter2D.
        /// </summary>
        [CodeGeneration(group: "Filter")]
        public static bool filter_2D([FilePath] string inpath, [FilePath] string outpath, int x = -1, int y = -1, double delta = 0, 
            [CodeGenerationActivityParameter(optional: true)] BorderType border_type = BorderType.Default)
        {
            return OpenCVWorker.Filter2D(inpath, outpath, x, y, delta, border_type);
        }

        [CodeGeneration(group: "Filter")]
        public static bool filter_speckles([FilePath] string inpath, [FilePath] string outpath, double new_val, int max_speckle_size, double max_diff)
        {
            return OpenCVWorker.FilterSpeckles(inpath, outpath, new_val, max_speckle_size, max_diff);
        }

        /// <summary>
        /// The flag, sigma_s and sigma_r have defaults of RecursFilter, 60 and 0.4, so a call may
        /// give just the two paths.
        /// </summary>
        [CodeGeneration(group: "Filter")]
        public static bool edge_preserving_filter([FilePath] string inpath, [FilePath] string outpath, 
            [CodeGenerationActivityParameter(optional: true)] EdgePreservingFilterFlag edge_preserving_filter_flags = EdgePreservingFilterFlag.RecursFilter, float sigma_s = 60, float sigma_r = 0.4f)
        {
            return OpenCVWorker.EdgePreservingFilter(inpath, outpath, edge_preserving_filter_flags, sigma_s, sigma_r);
        }

        /// <summary>
        /// The termination criteria cannot be set by the caller. Every call builds a fresh
        /// MCvTermCriteria from the constant 100.
        /// </summary>
        [CodeGeneration(group: "Filter")]
        public static bool pyr_mean_shift_filtering([FilePath] string inpath, [FilePath] string outpath, double sp, double sr, int max_level)
        {
            return OpenCVWorker.PyrMeanShiftFiltering(inpath, outpath, sp, sr, max_level, new MCvTermCriteria(100));
        }

        [CodeGeneration(group: "Convert")]
        public static bool to_grayscale([FilePath] string inpath, [FilePath] string outpath)
        {
            return OpenCVWorker.ToGrayscale(inpath, outpath);
        }

        /// <summary>
        /// Going through bitwise_not means invert always produces the same result as bitwise_not
        /// for the same files.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool invert([FilePath] string inpath, [FilePath] string outpath)
        {
            return bitwise_not(inpath, outpath);
        }

        /// <summary>
        /// Aperture size defaults to 3, and l2_gradient to false.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool canny([FilePath] string inpath, [FilePath] string outpath, double threshold1, double threshold2, int aperture_size = 3,
            bool l2_gradient = false)
        {
            return OpenCVWorker.Canny(inpath, outpath, threshold1, threshold2, aperture_size, l2_gradient);
        }

        /// <summary>
        /// Unlike most methods here, none of these parameters has a default. The call passes null
        /// as the kernel, puts x and y into a Point as the anchor, and uses a default-constructed
        /// MCvScalar as the border value.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool dilate([FilePath] string inpath, [FilePath] string outpath, int x, int y, int iterations, BorderType border_type)
        {
            return OpenCVWorker.Dilate(inpath, outpath, null, new Point(x,y), iterations, border_type, new MCvScalar());
        }

        /// <summary>
        /// Both target size and scale factors are forwarded, with fx and fy defaulting to 0 and
        /// Linear interpolation.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool resize([FilePath] string inpath, [FilePath] string outpath, int new_width, int new_height, double fx = 0, double fy = 0,
            [CodeGenerationActivityParameter(optional: true)] Inter interpolation = Inter.Linear)
        {
            return OpenCVWorker.Resize(inpath, outpath, new_width, new_height, fx, fy, interpolation);
        }


        /// <summary>
        /// The rectangle is given as a corner plus width and height. None of these values is
        /// checked against the image size here.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool crop([FilePath] string inpath, [FilePath] string outpath, int x, int y, int width, int height)
        {
            return OpenCVWorker.Crop(inpath, outpath, x, y, width, height);
        }

        [CodeGeneration(group: "Convert")]
        public static bool reshape([FilePath] string inpath, [FilePath] string outpath, int channels, int rows)
        {
            return OpenCVWorker.Reshape(inpath, outpath, channels, rows);
        }

        /// <summary>
        /// Channel picks which single channel OpenCVWorker.Split writes to outpath.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool split([FilePath] string inpath, [FilePath] string outpath, int channel)
        {
            return OpenCVWorker.Split(inpath, outpath, channel);
        }

        /// <summary>
        /// The two-input operations all read inpath and inpath2 and write one combined result to
        /// outpath.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool bitwise_and([FilePath] string inpath, [FilePath] string inpath2, [FilePath] string outpath)
        {
            return OpenCVWorker.BitwiseAnd(inpath, inpath2, outpath);
        }

        [CodeGeneration(group: "Convert")]
        public static bool bitwise_not([FilePath] string inpath, [FilePath] string outpath)
        {
            return OpenCVWorker.BitwiseNot(inpath, outpath);
        }

        [CodeGeneration(group: "Convert")]
        public static bool bitwise_or([FilePath] string inpath, [FilePath] string inpath2, [FilePath] string outpath)
        {
            return OpenCVWorker.BitwiseOr(inpath, inpath2, outpath);
        }

        [CodeGeneration(group: "Convert")]
        public static bool bitwise_xor([FilePath] string inpath, [FilePath] string inpath2, [FilePath] string outpath)
        {
            return OpenCVWorker.BitwiseXor(inpath, inpath2, outpath);
        }

        /// <summary>
        /// The border type defaults to Constant here, while the other methods default to
        /// BorderType.Default. Output size and center default to -1, and scale defaults to 1.0. All
        /// of these go to OpenCVWorker.Rotate unchanged.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool rotate([FilePath] string inpath, [FilePath] string outpath, double angle, int output_width = -1, int output_height = -1, 
            double scale = 1.0, float x = -1, float y = -1, [CodeGenerationActivityParameter(optional: true)] Inter interpolation = Inter.Linear, 
            [CodeGenerationActivityParameter(optional: true)] Warp warp_method = Warp.Default, 
            [CodeGenerationActivityParameter(optional: true)] BorderType border_type = BorderType.Constant)
        {
            return OpenCVWorker.Rotate(inpath, outpath, angle, output_width, output_height, scale, x, y, interpolation, warp_method, border_type);
        }

        /// <summary>
        /// Threshold_type is marked optional for code generation but has no C# default, so direct
        /// C# callers must still supply it.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool threshold([FilePath] string inpath, [FilePath] string outpath, double threshold_val, double max_value, [CodeGenerationActivityParameter(optional: true)] ThresholdType threshold_type)
        {
            return OpenCVWorker.Threshold(inpath, outpath, threshold_val, max_value, threshold_type);
        }

        /// <summary>
        /// Both enum parameters are marked optional but have no C# default values. Block_size and
        /// param1 come after them and are also required.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool adaptive_threshold([FilePath] string inpath, [FilePath] string outpath, double max_value,
            [CodeGenerationActivityParameter(optional: true)] AdaptiveThresholdType adaptive_threshold_type,
            [CodeGenerationActivityParameter(optional: true)] ThresholdType threshold_type, int block_size, double param1)
        {
            return OpenCVWorker.AdaptiveThreshold(inpath, outpath, max_value, adaptive_threshold_type, threshold_type, block_size, param1);
        }


        /// <summary>
        /// hconcat and vconcat share one signature and differ only in the worker method they call.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool hconcat([FilePath] string inpath, [FilePath] string inpath2, [FilePath] string outpath)
        {
            return OpenCVWorker.HConcat(inpath, inpath2, outpath);
        }

        [CodeGeneration(group: "Convert")]
        public static bool vconcat([FilePath] string inpath, [FilePath] string inpath2, [FilePath] string outpath)
        {
            return OpenCVWorker.VConcat(inpath, inpath2, outpath);
        }

        /// <summary>
        /// Transpose takes just the two paths, with no other options.
        /// </summary>
        [CodeGeneration(group: "Convert")]
        public static bool transpose([FilePath] string inpath, [FilePath] string outpath)
        {
            return OpenCVWorker.Transpose(inpath, outpath);
        }
    }
}
