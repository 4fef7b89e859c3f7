/*
 * Tests PptConnection.Analysis on command lines shaped like the ones PowerPoint passes: a
 * ##LabPlayer marker followed by a JSON object. Helpers build a temp folder holding an empty lab
 * file and quote paths as JSON strings. Each test then reads the parsed settings back through
 * PptConnection's getters and the shared AppConfig and ConstantData values.
 */
using LabFramework;
using RalvoRo;
using System.IO;
using Xunit;

namespace LabPlayer.Tests
{
    public class PptConnectionTests
    {
        private static string MakeLabFolder(string labFile)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(dir, labFile), "");
            return dir;
        }

        private static string Quote(string path)
        {
            // Doubling each backslash keeps Windows paths valid inside a JSON string, so C:\a
            // becomes "C:\\a".
            return "\"" + path.Replace("\\", "\\\\") + "\"";
        }

        [Fact]
        public void AnalysisHandsOnEverySettingPowerPointSends()
        {
            string lab = Path.Combine(MakeLabFolder("demo.lab"), "demo.lab");
            string package = Path.Combine(Path.GetTempPath(), "Package");

            Assert.True(PptConnection.Analysis("LabPlayer.exe ##LabPlayer{\"FullScreen\":1,\"LabPath\":" + Quote(lab)
                + ",\"TargetUser\":\"teacher\",\"parentHWND\":5000000000,\"LabObjPackagePath\":" + Quote(package) + "}"));

            Assert.Equal(lab, PptConnection.GetLoadLabPath());
            Assert.True(PptConnection.CheckFullScreen());
            Assert.False(AppConfig.Instance.AppIsPreView);
            Assert.True(PptConnection.CheckteacherUser());
            // 5000000000 is beyond int range, so the parent handle must be parsed and returned as
            // a 64-bit long.
            Assert.Equal(5000000000L, PptConnection.GetParentHWND());
            Assert.Equal(package, ConstantData.LabObjDownLoadPath);
        }

        [Fact]
        public void AnalysisFallsBackToTheLabFileBesideAMissingOneInPreview()
        {
            string dir = MakeLabFolder("found.lab");

            // missing.lab does not exist but found.lab sits in the same folder, and Analysis is
            // expected to switch to it. FullScreen 0 is expected to turn preview on.
            Assert.True(PptConnection.Analysis("##LabPlayer{\"FullScreen\":0,\"LabPath\":" + Quote(Path.Combine(dir, "missing.lab"))
                + ",\"TargetUser\":\"Teacher\"}"));

            Assert.Equal(Path.Combine(dir, "found.lab"), PptConnection.GetLoadLabPath());
            Assert.False(PptConnection.CheckFullScreen());
            Assert.True(AppConfig.Instance.AppIsPreView);
            // Capital-T Teacher is not taken as the teacher user, while lowercase teacher is, so
            // the match is case-sensitive.
            Assert.False(PptConnection.CheckteacherUser());

            // When the folder itself is absent, or the path names no folder, the given path is
            // kept unchanged.
            string noFolder = Path.Combine(dir, "gone", "missing.lab");
            Assert.True(PptConnection.Analysis("##LabPlayer{\"LabPath\":" + Quote(noFolder) + ",\"TargetUser\":\"teacher\"}"));
            Assert.Equal(noFolder, PptConnection.GetLoadLabPath());
            Assert.True(PptConnection.CheckteacherUser());
            Assert.True(PptConnection.Analysis("##LabPlayer{\"LabPath\":\"missing.lab\"}"));
            Assert.Equal("missing.lab", PptConnection.GetLoadLabPath());
        }

        [Fact]
        public void AnalysisRefusesACommandLineWithoutTheLabPlayerMarker()
        {
            // Both an empty line and JSON without the ##LabPlayer marker must be refused.
            Assert.False(PptConnection.Analysis(""));
            Assert.False(PptConnection.Analysis("LabPlayer.exe {\"FullScreen\":1}"));
        }
    }
}
