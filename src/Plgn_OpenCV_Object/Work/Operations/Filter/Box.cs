/*
 * An empty internal sealed class with no fields, methods or behavior.
 */
namespace Plgn_OpenCV_Object.Work.Operations.Filter
{
    internal sealed class Box
    {
    }
}
