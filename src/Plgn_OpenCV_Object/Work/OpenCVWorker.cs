using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using System;
using System.Drawing;
using System.IO;

namespace Plgn_OpenCV_Object.Work
{
    public sealed class OpenCVWorker
    {
        /// <summary>
        /// SmoothBlur 均值滤波.
        /// 针对图像上的每个像素，模糊均值滤波器将像素的值设置为周围像素的平均值。
        /// 在处理后的图像中，周围的像素由给定内核的大小和锚点确定.
        /// 锚点表示处理后的图像像素由原始图像周围内核的哪个位置定义
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="width">内核的长度</param>
        /// <param name="height"> 内核的宽度.</param>
        /// <param name="x">内核锚窗点的x坐标</param>
        /// <param name="y">内核锚窗点的y坐标</param>
        /// <param name="borderType">过滤器使用的像素矩形外推方法</param>
        public static bool SmoothBlur(string inpath, string outpath, int width, int height, int x, int y, BorderType borderType) => Call(inpath, outpath, (src, res) => CvInvoke.Blur(src, res, new Size(width, height), new Point(x, y), borderType));
        /// <summary>
        /// SmoothGaussian 高斯滤波.
        /// 针对图像上的每个像素，高斯模糊滤波器分别使用图像上的过滤器用指定线性过滤器处理所有周围像素.
        /// kernel 的大小由给定的width和height宽度确定，必须为正数,
        /// 并且可以是奇数.
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="width">内核的长度</param>
        /// <param name="height"> 内核的宽度.</param>
        /// <param name="sigmaX">线性内核的sigma高斯内核标准差</param>
        /// <param name="sigmaY">用于高斯内核的sigma标准开发求Y方向的线性内核值</param>
        /// <param name="borderType">过滤器使用的像素矩形外推方法</param>
        public static bool SmoothGaussian(string inpath, string outpath, int width, int height, double sigmaX, double sigmaY, BorderType borderType) => Call(inpath, outpath, (src, res) => CvInvoke.GaussianBlur(src, res, new Size(width, height), sigmaX, sigmaY, borderType));
        /// <summary>
         /// SmoothMedian 中值滤波
         /// 中数滤波器，针对图像上的每个像素，中数滤波器将像素的值设置为
         /// 周围图像像素内所有像素的值的中位数，这是典型的低通滤波器。 根据SIZE。
         /// </summary>
         /// <param name="inpath">源图像</param>
         /// <param name="outpath">输出图像路径</param>
         /// <param name="size">中值滤波器的孔径大小，必须是大于1的正奇数.</param>
        public static bool SmoothMedian(string inpath, string outpath, int size) => Call(inpath, outpath, (src, res) => CvInvoke.MedianBlur(src, res, size));
        /// <summary>
        /// BilateralFilter 双边滤波
        /// 双向保边平滑滤波器，是一种相当有效的方法，在许多噪声和平滑的情况下使用非线性
        /// 处理图像，同时可以保持图像中的显著边缘。
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="kernelSize">双向过滤中像素领域的直径，应为奇数。</param>
        /// <param name="colorSigma">将在颜色空间中过滤Sigma。 像素邻居中的较大值</param>
        /// <param name="spaceSigma">坐标空间中的Sigma值意味着像素中的颜色的较大值</param>
        /// <param name="borderType">过滤过程中推断的边界扩展方法。不支持BORDER_WARP.</param>
        public static bool BilateralFilter(string inpath, string outpath, int kernelSize, int colorSigma, int spaceSigma, BorderType borderType) => Call(inpath, outpath, (src, res) => CvInvoke.BilateralFilter(src, res, kernelSize, colorSigma, spaceSigma, borderType));
        /// <summary>
        /// BoxFilter 盒子过滤
        /// 盒子过滤器，每个像素是周围图块中像素值的总和。
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="depth">亚像素映射时的深度</param>
        /// <param name="width">内核的长度</param>
        /// <param name="height">内核的高度</param>
        /// <param name="x">内核锚窗点的x坐标</param>
        /// <param name="y">内核锚窗点的y坐标</param>
        /// <param name="normalize">norminalize</param>
        /// <param name="borderType">过滤过程中推测的边界扩展方法。不支持BORDER_WARP</param>
        public static bool BoxFilter(string inpath, string outpath, DepthType depth, int width, int height,int x,int y, bool normalize, BorderType borderType) => Call(inpath, outpath, (src, res) => CvInvoke.BoxFilter(src, res, depth, new Size(width, height), new Point(x, y), normalize, borderType));
        /// <summary>
        /// SqrBoxFilter 平方框过滤器
        /// 平方和盒子过滤器，与boxFilter类似，但是通过取绝对值记录所有值的平方
        /// 的和。
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="depth">亚像素映射时的深度</param>
        /// <param name="width">内核的长度</param>
        /// <param name="height"> 内核的宽度.</param>
        /// <param name="x">内核锚窗点的x坐标</param>
        /// <param name="y">内核锚窗点的y坐标</param>
        /// <param name="normalize">norminalize</param>
        /// <param name="borderType">过滤器使用的像素矩形外推方法</param>
        public static bool SqrBoxFilter(string inpath, string outpath, DepthType depth, int width, int height, int x, int y, bool normalize, BorderType borderType) => Call(inpath, outpath, (src, res) => CvInvoke.SqrBoxFilter(src, res, depth, new Size(width, height), new Point(x, y), normalize, borderType));
        /// <summary>
        /// Filter2D 线性内核过滤
        /// 线性内核过滤器，针对图像上的每个像素，将内核与像素周围的图像区域进行卷积
        /// 用于特征检测很有用
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="x">内核锚窗点的x坐标</param>
        /// <param name="y">内核锚窗点的y坐标</param>
        /// <param name="delta">过滤器结果上的SCalars</param>
        /// <param name="borderType">过滤过程中推测的边界扩展方法. 不能为BORDER_WARP</param>
        public static bool Filter2D(string inpath, string outpath, int x, int y, double delta, BorderType borderType) => Call(inpath, outpath, (src, res) =>
        {
            // A 3x3 sharpening kernel: each pixel gains its difference from its four neighbours.
            using var kernel = new Matrix<float>(new float[,] { { 0, -1, 0 }, { -1, 5, -1 }, { 0, -1, 0 } });
            CvInvoke.Filter2D(src, res, kernel, new Point(x, y), delta, borderType);
        });
        /// <summary>
        /// FilterSpeckles 斑点过滤器
        /// 过滤视差图像中的斑点（小不一致区域）
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="newVal">采用该值填充斑点区域</param>
        /// <param name="maxSpeckleSize">最大光斑</param>
        /// <param name="maxDiff">允许相邻像素视差的最大差异</param>
        public static bool FilterSpeckles(string inpath, string outpath, double newVal, int maxSpeckleSize, double maxDiff) => Call(inpath, outpath, (src, res) =>
                                                                                                                                                                                 {
                                                                                                                                                                                     // Speckle filtering runs in place on one channel.
                                                                                                                                                                                     // The colour input is converted to gray in res
                                                                                                                                                                                     // first, so the output is a single-channel image
                                                                                                                                                                                     // rather than the original colour one.
                                                                                                                                                                                     CvInvoke.CvtColor(src, res, ColorConversion.Bgr2Gray);
                                                                                                                                                                                     // maxSpeckleSize is measured in pixels. Blobs with
                                                                                                                                                                                     // that many pixels or fewer whose neighbouring
                                                                                                                                                                                     // values differ by at most maxDiff are overwritten
                                                                                                                                                                                     // with newVal.
                                                                                                                                                                                     CvInvoke.FilterSpeckles(res, newVal, maxSpeckleSize, maxDiff);
                                                                                                                                                                                 });

