using System.ComponentModel;
using Emgu.CV;
using Emgu.CV.CvEnum;

namespace Plgn_OpenCV_Object.Work.Operations.Smooth
{
    /// <summary>
    /// This holds only property-grid settings for the Gaussian operation, with the same default
    /// 5 by 5 kernel as the blur operation.
    /// </summary>
    internal sealed class Gaussian
    {
        private class SmoothGaussianOperationProperties
        {
            private int _coreWidth = 5;
            private int _coreHeight = 5;

            [Browsable(true)]
            [Description("core width")]
            [Category("core")]
            [DisplayName("core width")]
            public int CoreWidth { get => _coreWidth; set => _coreWidth = value; }
            [Browsable(true)]
            [Description("core_height")]
            [Category("core")]
            [DisplayName("core_height")]
            public int CoreHeight { get => _coreHeight; set => _coreHeight = value; }
        }

        /// <summary>
        /// A new object is created on every call, so property edits are never shared across
        /// callers.
        /// </summary>
        public static object GetProperties()
        {
            return new SmoothGaussianOperationProperties();
        }
    }
}
