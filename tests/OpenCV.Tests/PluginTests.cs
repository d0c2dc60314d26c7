/*
 * These tests check the answers the plug-in gives outside the image operations. They cover unknown
 * or null commands, the InitTest content, how paths resolve, failures that must leave no output
 * file, and the localized text on every activity.
 */
using System;
using System.Activities;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using OpenCvSharp;
using XHEPluginsCommon.Attributes;
using Xunit;

namespace OpenCV.Tests
{
    /// <summary>The rules and error paths that the commands and activities rest on.</summary>
    public class PluginTests
    {
        [Fact]
        public async Task RunCommand_answers_unknown_and_null_commands()
        {
            Assert.Equal("command not found", await Host.Run("no_such_command", ""));
            // A direct instance is used here, outside the MEF container, to pass the null
            // arguments straight in.
            var plugin = new Plgn_OpenCV_Object.Plgn_OpenCV_Object();
            await Assert.ThrowsAsync<ArgumentNullException>(() => plugin.RunCommand(null, new NameValueCollection()));
            await Assert.ThrowsAsync<ArgumentNullException>(() => plugin.RunCommand("invert", null));
        }

        [Fact]
        public async Task InitTest_puts_the_test_content_into_the_script_folder()
        {
            // InitTest answers with empty text, and each of its four images must decode to a
            // non-empty Mat.
            Assert.Equal("", await Host.Run("InitTest", ""));
            foreach (var name in new[] { "rainbow.jpg", "rihanna.jpg", "circle.jpg", "rectangle.jpg" })
            {
                Assert.False(Cv2.ImRead(Path.Combine(Host.Folder, name)).Empty());
            }
        }

        [Fact]
        public async Task An_absolute_path_is_used_as_it_is()
        {
            // A rooted output path in another folder must be written there, not joined to the
            // script folder.
            string outPath = Path.Combine(Directory.CreateTempSubdirectory("opencv-abs").FullName, "out.png");
            Assert.Equal("True", await Host.Run("to_grayscale", $"inpath={Path.Combine(Host.Folder, "in.png")} outpath={outPath}"));
            Assert.True(File.Exists(outPath));
            Assert.False(File.Exists(Path.Combine(Host.Folder, "out.png")));
        }

        [Fact]
        public async Task A_null_word_for_a_path_gives_no_path()
        {
            // The word None is expected to be read as no path. The resulting ArgumentNullException
            // arrives wrapped in an AggregateException, so GetBaseException unwraps it.
            var error = await Assert.ThrowsAsync<AggregateException>(() => Host.Run("invert", "inpath=None outpath=null_word.png"));
            Assert.IsType<ArgumentNullException>(error.GetBaseException());
        }

        [Fact]
        public async Task A_missing_input_fails_and_leaves_no_output_even_an_old_one()
        {
            string outPath = Path.Combine(Host.Folder, "stale.png");
            // An existing copy is placed first, so the check proves an old output is removed, not
            // merely left unwritten.
            File.Copy(Path.Combine(Host.Folder, "in.png"), outPath, true);
            await Assert.ThrowsAnyAsync<Exception>(() => Host.Run("smooth_median", "inpath=missing.png outpath=stale.png size=5"));
            Assert.False(File.Exists(outPath));
        }

        [Fact]
        public async Task An_empty_result_is_false_and_writes_nothing()
        {
            // The rectangle starts at (100,100), outside the 60x40 image, so the crop is empty and
            // the command answers "False".
            Assert.Equal("False", await Host.Run("crop", "inpath=in.png outpath=outside.png x=100 y=100 width=5 height=5"));
            Assert.False(File.Exists(Path.Combine(Host.Folder, "outside.png")));
        }

        [Fact]
        public void WorkflowInvoker_refuses_an_unbound_required_argument()
        {
            // Only Inpath and Size are bound, leaving the required Outpath unset.
            var activity = Host.Activity("SmoothMedian", $"Inpath={Path.Combine(Host.Folder, "in.png")} Size=5");
            var error = Assert.Throws<ArgumentException>(() => WorkflowInvoker.Invoke(activity));
            Assert.Contains("Outpath", error.Message);
        }

        [Fact]
        public void Every_key_the_activities_name_has_a_text()
        {
            var activities = Host.PluginTypes.Where(t => typeof(Activity).IsAssignableFrom(t)).ToList();
            // Matches the 28 entries of OperationTests' Cases. PluginTypes leaves out types that
            // failed to load, so only the loadable activities are counted.
            Assert.Equal(28, activities.Count);
            // Attributes on the activity types and on their properties are checked alike.
            foreach (var attribute in activities.Concat<MemberInfo>(activities.SelectMany(t => t.GetProperties())).SelectMany(m => m.GetCustomAttributes()))
            {
                // Each localized attribute must resolve its key to text, while any other attribute
                // maps to "" and passes.
                Assert.NotNull(attribute switch
                {
                    LocalizedPluginDisplayNameAttribute localized => localized.DisplayName,
                    LocalizedCategoryAttribute localized => localized.Category,
                    LocalizedDisplayNameAttribute localized => localized.DisplayName,
                    LocalizedDescriptionAttribute localized => localized.Description,
                    _ => "",
                });
            }
        }
    }
}
