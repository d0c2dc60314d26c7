/*
 * Provides the editable settings for the blur operation, a kernel width and height that both start
 * at 5. The attributes show both values under a "core" category when the object is displayed in a
 * property grid.
 */
using System.ComponentModel;
using Emgu.CV.CvEnum;
using Emgu.CV;

namespace Plgn_OpenCV_Object.Work.Operations.Smooth
{
    public sealed class Blur
    {
        private class SmoothBlurOperationProperties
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
        /// Each call returns a new settings object, so edits to one never reach another. The return
        /// type is object because the nested type is private.
        /// </summary>
        public static object GetProperties()
        {
            return new SmoothBlurOperationProperties();
        }
    }
}
