// Stand-in for Emgu.CV (not served here): the Mat, Image and vector types that the plug-in calls,
// each holding an OpenCvSharp4 matrix so that OpenCV itself does the work.
using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public interface IInputArray { }

    public interface IOutputArray { }

    public interface IInputOutputArray : IInputArray, IOutputArray { }

    public class Mat : IInputOutputArray, IDisposable
    {
        internal OpenCvSharp.Mat Inner;

        public Mat() : this(new OpenCvSharp.Mat()) { }

        /// <summary>Reads the file; the matrix is empty when it can't be read, as with imread.</summary>
        public Mat(string fileName, ImreadModes loadType) : this(OpenCvSharp.Cv2.ImRead(fileName, (OpenCvSharp.ImreadModes)loadType)) { }

        internal Mat(OpenCvSharp.Mat inner) => Inner = inner;

        public bool IsEmpty => Inner.Empty();

        public int Width => Inner.Width;

        public int Height => Inner.Height;

        public Mat Clone() => new Mat(Inner.Clone());

        /// <summary>Writes the image; the format follows the file's extension.</summary>
        public void Save(string fileName) => OpenCvSharp.Cv2.ImWrite(fileName, Inner);

        public Mat Reshape(int cn, int rows) => new Mat(Inner.Reshape(cn, rows));

        public void CopyTo(IOutputArray dst) => Inner.CopyTo(CvInvoke.M(dst));

        public Image<TColor, TDepth> ToImage<TColor, TDepth>() where TColor : struct => new Image<TColor, TDepth>(Inner.Clone());

        public void Dispose() => Inner.Dispose();
    }

    /// <summary>A matrix filled from an array, such as a filter kernel.</summary>
    public class Matrix<TDepth> : Mat where TDepth : unmanaged
    {
        public Matrix(TDepth[,] data) : base(OpenCvSharp.Mat.FromArray(data)) { }
    }

    public class Image<TColor, TDepth> : IDisposable where TColor : struct
    {
        private readonly OpenCvSharp.Mat _data;
        private Rectangle _roi;

        internal Image(OpenCvSharp.Mat data)
        {
            _data = data;
            _roi = new Rectangle(0, 0, data.Width, data.Height);
        }

        /// <summary>The region that <see cref="Mat"/> exposes, clipped to the image.</summary>
        public Rectangle ROI
        {
            get => _roi;
            set => _roi = Rectangle.Intersect(value, new Rectangle(0, 0, _data.Width, _data.Height));
        }

        public Mat Mat => new Mat(new OpenCvSharp.Mat(_data, new OpenCvSharp.Rect(_roi.X, _roi.Y, _roi.Width, _roi.Height)));

        public void Dispose() => _data.Dispose();
    }
}

namespace Emgu.CV.Util
{
    public class VectorOfMat : IInputOutputArray, IDisposable
    {
        internal readonly List<Mat> Items = new List<Mat>();

        public Mat this[int index] => Items[index];

        public void Dispose() => Items.ForEach(m => m.Dispose());
    }
}