        /// <summary>
        /// EdgePreservingFilter 边缘保持过滤
        /// Smoothes an image using the Edge Preserving filter.
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="flags">Edge preserving filter type</param>
        /// <param name="sigmaS">Range between 0 to 200</param>
        /// <param name="sigmaR">Range between 0 to 1</param>
        public static bool EdgePreservingFilter(string inpath, string outpath, EdgePreservingFilterFlag flags, float sigmaS, float sigmaR) => Call(inpath, outpath, (src, res) => CvInvoke.EdgePreservingFilter(src, res, flags, sigmaS, sigmaR));
        /// <summary>
        /// PyrMeanShiftFiltering 均值漂移过滤
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        /// <param name="sp">The spatial window radius.</param>
        /// <param name="sr">The color window radius.</param>
        /// <param name="maxLevel">Maximum level of the pyramid for the segmentation.</param>
        /// <param name="termcrit">Termination criteria: when to stop meanshift iterations.</param>
        public static bool PyrMeanShiftFiltering(string inpath, string outpath, double sp, double sr, int maxLevel, MCvTermCriteria termcrit) => Call(inpath, outpath, (src, res) => CvInvoke.PyrMeanShiftFiltering(src, res, sp, sr, maxLevel, termcrit));
        /// <summary>
        /// Grayscale 灰度化
        /// 将彩色图像转换为灰度
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        public static bool ToGrayscale(string inpath, string outpath) => Call(inpath, outpath, (src, res) => CvInvoke.CvtColor(src, res, ColorConversion.Bgr2Gray));
        /// <summary>
        /// 显示出图像边缘
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像路径</param>
        public static bool Canny(string inpath, string outpath, double threshold1, double threshold2, int apertureSize, bool l2Gradient) => Call(inpath, outpath, (src, res) => CvInvoke.Canny(src, res, threshold1, threshold2, apertureSize, l2Gradient));
        /// <summary>
        /// 膨胀和腐蚀对黑白图像有效果
        /// 膨胀
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="element">膨胀大小</param>
        /// <param name="anchor">默认Point(-1,-1)</param>
        /// <param name="iterations">迭代</param>
        public static bool Dilate(string inpath, string outpath, IInputArray element, Point anchor, int iterations, BorderType borderType, MCvScalar borderValue) => Call(inpath, outpath, (src, res) => CvInvoke.Dilate(src, res, element, anchor, iterations, borderType, borderValue));
        /// <summary>
        /// 更改图片大小
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="fx">X比例系数，如果为非0,dsize 为0</param>
        /// <param name="fy">Y比例系数,如果为非0，dsize为0</param>
        /// <param name="interpolation">插值算法类型</param>
        public static bool Resize(string inpath, string outpath, int width, int height, double fx, double fy, Inter interpolation) => Call(inpath, outpath, (src, res) => CvInvoke.Resize(src, res, new Size(width, height), fx, fy, interpolation));
        /// <summary>
        /// 图像裁剪
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="x">裁剪范围左上角的X</param>
        /// <param name="y">裁剪范围左上角的y</param>
        /// <param name="width">输出图像宽度</param>
        /// <param name="height">输出图像高度</param>
        public static bool Crop(string inpath, string outpath, int x, int y, int width, int height) => Call(inpath, outpath, (src, res) =>
         {
             // The rectangle must lie inside the source image. The ROI is clipped or rejected by
             // the image when it goes out of bounds, so the output may come out smaller than width
             // x height.
             Rectangle r = new Rectangle(x, y, width, height);
             using var img = src.ToImage<Bgr, byte>();
             // Setting the ROI changes which region img.Mat exposes. Only that region is copied
             // into res, replacing the full-size clone.
             img.ROI = r;
             img.Mat.CopyTo(res);
         });
        /// <summary>
        /// 改变矩阵通道数和行数
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="channels">目标通道数量，如果为0，通道数量保持不变</param>
        /// <param name="rows">目标行数，如果为0，行数保持不变</param>
        public static bool Reshape(string inpath, string outpath, int channels, int rows) => Call(inpath, outpath, (src, res) =>
        {
            // Reshape needs the total element count to divide evenly into the requested rows and
            // channels. For example, a 4x4 3-channel image has 48 elements and can become 16 rows
            // of 1 channel with 3 columns. A value of 0 keeps that dimension.
            using var mat = src.Reshape(channels, rows);
            // The reshaped matrix shares data with src and is disposed at the end of the lambda, so
            // it is copied into res first.
            mat.CopyTo(res);
        });

