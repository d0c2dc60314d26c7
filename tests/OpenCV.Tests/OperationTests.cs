/*
 * Both theories run over the keys of Cases, which pairs each command name with its argument text
 * and a check of the result. The command theory passes file names relative to the script folder
 * through Host.Run. The activity theory rewrites the same arguments into title-cased property
 * names with full paths, and runs the activity through WorkflowInvoker. Either way the check gets
 * the in-memory Host.In and the written file as read back by Host.Read.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using OpenCvSharp;
using Xunit;

namespace OpenCV.Tests
{
    /// <summary>
    /// Each of the 28 operations, run as a plug-in command and as a workflow activity on the made
    /// images, with a check of what the operation decides in its output.
    /// </summary>
    public class OperationTests
    {
        private static readonly Vec3b White = new Vec3b(255, 255, 255);

        /// <summary>
        /// Mat.At takes row then column, so x and y are swapped here, letting the checks name
        /// pixels as (x, y).
        /// </summary>
        private static Vec3b P(Mat m, int x, int y) => m.At<Vec3b>(y, x);

        private static byte G(Mat m, int x, int y) => m.At<byte>(y, x);

        private static byte[] Values(Mat m)
        {
            // Reshape(1) views the three channels as one, so the array holds every channel byte of
            // every pixel, which lets the threshold checks see all values.
            m.Reshape(1).GetArray(out byte[] values);
            return values;
        }

        /// <summary>
        /// Applies op to each channel pair and casts back to byte; callers keep the result in
        /// 0..255, so the cast never wraps.
        /// </summary>
        private static Vec3b Combine(Func<byte, byte, int> op, Vec3b a, Vec3b b)
            => new Vec3b((byte)op(a.Item0, b.Item0), (byte)op(a.Item1, b.Item1), (byte)op(a.Item2, b.Item2));

        /// <summary>Same size, and the pixels at the square's right edge and corner changed.</summary>
        private static void NearEdgeChanged(Mat i, Mat o)
        {
            Assert.Equal(i.Size(), o.Size());
            // Columns 8..11 and rows 0..11 straddle the square's right edge (white up to x 9) and
            // its bottom-right corner. Any smoothing mixes white with background there, so the L1
            // distance turns nonzero.
            var edge = new Rect(8, 0, 4, 12);
            Assert.NotEqual(0, Cv2.Norm(i[edge], o[edge], NormTypes.L1));
        }

        /// <summary>The background's fine checks are smoothed out, the square kept.</summary>
        private static void Flattened(Mat i, Mat o)
        {
            // b is a shifted one pixel right of a, away from the square. In the input every pixel
            // differs from its right neighbour by 4 per channel, so the input norm is 20*10*3*4 =
            // 2400, and the output must come under 1200.
            Rect a = new Rect(20, 15, 20, 10), b = new Rect(21, 15, 20, 10);
            Assert.True(Cv2.Norm(o[a], o[b], NormTypes.L1) < Cv2.Norm(i[a], i[b], NormTypes.L1) / 2);
            // Pixel (5,5) lies inside the white square, so a near-white first channel shows the
            // square kept.
            Assert.True(P(o, 5, 5).Item0 > 240);
        }

        /// <summary>
        /// The second argument is ignored; pixel (30,20) is an even check (10,90,200), so the
        /// expected value is (245,165,55).
        /// </summary>
        private static void Inverted(Mat i, Mat o) => Assert.Equal(Combine((a, _) => 255 - a, P(i, 30, 20), default), P(o, 30, 20));

        /// <summary>
        /// Each check gets the input first and the output second.
        /// </summary>
        private static readonly Dictionary<string, (string Arguments, Action<Mat, Mat> Check)> Cases = new()
        {
            ["smooth_blur"] = ("width=5 height=5 x=-1 y=-1 border_type=Reflect", NearEdgeChanged),
            ["smooth_gaussian"] = ("width=5 height=5 sigma_x=1.5 sigma_y=1.5", NearEdgeChanged),
            ["smooth_median"] = ("size=5", NearEdgeChanged),
            ["bilateral_filter"] = ("kernel_size=9 color_sigma=150 space_sigma=150", NearEdgeChanged),
            ["box_filter"] = ("depth=Cv8U width=5 height=5 x=-1 y=-1 normalize=true", NearEdgeChanged),
            ["sqr_box_filter"] = ("depth=Cv32F width=1 height=1 x=-1 y=-1 normalize=false", (i, o) => Assert.Equal(14 * 14, P(o, 31, 20).Item0)),
            ["filter_2D"] = ("x=-1 y=-1 delta=0", (i, o) => Assert.Equal(new Vec3b(0, 74, 184), P(o, 30, 20))), // 5 * (10,90,200) - 4 * (14,94,204)
            ["filter_speckles"] = ("new_val=0 max_speckle_size=200 max_diff=10", (i, o) =>
            {
                // The square's 100 pixels are fewer than max_speckle_size, so they become new_val
                // 0. The background checks differ by less than max_diff, so they form one large
                // region and keep their value.
                Assert.Equal(1, o.Channels());
                Assert.Equal(0, G(o, 5, 5));
                Assert.NotEqual(0, G(o, 30, 20));
            }),
            ["edge_preserving_filter"] = ("edge_preserving_filter_flags=RecursFilter sigma_s=60 sigma_r=0.4", Flattened),
            ["pyr_mean_shift_filtering"] = ("sp=10 sr=40 max_level=1", Flattened),
            ["to_grayscale"] = ("", (i, o) =>
            {
                Assert.Equal(1, o.Channels());
                Assert.Equal(255, G(o, 5, 5));
            }),
            ["invert"] = ("", Inverted),
            ["canny"] = ("threshold1=50 threshold2=150 aperture_size=3 l2_gradient=false", (i, o) =>
            {
                Assert.Equal(1, o.Channels());
                // The edge may land on either side of the boundary between x 9 and 10, so the
                // brighter of the two is taken.
                Assert.Equal(255, Math.Max(G(o, 9, 5), G(o, 10, 5)));
                // The checks differ by only 4 per channel, so no edge is expected in the
                // background.
                Assert.Equal(0, G(o, 30, 20));
            }),
            ["dilate"] = ("x=-1 y=-1 iterations=2 border_type=Constant", (i, o) =>
            {
                // Two iterations are expected to grow the square by one pixel each, from x 9 to x
                // 11, so x 12 stays background.
                Assert.Equal(White, P(o, 11, 5));
                Assert.NotEqual(White, P(o, 12, 5));
            }),
            ["resize"] = ("new_width=0 new_height=0 fx=0.5 fy=0.5 interpolation=Cubic", (i, o) => Assert.Equal(new Size(30, 20), o.Size())),
            ["crop"] = ("x=5 y=5 width=20 height=10", (i, o) =>
            {
                Assert.Equal(new Size(20, 10), o.Size());
                // With the crop starting at (5,5), output (0,0) maps to input (5,5), and output
                // (19,9) maps to input (24,14).
                Assert.Equal(P(i, 5, 5), P(o, 0, 0));
                Assert.Equal(P(i, 24, 14), P(o, 19, 9));
            }),
            ["reshape"] = ("channels=1 rows=20", (i, o) =>
            {
                // 60*40*3 = 7200 single-channel values laid into 20 rows give 360 columns.
                Assert.Equal(new Size(360, 20), o.Size());
                Assert.Equal(1, o.Channels());
            }),
            ["split"] = ("channel=2", (i, o) =>
            {
                Assert.Equal(1, o.Channels());
                Assert.Equal(P(i, 30, 20).Item2, G(o, 30, 20));
            }),
            ["bitwise_and"] = ("inpath2=in2.png", (i, o) => Assert.Equal(Combine((a, b) => a & b, P(i, 30, 20), P(Host.In2, 30, 20)), P(o, 30, 20))),
            ["bitwise_not"] = ("", Inverted),
            ["bitwise_or"] = ("inpath2=in2.png", (i, o) => Assert.Equal(Combine((a, b) => a | b, P(i, 30, 20), P(Host.In2, 30, 20)), P(o, 30, 20))),
            ["bitwise_xor"] = ("inpath2=in2.png", (i, o) => Assert.Equal(Combine((a, b) => a ^ b, P(i, 30, 20), P(Host.In2, 30, 20)), P(o, 30, 20))),
            ["rotate"] = ("angle=180 output_width=-1 output_height=-1 scale=1 x=-1 y=-1 interpolation=Linear border_type=Constant", (i, o) =>
            {
                Assert.Equal(i.Size(), o.Size());
                Assert.Equal(White, P(o, 55, 35));
                Assert.NotEqual(White, P(o, 5, 5));
            }),
            ["threshold"] = ("threshold_val=100 max_value=200 threshold_type=BinaryInv", (i, o) =>
            {
                Assert.All(Values(o), v => Assert.Contains(v, new byte[] { 0, 200 }));
                // With BinaryInv, channels at or below 100 become 200 and the others 0, so
                // (10,90,200) becomes (200,200,0).
                Assert.Equal(new Vec3b(200, 200, 0), P(o, 30, 20));
            }),
            ["adaptive_threshold"] = ("max_value=255 adaptive_threshold_type=MeanC threshold_type=Binary block_size=11 param1=2", (i, o) =>
            {
                Assert.Equal(1, o.Channels());
                Assert.All(Values(o), v => Assert.Contains(v, new byte[] { 0, 255 }));
            }),
            ["hconcat"] = ("inpath2=in2.png", (i, o) =>
            {
                Assert.Equal(new Size(120, 40), o.Size());
                // in2's square at x 50..59 shifts by the first image's 60 columns to x 110..119.
                Assert.Equal(White, P(o, 115, 35));
            }),
            ["vconcat"] = ("inpath2=in2.png", (i, o) =>
            {
                Assert.Equal(new Size(60, 80), o.Size());
                // in2's square at y 30..39 shifts by the first image's 40 rows to y 70..79.
                Assert.Equal(White, P(o, 55, 75));
            }),
            ["transpose"] = ("", (i, o) =>
            {
                Assert.Equal(new Size(40, 60), o.Size());
                // Transposing swaps rows and columns, so output (5,30) must equal input (30,5).
                Assert.Equal(P(i, 30, 5), P(o, 5, 30));
            }),
        };

        public static TheoryData<string> Commands => new TheoryData<string>(Cases.Keys);

        [Theory]
        [MemberData(nameof(Commands))]
        public async Task Command_writes_the_operations_result(string command)
        {
            var (arguments, check) = Cases[command];
            // The "command_" and "activity_" prefixes keep the two theories for one command from
            // writing the same file.
            string outName = "command_" + command + ".png";
            // RunCommand returns text, so success shows as the string "True".
            Assert.Equal("True", await Host.Run(command, $"inpath=in.png outpath={outName} {arguments}"));
            check(Host.In, Host.Read(outName));
        }

        [Theory]
        [MemberData(nameof(Commands))]
        public void Activity_writes_the_operations_result(string command)
        {
            var (arguments, check) = Cases[command];
            string outName = "activity_" + command + ".png";
            // Names such as border_type become BorderType to match the activity's properties. Both
            // inpath and inpath2 start with "inpath", so every input and the output get full paths
            // under Host.Folder.
            var activityArguments = $"inpath=in.png outpath={outName} {arguments}".Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(a => a.Split('=', 2))
                .Select(p => Host.TitleCase(p[0]) + "=" + (p[0].StartsWith("inpath") || p[0] == "outpath" ? Path.Combine(Host.Folder, p[1]) : p[1]));
            var activity = Host.Activity(Host.TitleCase(command), string.Join(" ", activityArguments));

            // The activity's bool result is the operation's success flag.
            Assert.True(WorkflowInvoker.Invoke(activity));
            check(Host.In, Host.Read(outName));
        }
    }
}
