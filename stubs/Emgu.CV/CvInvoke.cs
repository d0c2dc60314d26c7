// Stand-in for Emgu.CV (not served here): the CvInvoke calls that the plug-in makes, in the form
// it makes them, each handed on to the same OpenCV function through OpenCvSharp4.
using System.Drawing;
using System.Linq;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using OpenCvSharp;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        /// <summary>
        /// Only a Mat, or a Matrix, can be passed to these calls in this stub; any other array,
        /// such as a VectorOfMat, throws InvalidCastException here, unlike Emgu CV, which takes any
        /// IInputArray.
        /// </summary>
        internal static OpenCvSharp.Mat M(object array) => ((Mat)array).Inner;

        private static OpenCvSharp.Size S(Size size) => new OpenCvSharp.Size(size.Width, size.Height);

        private static OpenCvSharp.Point P(Point point) => new OpenCvSharp.Point(point.X, point.Y);

        private static BorderTypes B(BorderType borderType) => (BorderTypes)borderType;

        public static void Blur(IInputArray src, IOutputArray dst, Size ksize, Point anchor, BorderType borderType)
            => Cv2.Blur(M(src), M(dst), S(ksize), P(anchor), B(borderType));

        public static void GaussianBlur(IInputArray src, IOutputArray dst, Size ksize, double sigmaX, double sigmaY, BorderType borderType)
            => Cv2.GaussianBlur(M(src), M(dst), S(ksize), sigmaX, sigmaY, B(borderType));

        public static void MedianBlur(IInputArray src, IOutputArray dst, int ksize) => Cv2.MedianBlur(M(src), M(dst), ksize);

        public static void BilateralFilter(IInputArray src, IOutputArray dst, int d, double sigmaColor, double sigmaSpace, BorderType borderType)
            => Cv2.BilateralFilter(M(src), M(dst), d, sigmaColor, sigmaSpace, B(borderType));

        public static void BoxFilter(IInputArray src, IOutputArray dst, DepthType ddepth, Size ksize, Point anchor, bool normalize, BorderType borderType)
            => Cv2.BoxFilter(M(src), M(dst), (MatType)(int)ddepth, S(ksize), P(anchor), normalize, B(borderType));

        public static void SqrBoxFilter(IInputArray src, IOutputArray dst, DepthType ddepth, Size ksize, Point anchor, bool normalize, BorderType borderType)
            => Cv2.SqrBoxFilter(M(src), M(dst), (int)ddepth, S(ksize), P(anchor), normalize, B(borderType));

        public static void Filter2D(IInputArray src, IOutputArray dst, IInputArray kernel, Point anchor, double delta, BorderType borderType)
            => Cv2.Filter2D(M(src), M(dst), -1, M(kernel), P(anchor), delta, B(borderType));

        public static void CvtColor(IInputArray src, IOutputArray dst, ColorConversion code) => Cv2.CvtColor(M(src), M(dst), (ColorConversionCodes)code);

        public static void FilterSpeckles(IInputOutputArray img, double newVal, int maxSpeckleSize, double maxDiff)
            => Cv2.FilterSpeckles(M(img), newVal, maxSpeckleSize, maxDiff);

        public static void EdgePreservingFilter(IInputArray src, IOutputArray dst, EdgePreservingFilterFlag flags, float sigmaS, float sigmaR)
            => Cv2.EdgePreservingFilter(M(src), M(dst), (EdgePreservingMethods)flags, sigmaS, sigmaR);

        public static void PyrMeanShiftFiltering(IInputArray src, IOutputArray dst, double sp, double sr, int maxLevel, MCvTermCriteria termcrit)
            => Cv2.PyrMeanShiftFiltering(M(src), M(dst), sp, sr, maxLevel, new TermCriteria(CriteriaTypes.MaxIter, termcrit.MaxIter, 0));

        public static void Canny(IInputArray image, IOutputArray edges, double threshold1, double threshold2, int apertureSize, bool l2Gradient)
            => Cv2.Canny(M(image), M(edges), threshold1, threshold2, apertureSize, l2Gradient);

        /// <summary>A null element means OpenCV's default 3x3 rectangle.</summary>
        public static void Dilate(IInputArray src, IOutputArray dst, IInputArray element, Point anchor, int iterations, BorderType borderType, MCvScalar borderValue)
            => Cv2.Dilate(M(src), M(dst), element == null ? null : M(element), P(anchor), iterations, B(borderType),
                new Scalar(borderValue.V0, borderValue.V1, borderValue.V2, borderValue.V3));

        public static void Resize(IInputArray src, IOutputArray dst, Size dsize, double fx, double fy, Inter interpolation)
            => Cv2.Resize(M(src), M(dst), S(dsize), fx, fy, (InterpolationFlags)interpolation);

        /// <summary>
        /// In this stub the channels are appended after whatever mv already holds. Emgu CV, like
        /// OpenCV's split, instead replaces the vector's contents with one matrix per channel, so a
        /// reused vector keeps its old items here.
        /// </summary>
        public static void Split(IInputArray src, IOutputArray mv)
            => ((VectorOfMat)mv).Items.AddRange(Cv2.Split(M(src)).Select(m => new Mat(m)));

        public static void BitwiseAnd(IInputArray src1, IInputArray src2, IOutputArray dst) => Cv2.BitwiseAnd(M(src1), M(src2), M(dst));

        public static void BitwiseNot(IInputArray src, IOutputArray dst) => Cv2.BitwiseNot(M(src), M(dst));

        public static void BitwiseOr(IInputArray src1, IInputArray src2, IOutputArray dst) => Cv2.BitwiseOr(M(src1), M(src2), M(dst));

        public static void BitwiseXor(IInputArray src1, IInputArray src2, IOutputArray dst) => Cv2.BitwiseXor(M(src1), M(src2), M(dst));

        public static void GetRotationMatrix2D(PointF center, double angle, double scale, IOutputArray mapMatrix)
            => Cv2.GetRotationMatrix2D(new Point2f(center.X, center.Y), angle, scale).CopyTo(M(mapMatrix));

        /// <summary>The interpolation and the warp flag are joined into OpenCV's one flags value.</summary>
        public static void WarpAffine(IInputArray src, IOutputArray dst, IInputArray mapMatrix, Size dsize, Inter interpMethod, Warp warpMethod, BorderType borderMode)
            => Cv2.WarpAffine(M(src), M(dst), M(mapMatrix), S(dsize), (InterpolationFlags)((int)interpMethod | (int)warpMethod), B(borderMode));

        public static double Threshold(IInputArray src, IOutputArray dst, double threshold, double maxValue, ThresholdType thresholdType)
            => Cv2.Threshold(M(src), M(dst), threshold, maxValue, (ThresholdTypes)thresholdType);

        public static void AdaptiveThreshold(IInputArray src, IOutputArray dst, double maxValue, AdaptiveThresholdType adaptiveType, ThresholdType thresholdType, int blockSize, double param1)
            => Cv2.AdaptiveThreshold(M(src), M(dst), maxValue, (AdaptiveThresholdTypes)adaptiveType, (ThresholdTypes)thresholdType, blockSize, param1);

        public static void HConcat(IInputArray src1, IInputArray src2, IOutputArray dst) => Cv2.HConcat(M(src1), M(src2), M(dst));

        public static void VConcat(IInputArray src1, IInputArray src2, IOutputArray dst) => Cv2.VConcat(M(src1), M(src2), M(dst));

        public static void Transpose(IInputArray src, IOutputArray dst) => Cv2.Transpose(M(src), M(dst));
    }
}
