// Stand-in for Emgu.CV (not served here): the structures that the plug-in passes to CvInvoke.
namespace Emgu.CV.Structure
{
    public struct Bgr { }

    public struct MCvScalar
    {
        public double V0, V1, V2, V3;
    }

    public struct MCvTermCriteria
    {
        public int MaxIter;

        /// <summary>Stops after maxIteration iterations.</summary>
        public MCvTermCriteria(int maxIteration) => MaxIter = maxIteration;
    }
}