        /// <summary>
        /// split（分离通道数）
        /// 将一个多通道(彩色)图像分离成多个单通道图像
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="channel">通道 0/1/2</param>
        public static bool Split(string inpath, string outpath, int channel) => Call(inpath, outpath, (src, res) =>
        {
            // Splitting a colour input always yields three planes in B, G, R order. Valid channel
            // indices are therefore 0 to 2; any other value throws.
            using var v = new VectorOfMat();
            CvInvoke.Split(src, v);
            v[channel].CopyTo(res);
        });

        /// <summary>
        /// 按位与
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="inpath2">图像2地址</param>
        /// <param name="outpath">输出图像</param>
        public static bool BitwiseAnd(string inpath, string inpath2, string outpath) => Call(inpath, outpath, (src, res) =>
        {
            // The second image is also read as colour. Bitwise operations need it to match the
            // first image in size and type; otherwise OpenCV throws.
            using var src2 = new Mat(inpath2, ImreadModes.Color);
            CvInvoke.BitwiseAnd(src, src2, res);
        });
        /// <summary>
        /// 按位非
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        public static bool BitwiseNot(string inpath, string outpath) => Call(inpath, outpath, (src, res) => CvInvoke.BitwiseNot(src, res));
        /// <summary>
        /// 按位或
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="inpath2">图像2地址</param>
        /// <param name="outpath">输出图像</param>
        public static bool BitwiseOr(string inpath, string inpath2, string outpath) => Call(inpath, outpath, (src, res) =>
        {
            // As with And, both images must have equal size and type.
            using var src2 = new Mat(inpath2, ImreadModes.Color);
            CvInvoke.BitwiseOr(src, src2, res);
        });
        /// <summary>
        /// 按位异或
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="inpath2">图像2地址</param>
        /// <param name="outpath">输出图像</param>
        public static bool BitwiseXor(string inpath, string inpath2, string outpath) => Call(inpath, outpath, (src, res) =>
         {
             // As with And, both images must have equal size and type.
             using var src2 = new Mat(inpath2, ImreadModes.Color);
             CvInvoke.BitwiseXor(src, src2, res);
         });
        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="angle">旋转角度</param>
        /// <param name="outputWidth">图像输出后显示的宽度</param>
        /// <param name="outputHeight">图像输出显示的高度</param>
        /// <param name="scale">缩放率</param>
        /// <param name="x">原图中心x坐标，定义中心点，裁剪图像</param>
        /// <param name="y">原图中心y坐标，定义中心点，裁剪图像</param>
        /// <param name="interMethod">插值方法</param>
        /// <param name="warpMethod">变形方法</param>
        /// <param name="borderMode">边界模式</param>
        public static bool Rotate(string inpath, string outpath, double angle, int outputWidth, int outputHeight, double scale, float x, float y, Inter interMethod, Warp warpMethod, BorderType borderMode) => Call(inpath, outpath, (src, res) =>
        {
            // A value of -1 means the source size is kept. For example, with -1 for both on a
            // 640x480 picture, the output canvas is 640x480.
            if (outputWidth == -1) outputWidth = src.Width;
            if (outputHeight == -1) outputHeight = src.Height;
            // A centre of -1 falls back to the middle of the output canvas, not of the source. For
            // a 640x480 output that is (320, 240). Only exactly -1 triggers this; other negative
            // values are passed through as given.
            if (x == -1) x = outputWidth / 2f;
            if (y == -1) y = outputHeight / 2f;
            using var mat = new Mat();
            // The matrix rotates by angle degrees around (x, y) and scales by scale. Under
            // OpenCV's convention, a positive angle turns counter-clockwise.
            CvInvoke.GetRotationMatrix2D(new PointF(x, y), angle, scale, mat);
            // Anything that lands outside the canvas after rotation is clipped. Uncovered areas
            // are filled according to borderMode.
            CvInvoke.WarpAffine(src, res, mat, new Size(outputWidth, outputHeight), interMethod, warpMethod, borderMode);
        });
        /// <summary>
        /// 阈值处理
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="threshold">阈值</param>
        /// <param name="maxValue">当像素中，超过阈值的像素的值都会被重新定义（THRESH_BINARY或THRESH_BINARY_INV）</param>
        /// <param name="thresholdType">定义的类型</param>
        public static bool Threshold(string inpath, string outpath, double threshold, double maxValue, ThresholdType thresholdType) => Call(inpath, outpath, (src, res) => CvInvoke.Threshold(src, res, threshold, maxValue, thresholdType));
        /// <summary>
        /// 方块四舍五入值
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="maxValue">核中心要写入的最大值</param>
        /// <param name="thresholdType">定义的更像素值的类型</param>
        /// <param name="blockSize">用于计算像素阈值的邻域大小:3、5、7</param>
        /// <param name="param1">特定于方法的参数</param>
        public static bool AdaptiveThreshold(string inpath, string outpath, double maxValue, AdaptiveThresholdType adaptiveThresholdType, ThresholdType thresholdType, int blockSize, double param1) => Call(inpath, outpath, (src, res) =>
         {
             // Adaptive thresholding needs a single-channel 8-bit source. The image is first
             // converted to gray into res, and the thresholding then runs in place on res.
             CvInvoke.CvtColor(src, res, ColorConversion.Bgr2Gray);
             CvInvoke.AdaptiveThreshold(res, res, maxValue, adaptiveThresholdType, thresholdType, blockSize, param1);
         });
        /// <summary>
        /// 两张图片横着拼接一张图片
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="inpath2">图像2地址</param>
        /// <param name="outpath">输出图像</param>
        public static bool HConcat(string inpath, string inpath2, string outpath) => Call(inpath, outpath, (src, res) =>
        {
            // Horizontal joining needs both images to have the same height and type. The output
            // width is the sum of the two widths.
            using var src2 = new Mat(inpath2, ImreadModes.Color);
            CvInvoke.HConcat(src, src2, res);
        });
        /// <summary>
        /// 两张图片纵着拼接一张图片
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="inpath2">图像2地址</param>
        /// <param name="outpath">输出图像</param>
        public static bool VConcat(string inpath, string inpath2, string outpath) => Call(inpath, outpath, (src, res) =>
        {
            // Vertical joining needs both images to have the same width and type. The output
            // height is the sum of the two heights.
            using var src2 = new Mat(inpath2, ImreadModes.Color);
            CvInvoke.VConcat(src, src2, res);
        });
        /// <summary>
        /// 矩阵转置
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        public static bool Transpose(string inpath, string outpath) => Call(inpath, outpath, CvInvoke.Transpose);

