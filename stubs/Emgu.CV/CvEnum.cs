// Stand-in for Emgu.CV (not served here): the enums that the plug-in names, with OpenCV's values,
// so that they pass straight on to OpenCvSharp4.
namespace Emgu.CV.CvEnum
{
    public enum BorderType { Constant = 0, Replicate = 1, Reflect = 2, Wrap = 3, Reflect101 = 4, Default = 4, Transparent = 5, Isolated = 16 }

    public enum DepthType { Default = -1, Cv8U = 0, Cv8S = 1, Cv16U = 2, Cv16S = 3, Cv32S = 4, Cv32F = 5, Cv64F = 6 }

    public enum Inter { Nearest = 0, Linear = 1, Cubic = 2, Area = 3, Lanczos4 = 4, LinearExact = 5, NearestExact = 6 }

    public enum Warp { Default = 0, FillOutliers = 8, InverseMap = 16 }

    public enum ThresholdType { Binary = 0, BinaryInv = 1, Trunc = 2, ToZero = 3, ToZeroInv = 4, Mask = 7, Otsu = 8, Triangle = 16 }

    public enum AdaptiveThresholdType { MeanC = 0, GaussianC = 1 }

    public enum EdgePreservingFilterFlag { RecursFilter = 1, NormconvFilter = 2 }

    public enum ColorConversion { Bgr2Gray = 6 }

    public enum ImreadModes { Unchanged = -1, Grayscale = 0, Color = 1 }
}
