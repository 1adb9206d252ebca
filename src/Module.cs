/*
 * Binds C runtime, kernel32 and winmm functions, starts the Windows Forms UI, and implements five
 * plain memory structs as static functions that take the struct pointer and read or write fields
 * at fixed byte offsets. Answers holds up to 1000 ints behind one index that is both the append
 * position and the read cursor. MidiChord and MusicScale each draw from a pool of 1000 rand()
 * values through a cursor, refill the pool when the cursor reaches 1000, and turn the values into
 * note lists that end in 128. MidiSound drives a MIDI output handle and an MCI file player, and
 * SingleNote keeps a stack of 90 random notes with a mark for replaying them. Each _Construct sets
 * up the pools and cursors that the other calls read, so it runs first.
 */
using System;
using System.Runtime.InteropServices;
using kikoerukun;
unsafe partial class Module {
  [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern void* malloc(uint size);
  [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern void free(void* pointer);
  [DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern void Sleep(uint milliseconds);
  [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern sbyte* strcat(sbyte* destination, sbyte* source);
  [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern int rand();
  [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern int time(int* timer);
  [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern void srand(uint seed);
  [DllImport("WINMM.DLL", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint midiOutOpen(HMIDIOUT__** handle, uint deviceId, uint callback, uint instance, uint flags);
  [DllImport("WINMM.DLL", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint midiOutClose(HMIDIOUT__* handle);
  [DllImport("WINMM.DLL", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint midiOutUnprepareHeader(HMIDIOUT__* handle, midihdr_tag* header, uint headerSize);
  [DllImport("WINMM.DLL", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint midiOutLongMsg(HMIDIOUT__* handle, midihdr_tag* header, uint headerSize);
  [DllImport("WINMM.DLL", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint midiOutPrepareHeader(HMIDIOUT__* handle, midihdr_tag* header, uint headerSize);
  [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern void* memset(void* destination, int value, uint count);
  [DllImport("WINMM.DLL", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint midiOutShortMsg(HMIDIOUT__* handle, uint message);
  [DllImport("WINMM.DLL", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint mciSendStringA(sbyte* command, sbyte* returnString, uint returnLength, HWND__* callbackWindow);
  [DllImport("kikoerukun.exe", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true, PreserveSig=true, SetLastError=false)]
  public static extern uint _WinMainCRTStartup();
  [System.Runtime.CompilerServices.SpecialName]
  public static Answers* Answers_Construct(Answers* e){
    Answers_Clear(e);
    return e;
  }
  public static void Answers_Destruct(Answers* e){
  }
  /// <summary>
  /// Layout: 1000 ints at offsets 0..3996, then the shared index at 4000; after this, any slot not
  /// yet added reads as 0.
  /// </summary>
  public static void Answers_Clear(Answers* e){
    int i = 0;
    while (i < 1000) {
      *(int*)((nint)e + i*4) = 0;
      i+=1;
    }
    *(int*)((nint)e + 4000) = 0;
  }
  /// <summary>
  /// Writes at the index and then advances it. Example: after Clear, three Adds fill slots 0..2 and
  /// leave the index at 3, so Rewind must come before reading them with Next, which uses the same
  /// index. After a Rewind, Add writes from slot 0 again.
  /// </summary>
  public static void Answers_Add(Answers* e, int answer){
    *(int*)((nint)e + *(int*)((nint)e + 4000)*4) = answer;
    *(int*)((nint)e + 4000) = *(int*)((nint)e + 4000) + 1;
  }
  public static int Answers_Next(Answers* e){
    int i = *(int*)((nint)e + 4000);
    *(int*)((nint)e + 4000) = *(int*)((nint)e + 4000) + 1;
    return *(int*)((nint)e + i*4);
  }
  public static void Answers_Rewind(Answers* e){
    *(int*)((nint)e + 4000) = 0;
  }
  
  /// <summary>
  /// The start. Mono refuses to set the apartment of a running thread, even to the STA that
  /// [STAThread] has already given it, as WinMain's first line does; so the thread is shown as
  /// unstarted for that line, and as running again once the message loop idles.
  /// </summary>
  [STAThread]
  public static void Main(){
    // Gets the current thread's non-public internal_thread object and its state field by
    // reflection; GetField returns null when a name is absent, so the lines below depend on this
    // runtime's field names.
    object thread = typeof(System.Threading.Thread).GetField("internal_thread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(System.Threading.Thread.CurrentThread);
    System.Reflection.FieldInfo state = thread.GetType().GetField("state", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    state.SetValue(thread, (System.Threading.ThreadState)state.GetValue(thread) | System.Threading.ThreadState.Unstarted);
    EventHandler running = null;
    // Runs on the first Idle only: it clears just the Unstarted bit set above and then
    // unsubscribes itself, which is why running is declared as null before the lambda is assigned.
    running = (sender, args) => {
      state.SetValue(thread, (System.Threading.ThreadState)state.GetValue(thread) & ~System.Threading.ThreadState.Unstarted);
      System.Windows.Forms.Application.Idle -= running;
    };
    // Subscribed before WinMain because Application.Run inside it blocks, and the first Idle comes
    // from its message loop.
    System.Windows.Forms.Application.Idle += running;
    WinMain(null, null, null, 1);
  }
  public static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow) {    
    // 各スレッドをＳＴＡにするおまじない。
    System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;  
    System.Windows.Forms.Application.Run(new kikoerukun.Form1());
    return 0;
  }
  [System.Runtime.CompilerServices.SpecialName]
  public static MidiChord* MidiChord_Construct(MidiChord* e){
    // Layout: bool flag at byte 0, pool of 1000 ints at 4..4003, pool cursor at 4004, chord type
    // at 4008, note count at 4012, 14 type-enable bytes at 4016..4029, notes from 4032, note
    // cursor at 4056. Reset leaves the pool cursor alone, so it is zeroed here.
    MidiChord_Randomize(e);
    MidiChord_Reset(e);
    *(int*)((nint)e + 4004) = 0;
    return e;
  }
  public static void MidiChord_Destruct(MidiChord* e){
  }
  public static void MidiChord_Randomize(MidiChord* e){
    int i = 0;
    // Reseeds rand() from the current time in whole seconds on every call; each value is 0..120,
    // wide enough for Make's % 14 type draw and its 48..71 root window.
    srand((uint)time(null));
    while (i < 1000) {
      *(int*)((nint)e + 4 + i*4) = rand() % 121;
      i+=1;
    }
  }
  public static void MidiChord_Reset(MidiChord* e){
    int i = 0;
    *(int*)((nint)e + 4008) = 0;
    *(int*)((nint)e + 4012) = 0;
    // Clears all 14 enable bytes, then turns on types 0 and 1, so Make has an enabled type after
    // any Reset.
    while (i < 14) {
      *(sbyte*)((nint)e + 4016 + i) = 0;
      i+=1;
    }
    *(sbyte*)((nint)e + 4016) = 1;
    *(sbyte*)((nint)e + 4017) = 1;
    *(int*)((nint)e + 4056) = 0;
  }
  public static void MidiChord_SetFlag(MidiChord* e, [MarshalAs(UnmanagedType.U1)] bool flag){
    *(bool*)e = flag;
  }
  /// <summary>
  /// index must be 0..13 to land on the enable bytes.
  /// </summary>
  public static void MidiChord_EnableType(MidiChord* e, int index, [MarshalAs(UnmanagedType.U1)] bool enabled){
    *(bool*)((nint)e + 4016 + index) = enabled;
  }
  public static int MidiChord_GetNoteCount(MidiChord* e){
    return *(int*)((nint)e + 4012);
  }
  public static int MidiChord_GetChordType(MidiChord* e){
    return *(int*)((nint)e + 4008);
  }
  /// <summary>
  /// The root is the first of the notes at 4032.
  /// </summary>
  public static int MidiChord_GetRoot(MidiChord* e){
    return *(int*)((nint)e + 4032);
  }
  public static void MidiChord_RewindNotes(MidiChord* e){
    *(int*)((nint)e + 4056) = 0;
  }
  public static int MidiChord_NextNote(MidiChord* e){
    // After count calls this returns the 128 written after the last note, a value outside the MIDI
    // range 0..127 that marks the end.
    int i = *(int*)((nint)e + 4032 + *(int*)((nint)e + 4056)*4);
    *(int*)((nint)e + 4056) = *(int*)((nint)e + 4056) + 1;
    return i;
  }
  /// <summary>
  /// 0x54A has bits 1, 3, 6, 8 and 10 set: the black keys' pitch classes.
  /// </summary>
  static bool IsBlackKey(int note){
    // % binds tighter than >>, so 0x54A is shifted by the pitch class: 61 % 12 = 1 reads bit 1 = 1
    // (black), 60 % 12 = 0 reads bit 0 = 0 (white).
    return (0x54A >> note % 12 & 1) != 0;
  }
  /// <summary>
  /// Notes above the root for chord types 0..13, in comboBoxChordType's order.
  /// </summary>
  static readonly int[][] MidiChord_Intervals = {
    new[]{0, 4, 7}, new[]{0, 3, 7}, new[]{0, 4, 7, 10}, new[]{0, 4, 7, 11}, new[]{0, 3, 7, 10},
    new[]{0, 3, 7, 11}, new[]{0, 4, 7, 9}, new[]{0, 3, 7, 9}, new[]{0, 4, 7, 9, 14},
    new[]{0, 3, 7, 9, 14}, new[]{0, 5, 7}, new[]{0, 5, 7, 10}, new[]{0, 3, 6, 9}, new[]{0, 4, 8}};
  /// <summary>
  /// The next pool value from the cursor at 4004. At 1000 the pool is randomized again and the
  /// cursor restarts at 0.
  /// </summary>
  static int MidiChord_NextValue(MidiChord* e){
    if (*(int*)((nint)e + 4004) == 1000) {
      MidiChord_Randomize(e);
      *(int*)((nint)e + 4004) = 0;
    }
    int value = *(int*)((nint)e + 4 + *(int*)((nint)e + 4004)*4);
    *(int*)((nint)e + 4004) = *(int*)((nint)e + 4004) + 1;
    return value;
  }
  /// <summary>
  /// Draws pool values: value % 14 until that type's flag is on, then values until one lies in
  /// 48..71 and, when byte 0 is false, is a white key. Writes type, count and notes, with 128
  /// after the last note, and rewinds the notes.
  /// </summary>
  public static void MidiChord_Make(MidiChord* e){
    int value = 0;
    do {
      // Ends only when an enabled type is drawn, so at least one enable byte must be on. Example:
      // a pool value of 45 tries type 45 % 14 = 3.
      value = MidiChord_NextValue(e) % 14;
    } while (!*(bool*)((nint)e + 4016 + value));
    *(int*)((nint)e + 4008) = value;
    do {
      value = MidiChord_NextValue(e);
    } while (value < 48 || value > 71 || !*(bool*)e && IsBlackKey(value));
    // Example: type 3 with root 60 writes 60, 64, 67, 71, then 128 in slot 4, and sets the count
    // to 4. The longest list has five intervals, so notes plus the 128 stay within 4032..4055,
    // below the note cursor.
    int[] intervals = MidiChord_Intervals[*(int*)((nint)e + 4008)];
    int i = 0;
    while (i < intervals.Length) {
      *(int*)((nint)e + 4032 + i*4) = value + intervals[i];
      i+=1;
    }
    *(int*)((nint)e + 4032 + i*4) = 128;
    *(int*)((nint)e + 4012) = i;
    *(int*)((nint)e + 4056) = 0;
  }
  /// <summary>
  /// Layout: file number at 8, output handle at 80, three message bytes at 88..90 packed into the
  /// int at 92, open result at 96, then program, note, velocity and channel bytes at 101..104.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  public static MidiSound* MidiSound_Construct(MidiSound* e){
    *(int*)((nint)e + 80) = 0;
    *(int*)((nint)e + 84) = 0;
    *(sbyte*)((nint)e + 100) = 0;
    return e;
  }
  public static void MidiSound_Destruct(MidiSound* e){
    MidiSound_Close(e);
  }
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool MidiSound_Open(MidiSound* e){
    *(int*)((nint)e + 96) = (int)midiOutOpen((HMIDIOUT__**)((nint)e + 80), uint.MaxValue, 0, 0, 0);
    // uint.MaxValue is MIDI_MAPPER, and the zero callback and flags ask for no notifications. The
    // reset and defaults run even when the open failed; only the result kept at 96 tells the
    // caller.
    MidiSound_GMReset(e);
    MidiSound_SetDefaults(e);
    return *(int*)((nint)e + 96) == 0;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool MidiSound_Close(MidiSound* e){
    midiOutClose((HMIDIOUT__*)*(int*)((nint)e + 80));
    return true;
  }
  /// <summary>
  /// Sends the GM System On SysEx (F0 7E 7F 09 01 F7) as a long message. Header and data come
  /// from malloc and go back through free.
  /// </summary>
  public static void MidiSound_GMReset(MidiSound* e){
    midihdr_tag* header = (midihdr_tag*)malloc((uint)sizeof(midihdr_tag));
    byte* data = (byte*)malloc(6);
    data[0] = 0xF0;
    data[1] = 0x7E;
    data[2] = 0x7F;
    data[3] = 0x09;
    data[4] = 0x01;
    data[5] = 0xF7;
    header->lpData = (sbyte*)data;
    header->dwBufferLength = 6;
    // Prepare comes before midiOutLongMsg and unprepare before the buffers are freed, since winmm
    // uses the prepared buffer.
    midiOutPrepareHeader((HMIDIOUT__*)*(int*)((nint)e + 80), header, (uint)sizeof(midihdr_tag));
    midiOutLongMsg((HMIDIOUT__*)*(int*)((nint)e + 80), header, (uint)sizeof(midihdr_tag));
    midiOutUnprepareHeader((HMIDIOUT__*)*(int*)((nint)e + 80), header, (uint)sizeof(midihdr_tag));
    free(data);
    free(header);
  }
  /// <summary>
  /// Note 69 is the A above middle C; MidiSound_PlayA sets only the note back to it.
  /// </summary>
  public static void MidiSound_SetDefaults(MidiSound* e){
    *(sbyte*)((nint)e + 101) = 0;
    *(sbyte*)((nint)e + 102) = 69;
    *(sbyte*)((nint)e + 103) = 100;
    *(sbyte*)((nint)e + 104) = 0;
  }
  /// <summary>
  /// Sends Program Change, then Note On; with duration &gt; 0 it blocks the calling thread that
  /// many milliseconds and sends Note Off with the note and velocity bytes still at 89 and 90. With
  /// 0 or less the note keeps sounding. It returns true whatever winmm reports.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool MidiSound_Play(MidiSound* e, int duration){
    *(sbyte*)((nint)e + 88) = (sbyte)(*(byte*)((nint)e + 104) | 192);
    *(byte*)((nint)e + 89) = *(byte*)((nint)e + 101);
    *(sbyte*)((nint)e + 90) = 0;
    *(int*)((nint)e + 92) = *(byte*)((nint)e + 88) | *(byte*)((nint)e + 89) << 8 | *(byte*)((nint)e + 90) << 16;
    // Bytes are read back unsigned so 0xC0 packs as 192, not a negative sbyte; the status goes in
    // the low byte. Channel 0, program 0 gives 0x0000C0.
    midiOutShortMsg((HMIDIOUT__*)*(int*)((nint)e + 80), (uint)*(int*)((nint)e + 92));
    *(sbyte*)((nint)e + 88) = (sbyte)(*(byte*)((nint)e + 104) | 144);
    *(byte*)((nint)e + 89) = *(byte*)((nint)e + 102);
    *(byte*)((nint)e + 90) = *(byte*)((nint)e + 103);
    *(int*)((nint)e + 92) = *(byte*)((nint)e + 88) | *(byte*)((nint)e + 89) << 8 | *(byte*)((nint)e + 90) << 16;
    // Example: channel 0, note 69, velocity 100 packs as 0x90 | 0x45 << 8 | 0x64 << 16 = 0x644590.
    midiOutShortMsg((HMIDIOUT__*)*(int*)((nint)e + 80), (uint)*(int*)((nint)e + 92));
    if (duration > 0) {
      Sleep((uint)duration);
      *(sbyte*)((nint)e + 88) = (sbyte)(*(byte*)((nint)e + 104) | 128);
      *(int*)((nint)e + 92) = *(byte*)((nint)e + 88) | *(byte*)((nint)e + 89) << 8 | *(byte*)((nint)e + 90) << 16;
      midiOutShortMsg((HMIDIOUT__*)*(int*)((nint)e + 80), (uint)*(int*)((nint)e + 92));
    }
    return true;
  }
  public static void MidiSound_AllNotesOff(MidiSound* e){
    *(sbyte*)((nint)e + 88) = (sbyte)(*(byte*)((nint)e + 104) | 176);
    *(sbyte*)((nint)e + 89) = 123;
    *(sbyte*)((nint)e + 90) = 0;
    *(int*)((nint)e + 92) = *(byte*)((nint)e + 88) | *(byte*)((nint)e + 89) << 8 | *(byte*)((nint)e + 90) << 16;
    // Controller 123 is All Notes Off; it reaches only the channel stored at 104.
    midiOutShortMsg((HMIDIOUT__*)*(int*)((nint)e + 80), (uint)*(int*)((nint)e + 92));
  }
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool MidiSound_PlayA(MidiSound* e, int duration){
    *(sbyte*)((nint)e + 102) = 69;
    // The note stays 69 afterwards, so a later Play without SetNote repeats this A.
    MidiSound_Play(e, duration);
    return true;
  }
  public static void MidiSound_SetProgram(MidiSound* e, byte program){
    *(byte*)((nint)e + 101) = program;
  }
  public static void MidiSound_SetNote(MidiSound* e, byte note){
    *(byte*)((nint)e + 102) = note;
  }
  public static void MidiSound_SetVelocity(MidiSound* e, byte velocity){
    *(byte*)((nint)e + 103) = velocity;
  }
  /// <summary>
  /// Only 0..15 stays inside the low nibble that the status bytes OR it into.
  /// </summary>
  public static void MidiSound_SetChannel(MidiSound* e, byte channel){
    *(byte*)((nint)e + 104) = channel;
  }
  /// <summary>
  /// mode 0 picks a new rhythm, 1 a new melody (n = rand() % 3 + 1, kept at offset 8), 2 and 3
  /// replay that rhythm or melody. Plays risum/n.mid or melody/n.mid beside the program through
  /// MCI and returns false when the file does not open.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool MidiSound_PlayFile(MidiSound* e, int mode){
    // Modes 2 and 3 skip the draw and reuse the number at offset 8; rand() is not reseeded here.
    if (mode < 2) {
      *(int*)((nint)e + 8) = rand() % 3 + 1;
    }
    // Even modes use the risum alias and folder, odd modes the melody ones; mode 3 with a stored 2
    // plays melody/2.mid.
    string alias = mode % 2 == 0 ? "risum" : "melody";
    string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Module).Assembly.Location), alias, *(int*)((nint)e + 8) + ".mid");
    // The alias names the device in the later commands; "wait" makes play return only after
    // playback ends, so close does not cut it off and this call blocks meanwhile.
    string[] commands = {"open \"" + path + "\" type sequencer alias " + alias, "play " + alias + " wait", "close " + alias};
    int i = 0;
    while (i < 3) {
      // mciSendStringA reads a NUL-terminated ANSI string, so the text is encoded with the default
      // code page and given an explicit terminator.
      byte[] text = System.Text.Encoding.Default.GetBytes(commands[i] + "\0");
      sbyte* command = (sbyte*)malloc((uint)text.Length);
      Marshal.Copy(text, 0, (IntPtr)command, text.Length);
      uint error = mciSendStringA(command, null, 0, null);
      free(command);
      // Only a failed open returns false; errors from play and close are ignored.
      if (i == 0 && error != 0) {
        return false;
      }
      i+=1;
    }
    return true;
  }
  public static int MidiSound_GetInfo(MidiSound* e)
  {
    return *(int*)((nint)e + 8);
  }
  /// <summary>
  /// Layout: pool of 1000 ints at 0..3999, pool cursor at 4000, key at 4004, scale type at 4008,
  /// current note byte at 4012, step index at 4016.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  public static MusicScale* MusicScale_Construct(MusicScale* e){
    *(int*)((nint)e + 4000) = 0;
    MusicScale_Randomize(e);
    return e;
  }
  public static void MusicScale_Destruct(MusicScale* e){
  }
  public static void MusicScale_Reset(MusicScale* e){
    // Rewind sets the current note to the key and Reset then clears it to 0, so NextNote yields
    // scale notes again only after Make or Rewind.
    MusicScale_Rewind(e);
    *(sbyte*)((nint)e + 4012) = 0;
  }
  public static void MusicScale_Rewind(MusicScale* e){
    *(int*)((nint)e + 4016) = 0;
    *(sbyte*)((nint)e + 4012) = (sbyte)(*(int*)((nint)e + 4004));
  }
  public static void MusicScale_Randomize(MusicScale* e){
    int i = 0;
    // Reseeds from the time in whole seconds; values 0..47 put Make's key in 36..83, whose top
    // plus 12 is 95 and fits the signed byte at 4012.
    srand((uint)time(null));
    while (i < 1000) {
      *(int*)((nint)e + i*4) = rand() % 48;
      i+=1;
    }
  }
  public static int MusicScale_GetKey(MusicScale* e){
    return *(int*)((nint)e + 4004);
  }
  public static int MusicScale_GetScaleType(MusicScale* e){
    return *(int*)((nint)e + 4008);
  }
  /// <summary>
  /// Semitone steps of scale types 0..12; each adds up to the octave.
  /// </summary>
  static readonly int[][] MusicScale_Steps = {
    new[]{2, 2, 1, 2, 2, 2, 1}, new[]{2, 1, 2, 2, 1, 2, 2}, new[]{2, 1, 2, 2, 1, 3, 1},
    new[]{2, 1, 2, 2, 2, 2, 1}, new[]{2, 1, 2, 2, 2, 1, 2}, new[]{1, 2, 2, 2, 1, 2, 2},
    new[]{2, 2, 2, 1, 2, 2, 1}, new[]{2, 2, 1, 2, 2, 1, 2}, new[]{1, 2, 2, 1, 2, 2, 2},
    new[]{3, 2, 2, 3, 2}, new[]{1, 4, 2, 1, 4}, new[]{2, 3, 2, 2, 3}, new[]{4, 1, 2, 4, 1}};
  /// <summary>
  /// Takes two pool values from the cursor at 4000 (at 1000 the pool is randomized again and the
  /// cursor restarts at 0): key (4004) = 36 + the first; scale type (4008) from the second within
  /// the setting's types (0: 0-3, 1: 0-8, 2: 9-12, 3: 0-12). Then rewinds.
  /// </summary>
  public static void MusicScale_Make(MusicScale* e, int setting){
    int i = 0;
    while (i < 2) {
      if (*(int*)((nint)e + 4000) == 1000) {
        MusicScale_Randomize(e);
        *(int*)((nint)e + 4000) = 0;
      }
      *(int*)((nint)e + 4004 + i*4) = *(int*)((nint)e + *(int*)((nint)e + 4000)*4);
      *(int*)((nint)e + 4000) = *(int*)((nint)e + 4000) + 1;
      i+=1;
    }
    *(int*)((nint)e + 4004) = 36 + *(int*)((nint)e + 4004);
    *(int*)((nint)e + 4008) = (setting == 2 ? 9 : 0) + *(int*)((nint)e + 4008) % (setting == 1 ? 9 : setting == 3 ? 13 : 4);
    // Example: pool values 10 and 23 give key 46; setting 1 yields type 23 % 9 = 5, setting 2
    // yields 9 + 23 % 4 = 12, and a setting other than 1, 2 or 3 acts as 0.
    MusicScale_Rewind(e);
  }
  /// <summary>
  /// Returns the note at 4012 and steps it up by the type's next interval (step index at 4016):
  /// the key first, the key + 12 last, then 128 on every later call.
  /// </summary>
  public static int MusicScale_NextNote(MusicScale* e){
    // Example: type 9 (steps 3, 2, 2, 3, 2) with key 48 returns 48, 51, 53, 55, 58, 60, then 128;
    // at i equal to the step count the top note comes back without a step.
    int[] steps = MusicScale_Steps[*(int*)((nint)e + 4008)];
    int i = *(int*)((nint)e + 4016);
    if (i > steps.Length) {
      return 128;
    }
    int value = *(sbyte*)((nint)e + 4012);
    if (i < steps.Length) {
      *(sbyte*)((nint)e + 4012) = (sbyte)(value + steps[i]);
    }
    *(int*)((nint)e + 4016) = i + 1;
    return value;
  }
  /// <summary>
  /// Layout: lowest at 0, highest at 4, 90 note slots at 8..367, count at 368, mark at 372, and at
  /// 376 a byte that admits black keys when true. The default range 60..79 is filled at once.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  public static SingleNote* SingleNote_Construct(SingleNote* e){
    *(int*)((nint)e) = 60;
    *(int*)((nint)e + 4) = 79;
    *(sbyte*)((nint)e + 376) = 0;
    SingleNote_Fill(e);
    *(int*)((nint)e + 372) = 0;
    return e;
  }
  public static void SingleNote_Destruct(SingleNote* e){
  }
  /// <summary>
  /// flag true stores false at 376, so black keys are skipped; the new range applies from the next
  /// Fill.
  /// </summary>
  public static void SingleNote_SetRange(SingleNote* e, int lowest, int highest, [MarshalAs(UnmanagedType.U1)] bool flag){
    *(int*)((nint)e) = lowest;
    *(int*)((nint)e + 4) = highest;
    *(bool*)((nint)e + 376) = !flag;
  }
  /// <summary>
  /// Fills the 90 slots from offset 8 with rand() notes from lowest (0) to highest (4), both
  /// included, skipping black keys while byte 376 is false, and sets the count at 368 to 90.
  /// </summary>
  public static void SingleNote_Fill(SingleNote* e){
    int i = 0;
    while (i < 90) {
      // Needs highest >= lowest, since rand() % 0 throws. Example: 60..79 gives 60 + rand() % 20,
      // covering 60..79 inclusive.
      int value = *(int*)((nint)e) + rand() % (*(int*)((nint)e + 4) - *(int*)((nint)e) + 1);
      // A rejected black key leaves i unchanged, so when black keys are skipped the range must
      // contain a white key for the loop to end.
      if (*(bool*)((nint)e + 376) || !IsBlackKey(value)) {
        *(int*)((nint)e + 8 + i*4) = value;
        i+=1;
      }
    }
    *(int*)((nint)e + 368) = 90;
  }
  public static int SingleNote_Pop(SingleNote* e){
    *(int*)((nint)e + 368) = *(int*)((nint)e + 368) - 1;
    // Decrements before reading, so from 90 the first Pop returns slot 89 and notes come out last
    // slot first.
    return *(int*)((nint)e + 8 + *(int*)((nint)e + 368)*4);
  }
  public static void SingleNote_Mark(SingleNote* e){
    *(int*)((nint)e + 372) = *(int*)((nint)e + 368);
  }
  public static void SingleNote_Restore(SingleNote* e){
    // A mark of 0 counts as unset and leaves the count alone; Construct clears the mark after its
    // Fill, and Mark saves the count for replaying the same notes.
    if (*(int*)((nint)e + 372) != 0) {
      *(int*)((nint)e + 368) = *(int*)((nint)e + 372);
    }
  }
}
