/*
 * Runs the rhythm tab (3) and the melody tab (4) of Form1 through a Driver. It reads the winmm log
 * to see which MIDI file MCI opened and which notes were sent. The theory checks the whole cycle
 * on both tabs: Next plays a numbered file, Retry reopens the same one, Show Answer loads the PNG
 * beside it, and the self-rating scores once. The second test renames the rhythm folder to reach
 * the no-data path.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>The rhythm and melody quizzes: files played through MCI, answer pictures, self-rating.</summary>
public class FileQuizTests
{
    [Theory]
    [InlineData(3, "risum", "Risum", "buttonSelfcheckRisum", false, 0, "2", "0")]
    [InlineData(4, "melody", "Melody", "buttonSelfCheckMelody", true, 4, "0", "2")]
    public void NextPlaysAFileThatRetryReplaysShowAnswerPicturesAndTheRatingScoresOnce(
        int tab, string folder, string name, string selfCheck, bool standardA, int rating, string right, string wrong)
    {
        using (Driver d = new Driver())
        {
            d.Tab(tab);
            // A first round is played and revealed before the checkbox changes. d.Log() then
            // empties the log so only the second Next is inspected.
            d.Click("buttonNext");
            d.Click("buttonShowAnswer");
            d.Get<CheckBox>("checkBoxStandardA").Checked = standardA;
            d.Log();
            d.Click("buttonNext");
            string[] log = d.Log();
            // With the standard A on, note 69 is the only note-on. Without it, no note is sent.
            Assert.Equal(standardA ? new[] { 69 } : new int[0], Driver.Notes(log));
            string[] mci = log.Where(l => l.StartsWith("mciSendStringA ")).ToArray();
            Assert.Equal(3, mci.Length);
            // The file is 1.mid, 2.mid or 3.mid in the tab's folder, opened under an alias. Play
            // and close use an alias, and every MCI call must return 0.
            Assert.Matches("^mciSendStringA open \".*/" + folder + "/[123]\\.mid\" type sequencer alias (\\w+) = 0$", mci[0]);
            Assert.Matches("^mciSendStringA play \\w+ wait = 0$", mci[1]);
            Assert.Matches("^mciSendStringA close \\w+ = 0$", mci[2]);
            Assert.False(d.Get<Button>(selfCheck).Enabled);
            d.Click("buttonRetry");
            Assert.Contains(mci[0], d.Log());
            d.Click("buttonShowAnswer");
            // The quoted path from the open command names the answer picture: the same file with a
            // .png extension.
            string file = mci[0].Split('"')[1];
            using (Bitmap answer = new Bitmap(Path.ChangeExtension(file, ".png")))
            {
                Bitmap shown = (Bitmap)d.Get<PictureBox>("pictureBox" + name).Image;
                Assert.Equal(answer.Size, shown.Size);
                // Size and the corner pixel are enough to tell which picture is shown.
                Assert.Equal(answer.GetPixel(0, 0), shown.GetPixel(0, 0));
            }
            d.Select("comboBox" + name + "SelfCheck", rating);
            // As the expected counters show, rating index 0 adds 2 to right and index 4 adds 2 to
            // wrong.
            d.Click(selfCheck);
            Assert.Equal((right, wrong), d.Counters());
            Assert.False(d.Get<Button>(selfCheck).Enabled);
            d.Click("buttonRetry");
            Assert.False(d.Get<Button>("buttonShowAnswer").Enabled);
        }
    }

    [Fact]
    public void MissingRhythmDataShowsTheNoDataPictureAndLeavesRetryOff()
    {
        string data = Path.Combine(Driver.Bin, "risum");
        // The folder is renamed rather than deleted. The finally moves it back even when an
        // assertion fails, so later tests still find the files.
        Directory.Move(data, data + ".away");
        try
        {
            using (Driver d = new Driver())
            {
                d.Tab(3);
                d.Click("buttonNext");
                Assert.True(d.Get<PictureBox>("pictureBoxNoRisumMidiData").Visible);
                Assert.False(d.Get<Button>("buttonRetry").Enabled);
                Assert.True(d.Get<Button>("buttonNext").Enabled);
            }
        }
        finally
        {
            Directory.Move(data + ".away", data);
        }
    }
}
