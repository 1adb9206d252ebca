/*
 * Starts the program through Module.Main on its own thread. It checks the main window's tab
 * captions and that closing the window writes one record line. Through a Driver, it then checks
 * the MIDI test tab's send button and the version menu.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using kikoerukun;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartOpensTheMainWindowWithItsSixTabs()
    {
        using (new Driver(open: false))
        {
            // Main starts once Start has returned: Mono marks a new thread running only then.
            ManualResetEventSlim started = new ManualResetEventSlim();
            Thread thread = new Thread(() => { started.Wait(); Module.Main(); });
            thread.Start();
            started.Set();
            Form1 form = null;
            // Polls up to 300 times at 100 ms, about 30 s, until a Form1 is open and the thread is
            // no longer marked Unstarted.
            for (int i = 0; i < 300 && (form == null || (thread.ThreadState & ThreadState.Unstarted) != 0); i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            }
            Assert.NotNull(form);
            // The form belongs to Main's thread, so its controls are read, and the form closed,
            // through Invoke.
            string[] tabs = (string[])form.Invoke(new Func<string[]>(() =>
                Driver.Field<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            Assert.Equal(new[] { "単音", "スケール", "和音", "リズム", "メロディ", "テスト" }, tabs);
            form.Invoke(new Action(form.Close));
            // Main must return within 10 s. The Driver deleted record.txt at the start, so the
            // file then holds only this session's line.
            Assert.True(thread.Join(10000));
            Assert.Single(System.IO.File.ReadAllLines(Driver.RecordFile));
        }
    }

    [Fact]
    public void SendPlaysTheChosenNoteWithTheChosenInstrumentChannelAndVelocity()
    {
        using (Driver d = new Driver())
        {
            d.Tab(5);
            d.Get<RadioButton>("radioButtonViolin").Checked = true;
            // Choosing violin shows instrument 41, and it is sent as program number 40.
            Assert.Equal(41, d.Get<NumericUpDown>("numericUpDownInst").Value);
            d.Get<NumericUpDown>("numericUpDownNoteNum").Value = 60;
            d.Get<NumericUpDown>("numericUpDownVelocity").Value = 90;
            d.Get<NumericUpDown>("numericUpDownMidiCh").Value = 3;
            d.Get<NumericUpDown>("numericUpDownDuration").Value = 1;
            d.Log();
            d.Click("buttonSendMidi");
            string[] log = d.Log();
            // Channel 3 becomes 2 in the low nibble: program change C2, note-on 92 at velocity 90,
            // then note-off 82. A duration of 1 logs Sleep 1000.
            Assert.Equal(new[] { (0xC2, 40, 0), (0x92, 60, 90), (0x82, 60, 90) }, Driver.Messages(log));
            Assert.Contains("Sleep 1000", log);
        }
    }

    [Fact]
    public void VersionMenuOpensTheAboutDialog()
    {
        using (Driver d = new Driver())
        {
            // Single also checks that exactly one AboutDlg is open.
            d.Get<MenuItem>("menuItem4").PerformClick();
            AboutDlg about = Application.OpenForms.OfType<AboutDlg>().Single();
            Assert.True(about.Visible);
            about.Close();
        }
    }
}
