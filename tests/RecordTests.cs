/*
 * Checks how a session is stored in record.txt and how the Record dialog graphs it. Points paints
 * the graph into a bitmap through the dialog's private Paint handler and reads each blue or red
 * run of columns back as a point with a percentage height. OpenRecord builds the dialog with
 * chosen session counts while a timer closes any ErrorDialog and notes that one appeared. Each
 * test writes its own record.txt, and the Driver puts the file back on disposal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kikoerukun;
using Xunit;
using Record = kikoerukun.Record;

/// <summary>Saving the session to record.txt and the Record dialog's graph.</summary>
public class RecordTests
{
    /// <summary>The points the graph draws, left to right, as colour and percentage.</summary>
    static (string, int)[] Points(Record record)
    {
        PictureBox graph = Driver.Field<PictureBox>(record, "pictureBoxGraph");
        // The plot runs from 10 px below the top to 20 px above the bottom. Bottom is 0% and top
        // is 100%.
        int top = 10, bottom = graph.ClientSize.Height - 20;
        using (Bitmap bitmap = new Bitmap(graph.ClientSize.Width, graph.ClientSize.Height))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            // Calling the handler with a Graphics on the bitmap draws the graph without showing a
            // window.
            typeof(Record).GetMethod("pictureBoxGraph_Paint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(record, new object[] { graph, new PaintEventArgs(g, new Rectangle(Point.Empty, bitmap.Size)) });
            List<(string, int)> points = new List<(string, int)>();
            bool inside = false;
            for (int x = 0; x < bitmap.Width; x++)
            {
                int[] hits = Enumerable.Range(0, bitmap.Height).Where(y => bitmap.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb() || bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()).ToArray();
                // A point is taken only on the first column of a coloured run. Its height is the
                // mean hit row, measured up from the bottom and scaled to 0-100. With a height of
                // 230, bottom is 210 and the span is 200, so a mean row of 59.5 gives (210 - 59.5
                // - 0.5) * 100 / 200 = 75.
                if (hits.Length > 0 && !inside)
                    points.Add((bitmap.GetPixel(x, hits[0]).ToArgb() == Color.Red.ToArgb() ? "red" : "blue", (int)Math.Round((bottom - hits.Average() - 0.5) * 100 / (bottom - top))));
                // Tracks whether the previous column had hits, so a dot several pixels wide yields
                // one point.
                inside = hits.Length > 0;
            }
            return points.ToArray();
        }
    }

    static Record OpenRecord(int noteRight, int noteWrong, out bool errorShown)
    {
        bool shown = false;
        // The timer can tick only while a message loop runs, such as a modal ErrorDialog's loop
        // inside the Record constructor. It closes the dialog so the constructor can return.
        using (Timer timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (ErrorDialog dialog in Application.OpenForms.OfType<ErrorDialog>().ToArray())
                {
                    shown = true;
                    dialog.Close();
                }
            };
            timer.Start();
            Record record = new Record(noteRight, noteWrong, 0, 0, 0, 0, 0, 0, 0, 0);
            // Read after construction, this is true only if an ErrorDialog was open during it.
            errorShown = shown;
            return record;
        }
    }

    [Fact]
    public void QuitAppendsExactlyTheSessionCountsToRecordTxt()
    {
        using (Driver d = new Driver())
        {
            // One existing line is written first. Quitting must append exactly one more line.
            File.WriteAllText(Driver.RecordFile, "2026/01/01 10:00:00,1,2,3,4,5,6,7,8,9,10" + Environment.NewLine);
            d.Tab(3);
            d.Click("buttonNext");
            d.Click("buttonShowAnswer");
            // Rating index 3 on the rhythm quiz shows up as 1 in the eighth count of the saved
            // line, with every other count 0.
            d.Select("comboBoxRisumSelfCheck", 3);
            d.Click("buttonSelfcheckRisum");
            d.Get<MenuItem>("menuItem3").PerformClick();
            Assert.True(d.Form.IsDisposed);
            string[] lines = File.ReadAllLines(Driver.RecordFile);
            Assert.Equal(2, lines.Length);
            Assert.Matches("^[^,]+,0,0,0,0,0,0,0,1,0,0$", lines[1]);
            Assert.True(DateTime.TryParse(lines[1].Split(',')[0], out _));
        }
    }

    [Fact]
    public void GraphDrawsEachPastRecordThatTriedTheKindThenThisSession()
    {
        using (new Driver(open: false))
        {
            File.WriteAllLines(Driver.RecordFile, new[]
            {
                "2026/01/01 10:00:00,3,1,1,1,0,0,0,0,0,0",
                "2026/01/02 10:00:00,0,0,0,3,0,0,0,0,0,0",
                "2026/01/03 10:00:00,1,4,0,0,0,0,0,0,0,0",
            });
            Record record = OpenRecord(1, 1, out bool errorShown);
            Assert.False(errorShown);
            // The first tab reads the first pair of counts: 3/(3+1) = 75, the second line's 0,0 is
            // skipped, 1/(1+4) = 20, and this session's 1/2 = 50 is drawn in red.
            Assert.Equal(new[] { ("blue", 75), ("blue", 20), ("red", 50) }, Points(record));
            Driver.Field<TabControl>(record, "tabControl1").SelectedIndex = 1;
            // The second tab reads the next pair: 1/2 = 50, 0/3 = 0, and the third line's 0,0 is
            // skipped. This session's 0,0 is still drawn in red at 0.
            Assert.Equal(new[] { ("blue", 50), ("blue", 0), ("red", 0) }, Points(record));
            record.Dispose();
        }
    }

    /// <summary>
    /// A line with a non-numeric field, or no file at all, must open the error dialog. No past
    /// record is drawn, not even the readable first line.
    /// </summary>
    [Theory]
    [InlineData("2026/01/01 10:00:00,3,1,0,0,0,0,0,0,0,0\n2026/01/02 10:00:00,x,1")]
    [InlineData(null)]
    public void DamagedOrMissingRecordTxtOpensTheErrorDialogAndDrawsThisSessionOnly(string content)
    {
        using (new Driver(open: false))
        {
            if (content != null)
                File.WriteAllText(Driver.RecordFile, content);
            Record record = OpenRecord(3, 1, out bool errorShown);
            Assert.True(errorShown);
            // Only the session point is drawn: 3 right out of 4 is 75%.
            Assert.Equal(new[] { ("red", 75) }, Points(record));
            record.Dispose();
        }
    }
}