        /// <summary>
        ///  封装OpenCV过去，根据结果来判断是否成功
        /// </summary>
        /// <param name="inpath">源图像</param>
        /// <param name="outpath">输出图像</param>
        /// <param name="handle">使用OpenCV的代码函数</param>
        private static bool Call(string inpath, string outpath, Action<Mat, Mat> handle)
        {
            // An existing output file is removed before processing. That way the final File.Exists
            // check only sees a file written by this call. If the delete throws an IOException, it
            // is logged and the call fails, as the old file would otherwise count as the result.
            if (File.Exists(outpath))
            {
                try
                {
                    File.Delete(outpath);
                }
                catch (IOException ex)
                {
                    XHEPluginsCommon.Tools.LoggerHelper.LogError(ex, "");
                    return false;
                }
            }

            // The input is always read as 3-channel colour. The Bgr2Gray conversions and the Bgr
            // image used in Crop rely on this. If the file is missing or unreadable, the Mat is
            // empty; the handler then receives empty matrices and may throw.
            using var src = new Mat(inpath, ImreadModes.Color);
            // res starts as a copy of the input, not an empty Mat. Handlers that write into res
            // replace its contents. The copy also lets Call test res.IsEmpty to tell whether the
            // handler produced anything.
            using var res = src.Clone();
            // Exceptions from the handler are not caught here, so they reach the caller instead of
            // becoming a false result.
            handle(src, res);
            if (!res.IsEmpty) res.Save(outpath);
            // Success needs both a non-empty result and the file on disk. The delete step at the
            // top matters here: a stale output from an earlier run cannot count as a fresh write.
            // If Save fails silently, the method still returns false.
            return !res.IsEmpty && File.Exists(outpath);
        }
    }
}
