/*
 * Drives the native engines directly through Module's exported functions, without the form. Each
 * test allocates an engine with malloc, runs its Construct function on that memory, exercises it
 * and releases it with free. The tests cover the answer queue, MIDI device opening, the
 * single-note pool, the scale generator and the chord generator. They check the rules the quiz
 * tests in QuizTests also rely on, such as note sequences ending in the terminator 128 and black
 * keys being left out on request. Random engines are sampled a few hundred times so that each
 * allowed outcome shows up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The rules of Module's engines that the quizzes rest on.</summary>
public unsafe class EngineTests
{
    /// <summary>
    /// Pitch classes of the black keys, counting C as 0. QuizTests also uses this table to check
    /// that chord roots are white keys.
    /// </summary>
    public static readonly int[] BlackKeys = { 1, 3, 6, 8, 10 };

    [Fact]
    public void AnswersReadBackInTheOrderAddedAfterRewind()
    {
        // The engine lives in unmanaged memory from malloc, so the test frees it itself at the
        // end.
        Answers* a = Module.Answers_Construct((Answers*)Module.malloc((uint)sizeof(Answers)));
        Module.Answers_Add(a, 61);
        Module.Answers_Add(a, 3);
        // After Rewind, Next yields the added values in order, 61 then 3, and then 0 once they run
        // out.
        Module.Answers_Rewind(a);
        Assert.Equal(new[] { 61, 3, 0 }, new[] { Module.Answers_Next(a), Module.Answers_Next(a), Module.Answers_Next(a) });
        Module.free(a);
    }

    [Fact]
    public void MidiOpenFailsWhenTheDeviceDoesNot()
    {
        MidiSound* m = Module.MidiSound_Construct((MidiSound*)Module.malloc((uint)sizeof(MidiSound)));
        // With WINMM_NO_DEVICE set, the winmm layer reports no device, so Open must return false.
        // The finally clears the variable even if the assertion throws, because every test shares
        // the process environment.
        Environment.SetEnvironmentVariable("WINMM_NO_DEVICE", "1");
        try
        {
            Assert.False(Module.MidiSound_Open(m));
        }
        finally
        {
            Environment.SetEnvironmentVariable("WINMM_NO_DEVICE", null);
        }
        // The same object must open once the device is back, so a failed Open leaves it usable.
        // Close comes before free.
        Assert.True(Module.MidiSound_Open(m));
        Module.MidiSound_Close(m);
        Module.free(m);
    }

    [Fact]
    public void SingleNoteFillKeepsBothEndsOfTheRangeAndSkipsBlackKeysWhenAsked()
    {
        SingleNote* s = Module.SingleNote_Construct((SingleNote*)Module.malloc((uint)sizeof(SingleNote)));
        // Runs the same engine twice over the same range: first with black keys allowed, then with
        // white keys only.
        foreach (bool white in new[] { false, true })
        {
            // Both ends, 40 and 43, are kept. 42 is a black key (42 % 12 = 6), so the white-only
            // run expects 40, 41 and 43.
            Module.SingleNote_SetRange(s, 40, 43, white);
            Module.SingleNote_Fill(s);
            // 90 pops from at most four notes is plenty to see each note. Distinct and OrderBy
            // turn the draws into the set the pool holds.
            int[] notes = Enumerable.Range(0, 90).Select(_ => Module.SingleNote_Pop(s)).Distinct().OrderBy(n => n).ToArray();
            Assert.Equal(white ? new[] { 40, 41, 43 } : new[] { 40, 41, 42, 43 }, notes);
        }
        Module.free(s);
    }

    [Fact]
    public void EachScaleSettingGivesItsTypesAndEachTypeItsStepsUpToTheOctaveThenTheTerminator()
    {
        MusicScale* m = Module.MusicScale_Construct((MusicScale*)Module.malloc((uint)sizeof(MusicScale)));
        // Expected types for each setting, as indices into QuizTests.ScaleSteps: setting 0 gives
        // 0-3, setting 1 gives 0-8, setting 2 gives the five-step patterns 9-12, and setting 3
        // gives all 13.
        int[][] types = { Enumerable.Range(0, 4).ToArray(), Enumerable.Range(0, 9).ToArray(), Enumerable.Range(9, 4).ToArray(), Enumerable.Range(0, 13).ToArray() };
        for (int setting = 0; setting < 4; setting++)
        {
            HashSet<int> seen = new HashSet<int>();
            for (int n = 0; n < 300; n++)
            {
                // Reset precedes each Make so that each of the 300 samples is a separate scale.
                Module.MusicScale_Reset(m);
                Module.MusicScale_Make(m, setting);
                int type = Module.MusicScale_GetScaleType(m), key = Module.MusicScale_GetKey(m);
                seen.Add(type);
                List<int> notes = new List<int>();
                // Each value is added after it is read, so the loop stops on the first value of
                // 100 or more, and the list ends with the terminator 128.
                for (int note = 0; note < 100; notes.Add(note))
                    note = Module.MusicScale_NextNote(m);
                // The scale starts on the key and ends an octave above it. For key 60 the last
                // real note is 72, and type 0's steps 2212221 add up to 12.
                Assert.Equal(key, notes[0]);
                Assert.Equal(key + 12, notes[notes.Count - 2]);
                Assert.Equal(128, notes[notes.Count - 1]);
                Assert.Equal(QuizTests.ScaleSteps[type], QuizTests.Steps(notes.Take(notes.Count - 1).ToArray()));
            }
            Assert.Equal(types[setting], seen.OrderBy(t => t));
        }
        Module.free(m);
    }

    [Fact]
    public void ChordMakeAsksOnlyEnabledTypesAndWhiteRootsWhenAsked()
    {
        MidiChord* c = Module.MidiChord_Construct((MidiChord*)Module.malloc((uint)sizeof(MidiChord)));
        foreach (bool white in new[] { false, true })
        {
            Module.MidiChord_Reset(c);
            // The assertion below shows that after Reset only types 0 and 1 are asked. Enabling 9
            // makes the asked set exactly {0, 1, 9}.
            Module.MidiChord_EnableType(c, 9, true);
            // The flag is the inverse of white. False limits roots to white keys, giving 7 pitch
            // classes instead of 12.
            Module.MidiChord_SetFlag(c, !white);
            HashSet<int> seen = new HashSet<int>(), roots = new HashSet<int>();
            for (int n = 0; n < 300; n++)
            {
                Module.MidiChord_Make(c);
                int type = Module.MidiChord_GetChordType(c), root = Module.MidiChord_GetRoot(c);
                seen.Add(type);
                roots.Add(root % 12);
                Assert.InRange(root, 48, 71);
                List<int> notes = new List<int>();
                for (int note = 0; note < 100; notes.Add(note))
                    note = Module.MidiChord_NextNote(c);
                // The notes are the root plus each interval of the type, then 128. For example,
                // type 1 on root 50 gives 50, 53, 57, 128.
                Assert.Equal(QuizTests.ChordNotes[type].Select(i => root + i).Concat(new[] { 128 }), notes);
                Assert.Equal(QuizTests.ChordNotes[type].Length, Module.MidiChord_GetNoteCount(c));
            }
            Assert.Equal(new[] { 0, 1, 9 }, seen.OrderBy(t => t));
            Assert.Equal(white ? 7 : 12, roots.Count);
            // Black roots must appear when allowed and must never appear when the roots are
            // limited to white keys.
            Assert.Equal(!white, roots.Overlaps(BlackKeys));
        }
        Module.free(c);
    }
}
