/*
 * An empty internal sealed class with no fields, methods or behavior.
 */
namespace Plgn_OpenCV_Object.Work.Operations.Smooth
{
    internal sealed class Median
    {
    }
}
