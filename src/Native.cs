using System.Runtime.InteropServices;
// The native structs that Module's engines work on through byte offsets. Only their sizes matter.
[StructLayout(LayoutKind.Sequential, Size=4004)]
struct Answers {
}
[StructLayout(LayoutKind.Sequential, Size=4060)]
struct MidiChord {
}
[StructLayout(LayoutKind.Sequential, Size=108)]
struct MidiSound {
}
[StructLayout(LayoutKind.Sequential, Size=4020)]
struct MusicScale {
}
[StructLayout(LayoutKind.Sequential, Size=380)]
struct SingleNote {
}
struct HMIDIOUT__ {
}
struct HWND__ {
}
struct HINSTANCE__ {
}
/// <summary>
/// The first two fields of the Windows MIDIHDR, all that midiOutLongMsg reads here.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
unsafe struct midihdr_tag {
  public sbyte* lpData;
  public uint dwBufferLength;
}
