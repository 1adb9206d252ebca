/*
 * Plays the note, scale and chord quizzes on Form1 through a Driver. Each question is worked out
 * from the note-on messages in the winmm log, answered through the combo boxes, and then the
 * counters and right or batu pictures are checked. ScaleSteps and ChordNotes are reference tables
 * that turn a logged sequence back into a type index; EngineTests reads them too. Steps gives a
 * sequence's interval string, which is how a scale is identified.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>The note, scale and chord quizzes, played, answered and graded through Form1.</summary>
public class QuizTests
{
    /// <summary>
    /// The index is the scale type. Each string lists the semitone steps from key to octave, and
    /// the digits of each entry add up to 12.
    /// </summary>
    public static readonly string[] ScaleSteps =
        { "2212221", "2122122", "2122131", "2122221", "2122212", "1222122", "2221221", "2212212", "1221222", "32232", "14214", "23223", "41241" };
    /// <summary>
    /// The index is the chord type. Each entry holds semitones above the root in sounding order;
    /// for example, index 12 is 0, 3, 6, 9.
    /// </summary>
    public static readonly int[][] ChordNotes =
    {
        new[] { 0, 4, 7 }, new[] { 0, 3, 7 }, new[] { 0, 4, 7, 10 }, new[] { 0, 4, 7, 11 }, new[] { 0, 3, 7, 10 }, new[] { 0, 3, 7, 11 },
        new[] { 0, 4, 7, 9 }, new[] { 0, 3, 7, 9 }, new[] { 0, 4, 7, 9, 14 }, new[] { 0, 3, 7, 9, 14 },
        new[] { 0, 5, 7 }, new[] { 0, 5, 7, 10 }, new[] { 0, 3, 6, 9 }, new[] { 0, 4, 8 },
    };

    /// <summary>
    /// Joins the differences between neighbouring notes as digits, so 60, 62, 65 gives "23". This
    /// reads correctly only while each step is below 10.
    /// </summary>
    public static string Steps(int[] notes) => string.Concat(notes.Zip(notes.Skip(1), (a, b) => b - a));

    /// <summary>
    /// Grading puts the very same Image object as the right or batu reference box, so the check
    /// compares references.
    /// </summary>
    static void AssertMark(Driver d, string mark, bool right) =>
        Assert.Same(d.Get<PictureBox>(right ? "pictureBoxBitmapRight" : "pictureBoxBitmapBatu").Image, d.Get<PictureBox>(mark).Image);

    [Fact]
    public void NoteQuizGradesEachNoteAndRetryAndShowAnswerGiveTheSameNotes()
    {
        using (Driver d = new Driver())
        {
            d.Select("comboBoxNoteNum", 3);
            d.Get<CheckBox>("checkBoxStandardA").Checked = true;
            d.Log();
            d.Click("buttonNext");
            string[] log = d.Log();
            // With the standard A on, 69 sounds first, and Notes with standardA: true drops it.
            Assert.Equal(69, Driver.Notes(log)[0]);
            int[] notes = Driver.Notes(log, standardA: true);
            Assert.Equal(4, notes.Length);
            d.Click("buttonRetry");
            Assert.Equal(notes, Driver.Notes(d.Log(), standardA: true));
            for (int i = 0; i < 4; i++)
            {
                // The name index is pitch class plus 1 and the height index is octave plus 1, so
                // note 61 gives name 2 and height 6. The fourth name is shifted one semitone so
                // that answer is wrong, giving 3 right and 1 wrong.
                d.Select("comboBoxNoteName" + i, (notes[i] + (i == 3 ? 1 : 0)) % 12 + 1);
                d.Select("comboBoxNoteHeight" + i, notes[i] / 12 + 1);
            }
            d.Click("buttonCheck");
            Assert.Equal(("3", "1"), d.Counters());
            AssertMark(d, "pictureBoxNote1Chek", true);
            AssertMark(d, "pictureBoxNote4Chek", false);
            // Check stays off after grading.
            Assert.False(d.Get<Button>("buttonCheck").Enabled);
            d.Click("buttonShowAnswer");
            // Show Answer fills the combos with the true note, including the one answered wrongly.
            Assert.Equal(notes[3] % 12 + 1, d.Get<ComboBox>("comboBoxNoteName3").SelectedIndex);
            Assert.Equal(notes[3] / 12 + 1, d.Get<ComboBox>("comboBoxNoteHeight3").SelectedIndex);
        }
    }

    [Fact]
    public void ScaleQuizGradesKeyAndTypeAndShowsJapaneseScalesInTheirOwnList()
    {
        using (Driver d = new Driver())
        {
            d.Tab(1);
            // Setting 0 asks only types 0-3, so the type found from the logged steps must fall in
            // that range.
            d.Select("comboBoxScale", 0);
            d.Log();
            d.Click("buttonNext");
            int[] notes = Driver.Notes(d.Log());
            int type = Array.IndexOf(ScaleSteps, Steps(notes));
            Assert.InRange(type, 0, 3);
            d.Click("buttonRetry");
            Assert.Equal(notes, Driver.Notes(d.Log()));
            // The key index is the first note's pitch class plus 1, and the type index is the type
            // plus 1.
            d.Select("comboBoxKey", notes[0] % 12 + 1);
            d.Select("comboBoxScaleType", type + 1);
            d.Click("buttonCheck");
            Assert.Equal(("1", "0"), d.Counters());
            AssertMark(d, "pictureBoxScaleCheck", true);

            // Setting 2 asks types 9-12. Show Answer puts these in the Japanese-scale list at
            // index type - 8, so type 9 is at index 1.
            d.Select("comboBoxScale", 2);
            d.Click("buttonNext");
            notes = Driver.Notes(d.Log());
            type = Array.IndexOf(ScaleSteps, Steps(notes));
            Assert.InRange(type, 9, 12);
            d.Click("buttonShowAnswer");
            Assert.Equal(type - 8, d.Get<ComboBox>("comboBoxJPScaleType").SelectedIndex);
            Assert.False(d.Get<Button>("buttonCheck").Enabled);
        }
    }

    [Fact]
    public void ChordQuizAsksEnabledTypesOnWhiteRootsWithTheHintAndGradesRootAndType()
    {
        using (Driver d = new Driver())
        {
            d.Tab(2);
            // Enabling dim adds type 12 to types 0 and 1. The white option keeps roots off the
            // black keys.
            d.Get<CheckBox>("checkBoxDimChord").Checked = true;
            d.Get<CheckBox>("checkBoxChordWhite").Checked = true;
            d.Get<CheckBox>("checkBoxChordHint").Checked = true;
            d.Log();
            d.Click("buttonNext");
            int[] notes = Driver.Notes(d.Log());
            // With the hint on, the chord's notes are logged twice in the same order, so the first
            // half is the chord.
            int[] chord = notes.Take(notes.Length / 2).ToArray();
            Assert.Equal(chord, notes.Skip(chord.Length));
            // The type is the ChordNotes entry equal to the chord's intervals above its lowest
            // note.
            int type = Array.FindIndex(ChordNotes, c => c.SequenceEqual(chord.Select(n => n - chord[0])));
            Assert.Contains(type, new[] { 0, 1, 12 });
            Assert.DoesNotContain(chord[0] % 12, EngineTests.BlackKeys);
            d.Select("comboBoxChordRoot", chord[0] % 12 + 1);
            // Picks a wrong type on purpose: type 0 is answered with index 2 (type 1), and any
            // other type with index 1 (type 0). The counters therefore read 0 right and 1 wrong
            // even though the root is right.
            d.Select("comboBoxChordType", type == 0 ? 2 : 1);
            d.Click("buttonCheck");
            Assert.Equal(("0", "1"), d.Counters());
            AssertMark(d, "pictureBoxChordCheck", false);
            d.Click("buttonShowAnswer");
            Assert.Equal(type + 1, d.Get<ComboBox>("comboBoxChordType").SelectedIndex);
            Assert.Equal(chord[0] % 12 + 1, d.Get<ComboBox>("comboBoxChordRoot").SelectedIndex);
        }
    }
}
