using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using kikoerukun;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Uses Form1 as a person would: shows it, reaches its controls by their field names and clicks its
/// buttons. The MIDI stand-in logs to a file of the driver's own, and record.txt is put back as it
/// was when the driver is disposed.
/// </summary>
class Driver : IDisposable
{
    public static readonly string Bin = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
    public static readonly string RecordFile = Path.Combine(Bin, "record.txt");
    public readonly string LogFile = Path.GetTempFileName();
    readonly string savedRecord = File.Exists(RecordFile) ? File.ReadAllText(RecordFile) : null;
    public Form1 Form;

    public Driver(bool open = true)
    {
        Environment.SetEnvironmentVariable("WINMM_LOG", LogFile);
        if (File.Exists(RecordFile))
            File.Delete(RecordFile);
        if (open)
        {
            Form = new Form1();
            Form.Show();
        }
    }

    public T Get<T>(string name) => Field<T>(Form, name);

    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    public void Click(string button)
    {
        Assert.True(Get<Button>(button).Enabled, button + " is off");
        Get<Button>(button).PerformClick();
    }

    public void Select(string list, int index) => Get<ComboBox>(list).SelectedIndex = index;

    public void Tab(int index) => Get<TabControl>("tabControl1").SelectedIndex = index;

    public (string right, string wrong) Counters() => (Get<TextBox>("textBoxRight").Text, Get<TextBox>("textBoxFalse").Text);

    /// <summary>The stand-in's lines since the last call.</summary>
    public string[] Log()
    {
        string[] lines = File.ReadAllLines(LogFile);
        File.WriteAllText(LogFile, "");
        return lines;
    }

    /// <summary>The short messages logged, as (status, data1, data2).</summary>
    public static (int status, int data1, int data2)[] Messages(string[] log) =>
        log.Where(l => l.StartsWith("midiOutShortMsg "))
           .Select(l => Convert.ToInt32(l.Substring(16), 16))
           .Select(m => (m & 255, m >> 8 & 255, m >> 16 & 255)).ToArray();

    /// <summary>The notes switched on, in order, the standard A and the terminator left out.</summary>
    public static int[] Notes(string[] log, bool standardA = false) =>
        Messages(log).Where(m => (m.status & 0xF0) == 0x90 && m.data1 < 128).Select(m => m.data1).Skip(standardA ? 1 : 0).ToArray();

    public void Dispose()
    {
        Form?.Dispose();
        if (savedRecord != null)
            File.WriteAllText(RecordFile, savedRecord);
        else if (File.Exists(RecordFile))
            File.Delete(RecordFile);
        File.Delete(LogFile);
    }
}
