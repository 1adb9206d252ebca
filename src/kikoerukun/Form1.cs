/*
 * Runs an ear-training quiz window whose tabs each play one kind of question through the Module
 * MIDI functions and grade the learner's choice. Next builds and plays a question and records its
 * expected values in the native answers list. Retry replays that question. Check, Show Answer or
 * the self-rating buttons read those values back through doCheck or showRightAnswer after
 * Module.Answers_Rewind. Each grade goes into score by tab index, and the count read with index -1
 * moves the right and wrong markers until one reaches ten, ending the round. The five native
 * objects are built in the constructor and shared by every handler, and disposing the form appends
 * the session's counts to the record file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace kikoerukun
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		
/// <summary>
/// Controls of the form; the handlers below read their selections and show, hide or move them.
/// </summary>
private System.Windows.Forms.CheckBox checkBoxOnlyWhite;
private System.Windows.Forms.Label label41;
private System.Windows.Forms.CheckBox checkBoxChordHint;
private System.Windows.Forms.CheckBox checkBoxTriChord;
private System.Windows.Forms.ComboBox comboBoxChordType;
private System.Windows.Forms.CheckBox checkBox7Chord;
private System.Windows.Forms.CheckBox checkBox6Chord;
private System.Windows.Forms.CheckBox checkBox69Chord;
private System.Windows.Forms.CheckBox checkBoxSus4Chord;
private System.Windows.Forms.CheckBox checkBox7SusChord;
private System.Windows.Forms.CheckBox checkBoxDimChord;
private System.Windows.Forms.CheckBox checkBoxAugChord;
private System.Windows.Forms.TabControl tabControl1;
private System.Windows.Forms.TabPage tabNote;
private System.Windows.Forms.TabPage tabScale;
private System.Windows.Forms.TabPage tabCode;
private System.Windows.Forms.CheckBox checkBoxStandardA;
private System.Windows.Forms.ComboBox comboBoxRange;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.Label label2;
private System.Windows.Forms.ComboBox comboBoxNoteNum;
private System.Windows.Forms.Label label3;
private System.Windows.Forms.Label label4;
private System.Windows.Forms.ComboBox comboBoxKey;
private System.Windows.Forms.ComboBox comboBoxScale;
private System.Windows.Forms.Label label7;
private System.Windows.Forms.Label label8;
private System.Windows.Forms.Label label9;
private System.Windows.Forms.Label label10;
private System.Windows.Forms.Label label11;
private System.Windows.Forms.Label label16;
private System.Windows.Forms.ComboBox comboBoxNoteName0;
private System.Windows.Forms.ComboBox comboBoxNoteHeight0;
private System.Windows.Forms.ComboBox comboBoxNoteHeight1;
private System.Windows.Forms.ComboBox comboBoxNoteName1;
private System.Windows.Forms.ComboBox comboBoxNoteHeight2;
private System.Windows.Forms.ComboBox comboBoxNoteName2;
private System.Windows.Forms.ComboBox comboBoxNoteHeight3;
private System.Windows.Forms.ComboBox comboBoxNoteName3;
private System.Windows.Forms.Label label20;
private System.Windows.Forms.Label label21;
private System.Windows.Forms.Label label22;
private System.Windows.Forms.Label label23;
private System.Windows.Forms.Label label25;
private System.Windows.Forms.Label label5;
private System.Windows.Forms.Label label26;
private System.Windows.Forms.Label label27;
private System.Windows.Forms.Label label28;
private System.Windows.Forms.Label label31;
private System.Windows.Forms.Label label32;
private System.Windows.Forms.Button buttonNext;
private System.Windows.Forms.Button buttonRetry;
private System.Windows.Forms.Button buttonCheck;
private System.Windows.Forms.Button buttonShowRecord;
private System.Windows.Forms.MainMenu mainMenu1;
private System.Windows.Forms.MenuItem menuItem1;
private System.Windows.Forms.MenuItem menuItem2;
private System.Windows.Forms.MenuItem menuItem3;
private System.Windows.Forms.TabPage tabTest;
private System.Windows.Forms.Label label33;
private System.Windows.Forms.Label label34;
private System.Windows.Forms.Button buttonSendMidi;
private System.Windows.Forms.Label label35;
private System.Windows.Forms.Label label37;
private System.Windows.Forms.Label label38;
private System.Windows.Forms.Label label39;
private System.Windows.Forms.GroupBox groupBox1;
private System.Windows.Forms.RadioButton radioButtonPiano;
private System.Windows.Forms.RadioButton radioButtonViolin;
private System.Windows.Forms.RadioButton radioButtonFlute;
private System.Windows.Forms.RadioButton radioButtonGuiter;
private System.Windows.Forms.Label label36;
private System.Windows.Forms.Label label40;
private System.Windows.Forms.NumericUpDown numericUpDownInst;
private System.Windows.Forms.NumericUpDown numericUpDownNoteNum;
private System.Windows.Forms.NumericUpDown numericUpDownVelocity;
private System.Windows.Forms.NumericUpDown numericUpDownMidiCh;
private System.Windows.Forms.RadioButton radioButtonTimpani;
private System.Windows.Forms.RadioButton radioButtonTubularBells;
private System.Windows.Forms.Label label12;
private System.Windows.Forms.Label label13;
private System.Windows.Forms.Label label14;
private System.Windows.Forms.Label label15;
private System.Windows.Forms.Label label18;
private System.Windows.Forms.Label label29;
private System.Windows.Forms.Button button1;
private System.Windows.Forms.ComboBox comboBoxScaleType;
private System.Windows.Forms.ComboBox comboBoxChordRoot;
private System.Windows.Forms.Label label17;
private System.Windows.Forms.Label label6;
private System.Windows.Forms.Label label30;
		/// <summary>
		/// Expected values of the current question, added as a question plays and read back in the
		/// same order after Module.Answers_Rewind.
		/// </summary>
		unsafe Answers * answers; 
		private System.Windows.Forms.CheckBox checkBoxChordWhite;
		private System.Windows.Forms.TextBox textBoxFalse;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.TabPage tabRisum;
		private System.Windows.Forms.TabPage tabMelody;
		private System.Windows.Forms.PictureBox pictureBoxNote1Chek;
		private System.Windows.Forms.PictureBox pictureBoxNote2Chek;
		private System.Windows.Forms.PictureBox pictureBoxNote3Chek;
		private System.Windows.Forms.PictureBox pictureBoxNote4Chek;
		private System.Windows.Forms.PictureBox pictureBoxScaleCheck;
		private System.Windows.Forms.PictureBox pictureBoxScaleJCheck;
		private System.Windows.Forms.PictureBox pictureBoxChordCheck;
		private System.Windows.Forms.Button buttonShowAnswer;
		private System.Windows.Forms.TextBox textBoxRight;
		private System.Windows.Forms.ComboBox comboBoxJPScaleType;
		private System.Windows.Forms.PictureBox pictureBoxWrong;
		private System.Windows.Forms.PictureBox pictureBoxResult;
		private System.Windows.Forms.PictureBox pictureBoxRight;
		private System.Windows.Forms.ComboBox comboBoxMelodySelfCheck;
		private System.Windows.Forms.ComboBox comboBoxRisumSelfCheck;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.PictureBox pictureBoxRisum;
		private System.Windows.Forms.PictureBox pictureBoxMelody;
		private System.Windows.Forms.CheckBox checkBoxCodeRotaition;
		private System.Windows.Forms.Button buttonSelfCheckMelody;
		private System.Windows.Forms.Button buttonSelfcheckRisum;
		private System.Windows.Forms.PictureBox pictureBoxGoodGameOver;
		private System.Windows.Forms.PictureBox pictureBoxBadGameOver;
		private System.Windows.Forms.PictureBox pictureBoxBitmapBatu;
		private System.Windows.Forms.PictureBox pictureBoxBitmapRight;
		private System.Windows.Forms.PictureBox pictureBoxOpenRisum;
		private System.Windows.Forms.PictureBox pictureBoxOpenMelody;
		private System.Windows.Forms.NumericUpDown numericUpDownDuration;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// Native objects built in the constructor; they keep the generated question and player
		/// settings between Next, Retry and grading.
		/// </summary>
		unsafe MusicScale * musicScale;
		unsafe MidiSound * midi;
		unsafe SingleNote * singleNote;
		unsafe MidiChord  * midiChord;
		/// <summary>
		/// Right and wrong counts per tab index 0 to 4, plus the count that ScoreImageMove and
		/// buttonNext_Click read with index -1.
		/// </summary>
		Score score;
		unsafe HWND__ * hwnd;
		private System.Windows.Forms.PictureBox pictureBoxNoRisumMidiData;
		private System.Windows.Forms.PictureBox pictureBoxNoMelodyMidiData;
		private System.ComponentModel.Container components = null;



		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			unsafe
			{
				// Each native object is allocated with Module.malloc at its own size and handed to
				// its Construct function, whose returned pointer is kept. This and the score
				// object come before InitializeComponent, so any handler raised while the controls
				// are set up finds them built.
				answers = Module.Answers_Construct((Answers*)Module.malloc((uint)sizeof(Answers)));
				midiChord = Module.MidiChord_Construct((MidiChord*)Module.malloc((uint)sizeof(MidiChord)));
				musicScale = Module.MusicScale_Construct((MusicScale*)Module.malloc((uint)sizeof(MusicScale)));
				midi = Module.MidiSound_Construct((MidiSound*)Module.malloc((uint)sizeof(MidiSound)));
				singleNote = Module.SingleNote_Construct((SingleNote*)Module.malloc((uint)sizeof(SingleNote)));
			}
			score = new Score();
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The record line is written first, while score still holds the session's counts, and
			// it is written on every call whatever disposing is.
			SaveCsvFile();
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		/// <summary>
		/// Switching tabs shows that tab's stored counts, starts a fresh marker round and puts the
		/// tab's inputs back to their start, with every answer button off until Next plays a
		/// question.
		/// </summary>
		unsafe private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			buttonRetry.Enabled = false;
			buttonShowAnswer.Enabled = false;
			buttonCheck.Enabled = false;
			buttonSelfCheckMelody.Enabled = false;
			buttonSelfcheckRisum.Enabled =false;
			pictureBoxNoRisumMidiData.Visible= false;
			pictureBoxNoMelodyMidiData.Visible = false;
			// The tab index is also the score index: 0 notes, 1 scale, 2 chord, 3 Risum, 4 melody
			// and 5 the MIDI test page.
			int i = tabControl1.SelectedIndex;
		

			int scoreright = score.getScore(i,true);
			textBoxRight.Text = scoreright.ToString();
			int scorefalse = score.getScore(i,false);
			textBoxFalse.Text = scorefalse.ToString();

			ScoreImageInit();

			switch(i)
			{	
				case 0:
					// The note pool is refilled here, as it is after every range change.
					Module.SingleNote_Fill(singleNote);
					comboBoxNoteHeight0.SelectedIndex = 0;
					comboBoxNoteName0.SelectedIndex = 0;
					comboBoxNoteHeight1.SelectedIndex = 0;
					comboBoxNoteName1.SelectedIndex = 0;
					comboBoxNoteHeight2.SelectedIndex = 0;
					comboBoxNoteName2.SelectedIndex = 0;
					comboBoxNoteHeight3.SelectedIndex = 0;
					comboBoxNoteName3.SelectedIndex = 0;
					pictureBoxNote1Chek.Hide();
					pictureBoxNote2Chek.Hide();
					pictureBoxNote3Chek.Hide();
					pictureBoxNote4Chek.Hide();
					break;
				case 1:
					comboBoxKey.SelectedIndex = 0;
					comboBoxScaleType.SelectedIndex = 0;
					comboBoxJPScaleType.SelectedIndex = 0;
					pictureBoxScaleCheck.Hide();
					pictureBoxScaleJCheck.Hide();
					break;
				case 2:
					comboBoxChordRoot.SelectedIndex = 0;
					comboBoxChordType.SelectedIndex = 0;
					pictureBoxChordCheck.Hide();
					break;
					
				case 3:
					// Index 2 of the self-rating list is the middle choice, which doCheck scores
					// as neither right nor wrong.
					comboBoxRisumSelfCheck.SelectedIndex = 2;
					pictureBoxOpenRisum.Show();
					pictureBoxOpenMelody.Visible= true;
					break;
				case 4:
					comboBoxMelodySelfCheck.SelectedIndex =2;
					pictureBoxOpenMelody.Show();
					pictureBoxOpenMelody.Visible = true;
					break;
				case 5:
					// When a value changes, its ValueChanged handler below pushes it into midi,
					// and checking the piano button sets program 1; note 69 is the A above middle
					// C in MIDI numbering.
					radioButtonPiano.Checked = true;
					numericUpDownMidiCh.Value = 1;
					numericUpDownNoteNum.Value = 69;
					numericUpDownVelocity.Value = 100;
					break;
							
			}
		}

		private void tabNote_Click(object sender, System.EventArgs e)
		{
			
		}

		private void comboBoxKey_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void comboBoxNoteName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Makes and plays a new question for the current tab, storing in answers or in the native
		/// objects what doCheck and showRightAnswer will compare against.
		/// </summary>
		unsafe private void buttonNext_Click(object sender, System.EventArgs e)
		{
			int i=0;
			int count=0;

			// Once either round count has reached ten, the next question starts a new round with
			// both markers back at the bottom.
			if(score.getScore(-1,true)>=10||score.getScore(-1,false)>=10)
			{
				ScoreImageInit();
			}


			buttonRetry.Enabled = true;
			buttonCheck.Enabled = true;
			buttonShowAnswer.Enabled = true;
			// A rating left open from the last question must not count for the new one.
			buttonSelfCheckMelody.Enabled = false;
			buttonSelfcheckRisum.Enabled = false;
			pictureBoxNoRisumMidiData.Visible = false;
			pictureBoxNoMelodyMidiData.Visible = false;
			// resetAnswers must run before Module.Answers_Clear and the playback, so the learner's choices
			// from the last question cannot be graded against the new one.
			resetAnswers();
			Module.Answers_Clear(answers);
			switch(tabControl1.SelectedIndex)
			{
				case 0:
					Module.MidiSound_Open(midi);
					if(checkBoxStandardA.Checked)
						Module.MidiSound_PlayA(midi,2000);
					// The list index is one less than the number of notes: index 2 plays three
					// notes, since the loop runs while count is 0 or more.
					count = comboBoxNoteNum.SelectedIndex;
					Module.SingleNote_Fill(singleNote);
					// buttonRetry_Click calls SingleNote_Restore and pops again, so it replays the
					// notes marked here.
					Module.SingleNote_Mark(singleNote);
					while(count>=0)
					{
						// Each popped number is both stored as an answer and played for 1000, in
						// the same order doCheck later reads them.
						i = Module.SingleNote_Pop(singleNote);
						Module.Answers_Add(answers,i);
						Module.MidiSound_SetNote(midi,(byte)i);
						Module.MidiSound_Play(midi,1000);
						count--;
					}
					Module.MidiSound_Close(midi);
					break;
					
				case 1:
					Module.MidiSound_Open(midi);
					Module.MusicScale_Reset(musicScale);
					// comboBoxScale's index is handed to MusicScale_Make; the key and then the
					// scale type it chose go into answers, the order doCheck reads them in.
					Module.MusicScale_Make(musicScale,comboBoxScale.SelectedIndex);
					
					if(checkBoxStandardA.Checked)
						Module.MidiSound_PlayA(midi,2000);
					Module.Answers_Add(answers,Module.MusicScale_GetKey(musicScale));
					Module.Answers_Add(answers,Module.MusicScale_GetScaleType(musicScale));
					// The loop plays whatever NextNote returns and ends once that value is 100 or
					// more.
					while(i<100)
					{
						i = Module.MusicScale_NextNote(musicScale);
						Module.MidiSound_SetNote(midi,(byte)i);
						Module.MidiSound_Play(midi,1000);
					}
					Module.MidiSound_Close(midi);
					break;
					
				case 2:
					Module.MidiSound_Open(midi);
					Module.MidiChord_Reset(midiChord);
					
					// Types 2 to 5 all follow checkBox7Chord, 6 and 7 follow checkBox6Chord, 8 and
					// 9 follow checkBox69Chord, and 10 to 13 each have their own box.
					Module.MidiChord_EnableType(midiChord, 2, checkBox7Chord.Checked);
				Module.MidiChord_EnableType(midiChord, 3, checkBox7Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 4, checkBox7Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 5, checkBox7Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 6, checkBox6Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 7, checkBox6Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 8, checkBox69Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 9, checkBox69Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 10, checkBoxSus4Chord.Checked);
			Module.MidiChord_EnableType(midiChord, 11, checkBox7SusChord.Checked);
			Module.MidiChord_EnableType(midiChord, 12, checkBoxDimChord.Checked);
			Module.MidiChord_EnableType(midiChord, 13, checkBoxAugChord.Checked);
			Module.MidiChord_SetFlag(midiChord, !checkBoxChordWhite.Checked);
					
					// Make runs only after every type and the flag are set, so the chord it picks
					// reflects the current boxes.
					Module.MidiChord_Make(midiChord);
					if(checkBoxStandardA.Checked)
						Module.MidiSound_PlayA(midi,2000);
					// With the hint on, the chord's notes are first played one at a time for 1000
					// each.
					if(checkBoxChordHint.Checked)
					{
						while(i<100)
						{
							i = Module.MidiChord_NextNote(midiChord);
							Module.MidiSound_SetNote(midi,(byte)i);
							Module.MidiSound_Play(midi,1000);
						}
					}
					// Both the rewind and i = 0 are needed: after the hint loop i is already 100
					// or more, so without them the loop below would be skipped and the chord would
					// not sound.
					Module.MidiChord_RewindNotes(midiChord);
					i=0;
					while(i<100)
					{
						i = Module.MidiChord_NextNote(midiChord);
						Module.MidiSound_SetNote(midi,(byte)i);
						// Here each note is played with length 0, unlike the hint's 1000; the
						// chord is then held by Sleep(1000) and stopped with AllNotesOff.
						Module.MidiSound_Play(midi,0);
					}
					Module.Sleep(1000);
					Module.MidiSound_AllNotesOff(midi);
					Module.MidiChord_RewindNotes(midiChord);
					Module.MidiSound_Close(midi);
					break;
				case 3:
					// The picture from pictureBoxOpenRisum replaces any answer picture left from
					// the last question.
					pictureBoxRisum.Image = pictureBoxOpenRisum.Image;
					buttonShowAnswer.Enabled = false;
					buttonCheck.Enabled = false;
					buttonNext.Enabled = false;
					buttonRetry.Enabled = false;
					// The buttons stay off while PlayFile runs. On false the no-data picture shows
					// and Retry and Show Answer stay off, so nothing can be graded. Next comes
					// back on either way.
					if(Module.MidiSound_PlayFile(midi,0))
					{
						Module.MidiSound_Close(midi);
					 
						buttonRetry.Enabled = true;
						buttonShowAnswer.Enabled = true;
					}
					else
					{
						pictureBoxNoRisumMidiData.Visible= true;
					}
					 
					buttonNext.Enabled = true;
					break;
				case 4:
					// Same flow as the Risum case, with file 1 instead of 0; the reference A is
					// played on an opened device that is closed again before PlayFile runs.
					pictureBoxMelody.Image=pictureBoxOpenMelody.Image;
					buttonShowAnswer.Enabled = false;
					buttonCheck.Enabled = false;
					buttonNext.Enabled = false;
					buttonRetry.Enabled = false;
					Module.MidiSound_Open(midi);
					if(checkBoxStandardA.Checked)
					Module.MidiSound_PlayA(midi,2000);
					Module.MidiSound_Close(midi);
					if(Module.MidiSound_PlayFile(midi,1))
					{
						Module.MidiSound_Close(midi);
						
						buttonRetry.Enabled = true;
						buttonShowAnswer.Enabled = true;
					}
					else
					{
						pictureBoxNoMelodyMidiData.Visible=true;
					}
					buttonNext.Enabled = true;
					break;

							
			}
		}

		/// <summary>
		/// Replays the current question without drawing a new one, from the state that Next left in
		/// the native objects.
		/// </summary>
		unsafe private void buttonRetry_Click(object sender, System.EventArgs e)
		{
			int i=0;
			int count=0;
			// Show Answer comes back after a replay only if the answer was not shown yet, so the
			// self-rating it enables counts once per question.
			bool showAnswer = buttonShowAnswer.Enabled;
			switch(tabControl1.SelectedIndex)
			{
				case 0:
					Module.MidiSound_Open(midi);
					if(checkBoxStandardA.Checked)
						Module.MidiSound_PlayA(midi,2000);
					count = comboBoxNoteNum.SelectedIndex;
					// Restore brings back the notes marked by Next, so the pops repeat them in
					// order; this case adds nothing to answers.
					Module.SingleNote_Restore(singleNote);
					while(count>=0)
					{
						i = Module.SingleNote_Pop(singleNote);
						Module.MidiSound_SetNote(midi,(byte)i);
						Module.MidiSound_Play(midi,1000);
						count--;
					}
					Module.MidiSound_Close(midi);
					break;
				case 1:
					Module.MidiSound_Open(midi);
					Module.MusicScale_Reset(musicScale);
					// The scale is rewound and replayed from its start rather than made again.
					Module.MusicScale_Rewind(musicScale);
					if(checkBoxStandardA.Checked)
						Module.MidiSound_PlayA(midi,2000);
					Module.Answers_Add(answers,Module.MusicScale_GetKey(musicScale));
					Module.Answers_Add(answers,Module.MusicScale_GetScaleType(musicScale));
					while(i<100)
					{
						i = Module.MusicScale_NextNote(musicScale);
						Module.MidiSound_SetNote(midi,(byte)i);
						Module.MidiSound_Play(midi,1000);
					}
					Module.MidiSound_Close(midi);
					break;
				case 2:
					Module.MidiSound_Open(midi);
					if(checkBoxStandardA.Checked)
						Module.MidiSound_PlayA(midi,2000);
					// Same sequence as in Next without MidiChord_Make, so the chord stays the one
					// being graded.
					Module.MidiChord_RewindNotes(midiChord);
					if(checkBoxChordHint.Checked)
					{
						while(i<100)
						{
							i = Module.MidiChord_NextNote(midiChord);
							Module.MidiSound_SetNote(midi,(byte)i);
							Module.MidiSound_Play(midi,1000);
						}
					}
					i=0;
					Module.MidiChord_RewindNotes(midiChord);
					while(i<100)
					{
						i = Module.MidiChord_NextNote(midiChord);
						Module.MidiSound_SetNote(midi,(byte)i);
						Module.MidiSound_Play(midi,0);
					}
					Module.Sleep(1000);
					Module.MidiSound_AllNotesOff(midi);
					Module.MidiChord_RewindNotes(midiChord);
					Module.MidiSound_Close(midi);
					break;
				case 3:
					 
					buttonShowAnswer.Enabled = false;
					buttonCheck.Enabled = false;
					buttonNext.Enabled = false;
					buttonRetry.Enabled = false;
					// Retry passes 2 here and 3 for the melody where Next passes 0 and 1, and it
					// does not look at the result.
					Module.MidiSound_PlayFile(midi,2);
					buttonShowAnswer.Enabled = showAnswer;
					buttonNext.Enabled = true;
					buttonRetry.Enabled = true;
					break;
				case 4:
					buttonShowAnswer.Enabled = false;
					buttonCheck.Enabled = false;
					buttonNext.Enabled = false;
					buttonRetry.Enabled = false;
					Module.MidiSound_Open(midi);
					if(checkBoxStandardA.Checked)
						Module.MidiSound_PlayA(midi,2000);
					Module.MidiSound_Close(midi);
					Module.MidiSound_PlayFile(midi,3);
					buttonShowAnswer.Enabled = showAnswer;
					buttonNext.Enabled = true;
					buttonRetry.Enabled = true;
					break;
							
			}
		}

		/// <summary>
		/// Sends one note with the test page's settings. A duration of 2 gives a length of 2000.
		/// Channel and program are shown from 1 and sent from 0, so channel 1 goes out as 0.
		/// </summary>
		unsafe private void buttonSendMidi_Click(object sender, System.EventArgs e)
		{
			int length = (int)numericUpDownDuration.Value*1000;
			Module.MidiSound_Open(midi);
			Module.MidiSound_SetChannel(midi,(byte)(numericUpDownMidiCh.Value-1));
			Module.MidiSound_SetProgram(midi,(byte)(numericUpDownInst.Value-1));
			Module.MidiSound_SetVelocity(midi,(byte)numericUpDownVelocity.Value);
			Module.MidiSound_SetNote(midi,(byte)numericUpDownNoteNum.Value);
			Module.MidiSound_Play(midi,length);
			Module.MidiSound_Close(midi);
		}

		/// <summary>
		/// Each instrument button sets a General MIDI program number counted from 1;
		/// numericUpDownInst_ValueChanged then sends it less 1.
		/// </summary>
		private void radioButtonPiano_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownInst.Value = 1;
		}

		private void radioButtonViolin_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownInst.Value = 41;
		}

		private void radioButtonFlute_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownInst.Value = 74;
		}

		private void radioButtonGuiter_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownInst.Value = 25;
		}

		private void radioButtonTubularBells_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownInst.Value = 15;
		}

		private void radioButtonTimpani_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownInst.Value = 48;
		}

		unsafe private void numericUpDownInst_ValueChanged(object sender, System.EventArgs e)
		{
			// Convert.ToByte throws an OverflowException outside 0 to 255, so the control's range
			// must keep Value - 1 inside it.
			Module.MidiSound_SetProgram(midi,System.Convert.ToByte(numericUpDownInst.Value-1));
		}

		unsafe private void numericUpDownNoteNum_ValueChanged(object sender, System.EventArgs e)
		{
			Module.MidiSound_SetNote(midi,System.Convert.ToByte(numericUpDownNoteNum.Value));
		}

		unsafe private void numericUpDownVelocity_ValueChanged(object sender, System.EventArgs e)
		{
			Module.MidiSound_SetVelocity(midi,System.Convert.ToByte(numericUpDownVelocity.Value));
		}

		unsafe private void numericUpDownMidiCh_ValueChanged(object sender, System.EventArgs e)
		{
			Module.MidiSound_SetChannel(midi,System.Convert.ToByte(numericUpDownMidiCh.Value-1));
		}

		/// <summary>
		/// Each list entry maps to a low and high MIDI note for the pool, e.g. index 0 gives 60 to
		/// 79 and index 4 the full 0 to 127. An index outside 0 to 4 calls no SetRange, and the
		/// pool is refilled in every case.
		/// </summary>
		unsafe private void comboBoxRange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(comboBoxRange.SelectedIndex)
			{
				case 0:
					Module.SingleNote_SetRange(singleNote,60,79,checkBoxOnlyWhite.Checked);
					break;
				case 1:
					Module.SingleNote_SetRange(singleNote,40,60,checkBoxOnlyWhite.Checked);
					break;
				case 2:
					Module.SingleNote_SetRange(singleNote,79,98,checkBoxOnlyWhite.Checked);
					break;
				case 3:
					Module.SingleNote_SetRange(singleNote,40,98,checkBoxOnlyWhite.Checked);
					break;
				case 4:
					Module.SingleNote_SetRange(singleNote,0,127,checkBoxOnlyWhite.Checked);
					break;
				default:
					break;
			}
			Module.SingleNote_Fill(singleNote);
		}


		/// <summary>
		/// Same mapping as comboBoxRange_SelectedIndexChanged, so a change to one range must be
		/// made in both.
		/// </summary>
		unsafe private void checkBoxOnlyWhite_CheckedChanged(object sender, System.EventArgs e)
		{
			switch(comboBoxRange.SelectedIndex)
			{
				case 0:
					Module.SingleNote_SetRange(singleNote,60,79,checkBoxOnlyWhite.Checked);
					break;
				case 1:
					Module.SingleNote_SetRange(singleNote,40,60,checkBoxOnlyWhite.Checked);
					break;
				case 2:
					Module.SingleNote_SetRange(singleNote,79,98,checkBoxOnlyWhite.Checked);
					break;
				case 3:
					Module.SingleNote_SetRange(singleNote,40,98,checkBoxOnlyWhite.Checked);
					break;
				case 4:
					Module.SingleNote_SetRange(singleNote,0,127,checkBoxOnlyWhite.Checked);
					break;
				default:
					break;
			}
			Module.SingleNote_Fill(singleNote);
		}

		/// <summary>
		/// Grades once: Check turns itself off, then the tab's counts and the markers are refreshed
		/// from score.
		/// </summary>
		private void buttonCheck_Click(object sender, System.EventArgs e)
		{
			int tabindex = tabControl1.SelectedIndex;

			doCheck();
			buttonCheck.Enabled = false;

			{
				int scoreright = score.getScore(tabindex,true);
				textBoxRight.Text = scoreright.ToString();
				int scorefalse = score.getScore(tabindex,false);
				textBoxFalse.Text = scorefalse.ToString();

				ScoreImageMove();

			}
		}

		/// <summary>
		/// The button turns off before grading, so a rating counts once; doCheck reads
		/// comboBoxRisumSelfCheck for this tab.
		/// </summary>
		private void buttonSelfcheckRisum_Click(object sender, System.EventArgs e)
		{
			buttonSelfcheckRisum.Enabled = false;
				int tabindex = tabControl1.SelectedIndex;

				doCheck();
				{
					int scoreright = score.getScore(tabindex,true);
					textBoxRight.Text = scoreright.ToString();
					int scorefalse = score.getScore(tabindex,false);
					textBoxFalse.Text = scorefalse.ToString();

					ScoreImageMove();
				}
		}

		private void buttonSelfCheckMelody_Click(object sender, System.EventArgs e)
		{
			buttonSelfCheckMelody.Enabled = false;
			int tabindex = tabControl1.SelectedIndex;

			doCheck();
			{
				int scoreright = score.getScore(tabindex,true);
				textBoxRight.Text = scoreright.ToString();
				int scorefalse = score.getScore(tabindex,false);
				textBoxFalse.Text = scorefalse.ToString();

				ScoreImageMove();

			}
		}

		/// <summary>
		/// Showing the answer turns Check off, so a revealed answer cannot then be graded. On tabs
		/// 3 and 4 it enables the matching self-rating button.
		/// </summary>
		private void buttonShowAnswer_Click(object sender, System.EventArgs e)
		{
			showRightAnswer();
			buttonShowAnswer.Enabled = false;
			buttonCheck.Enabled = false;
			if(tabControl1.SelectedIndex == 3)
			{
				buttonSelfcheckRisum.Enabled =true;
			}
			if(tabControl1.SelectedIndex == 4)
			{
				buttonSelfCheckMelody.Enabled =true;
			}
				
		}

		/// <summary>
		/// Grades the current tab against the values stored in answers and adds to score.
		/// Module.Answers_Rewind runs first, before any Module.Answers_Next call. For notes,
		/// Module.Answers_Next is called once per note in the order they were played.
		/// </summary>
		unsafe void doCheck()
	{
		Module.Answers_Rewind(answers);
		int a;
		switch(tabControl1.SelectedIndex)
		{
			case 0:
				// count is the note list index: 0 means one note and 3 means four, and the breaks
				// below stop after count + 1 notes.
				int count = comboBoxNoteNum.SelectedIndex;
			
				// A note is right only if both the name and the height lists agree. For example, a
				// stored 64 needs name index 5 and height index 6. Each checked note adds one
				// count to tab 0.
				a=Module.Answers_Next(answers);
				if(comboBoxNoteName0.SelectedIndex == getNoteNameIndex(a)&&comboBoxNoteHeight0.SelectedIndex == getNoteHeightIndex(a))
				{
					pictureBoxNote1Chek.Image = pictureBoxBitmapRight.Image;
					score.addScore(0,true);
				}
				else
				{
					pictureBoxNote1Chek.Image = pictureBoxBitmapBatu.Image;
					score.addScore(0,false);
				}
				pictureBoxNote1Chek.Show();

				if(count == 0)
					break;
				a=Module.Answers_Next(answers);
				if(comboBoxNoteName1.SelectedIndex == getNoteNameIndex(a) && comboBoxNoteHeight1.SelectedIndex == getNoteHeightIndex(a))
				{
					pictureBoxNote2Chek.Image = pictureBoxBitmapRight.Image;
					score.addScore(0,true);
				}
				else
				{
					pictureBoxNote2Chek.Image = pictureBoxBitmapBatu.Image;
					score.addScore(0,false);
				}
				pictureBoxNote2Chek.Show();

				if(count == 1)
					break;
				a=Module.Answers_Next(answers);
				if(comboBoxNoteName2.SelectedIndex == getNoteNameIndex(a)&&comboBoxNoteHeight2.SelectedIndex == getNoteHeightIndex(a))
				{
					pictureBoxNote3Chek.Image = pictureBoxBitmapRight.Image;
					score.addScore(0,true);
				}
				else
				{
					pictureBoxNote3Chek.Image = pictureBoxBitmapBatu.Image;
					score.addScore(0,false);
				}
				pictureBoxNote3Chek.Show();

				if(count ==2)
					break;
				a=Module.Answers_Next(answers);
				if(comboBoxNoteName3.SelectedIndex == getNoteNameIndex(a)&&comboBoxNoteHeight3.SelectedIndex == getNoteHeightIndex(a))
				{
					pictureBoxNote4Chek.Image = pictureBoxBitmapRight.Image;
					score.addScore(0,true);
				}
				else
				{
					pictureBoxNote4Chek.Image = pictureBoxBitmapBatu.Image;
					score.addScore(0,false);
				}
				pictureBoxNote4Chek.Show();
				break;

			case 1:
				// The first stored value is the key and the second the scale type. Types below 9
				// sit in comboBoxScaleType from index 1, and 9 and up in comboBoxJPScaleType, so
				// 10 needs JP index 2.
				int q = getNoteNameIndex(Module.Answers_Next(answers));
				a=Module.Answers_Next(answers);
				if(a<9)
				{
					pictureBoxScaleCheck.Show();
					if(comboBoxKey.SelectedIndex == q&&comboBoxScaleType.SelectedIndex == a+1)
					{
						pictureBoxScaleCheck.Image = pictureBoxBitmapRight.Image;
						score.addScore(1,true);
					}
					else
					{
						pictureBoxScaleCheck.Image = pictureBoxBitmapBatu.Image;
						score.addScore(1,false);
					}
				}
				else
				{
					pictureBoxScaleJCheck.Show();
					if(comboBoxJPScaleType.SelectedIndex == a-9+1)
					{
						pictureBoxScaleJCheck.Image = pictureBoxBitmapRight.Image;
						score.addScore(1,true);
					}
					else
					{
						pictureBoxScaleJCheck.Image = pictureBoxBitmapBatu.Image;
						score.addScore(1,false);
					}
				}
				break;

			case 2:
				pictureBoxChordCheck.Show();
				// The chord is graded against midiChord itself, not answers: the root maps like a
				// note name and the type is shifted by one, as in the lists.
				if(comboBoxChordRoot.SelectedIndex == getNoteNameIndex(Module.MidiChord_GetRoot(midiChord))&&comboBoxChordType.SelectedIndex == Module.MidiChord_GetChordType(midiChord)+1)
				{
					pictureBoxChordCheck.Image = pictureBoxBitmapRight.Image;
					score.addScore(2,true);
				}
				else
				{
					pictureBoxChordCheck.Image =pictureBoxBitmapBatu.Image;
					score.addScore(2,false);
				}
				break;
			
			case 3:
				// Self-rating: index 0 adds two rights, 1 one right, 2 nothing, 3 one wrong and 4
				// two wrongs.
				switch(comboBoxRisumSelfCheck.SelectedIndex)
				{
					case 0:
						score.addScore(3,true);
						score.addScore(3,true);
						break;
					case 1:
						score.addScore(3,true);
						break;
					case 2:
						break;
					case 3:
						score.addScore(3,false);
						break;
					case 4:
						score.addScore(3,false);
						score.addScore(3,false);
						break;
				}
				break;

			case 4:
				// Same five-step rating as the Risum tab, recorded under tab 4.
				switch(comboBoxMelodySelfCheck.SelectedIndex)
				{
					case 0:
						score.addScore(4,true);
						score.addScore(4,true);
						break;
					case 1:
						score.addScore(4,true);
						break;
					case 2:
						break;
					case 3:
						score.addScore(4,false);
						break;
					case 4:
						score.addScore(4,false);
						score.addScore(4,false);
						break;
				}
				break;


		}
	}


		/// <summary>
		/// Position in the note name list, counted from 1: 69 % 12 + 1 = 10, leaving index 0 for
		/// the state resetAnswers selects.
		/// </summary>
		int getNoteNameIndex(int i)
		{
			return i%12+1;
		}
		/// <summary>
		/// Position in the height list, counted from 1: 69 / 12 + 1 = 6, and notes 0 to 11 give 1.
		/// </summary>
		int getNoteHeightIndex(int i)
		{
			return i/12+1;
		}
		
		/// <summary>
		/// Moves each marker up 27 per count from y 336, so 4 rights put it at 336 - 108 = 228. At
		/// ten, the marker is pinned at 66, which is 336 - 270, and the matching game-over picture
		/// shows. Rights are tested first, so if both counts reach ten only the good picture
		/// appears.
		/// </summary>
		void ScoreImageMove()
		{

			int right = score.getScore(-1,true);
			int wrong = score.getScore(-1,false);

			if(right < 10 && wrong < 10)
			{
				pictureBoxRight.Location = new Point(642,336-right*27);
				pictureBoxWrong.Location = new Point(718,336-wrong*27);
			}
			else if(right >= 10)
			{
				pictureBoxRight.Location = new Point(642,66);
				pictureBoxGoodGameOver.Visible = true;
			}
			else if(wrong >= 10)
			{
				pictureBoxWrong.Location = new Point(718,66);
				pictureBoxBadGameOver.Visible = true;
			}
		}

		/// <summary>
		/// Starts a new round: calls score.clearTmp, hides both game-over pictures and puts both
		/// markers back at y 336.
		/// </summary>
		void ScoreImageInit()
		{
			score.clearTmp();
			pictureBoxBadGameOver.Visible = false;
			pictureBoxGoodGameOver.Hide();
			pictureBoxGoodGameOver.Visible = false;
			pictureBoxRight.Location = new Point(642,336);
			pictureBoxWrong.Location = new Point(718,336);
		}

		/// <summary>
		/// Puts every answer list on tabs 0 to 2 back to index 0 in black, hides all check marks,
		/// and sets both self-ratings to the neutral index 2. It also hides the Risum and melody
		/// pictures, so nothing from the previous question stays on screen.
		/// </summary>
		void resetAnswers()
		{
			comboBoxNoteName0.SelectedIndex = 0;
			comboBoxNoteName0.ForeColor = Color.FromArgb(255,0,0,0);

			comboBoxNoteHeight0.SelectedIndex = 0;
			comboBoxNoteHeight0.ForeColor = Color.FromArgb(255,0,0,0);
			
			comboBoxNoteName1.SelectedIndex = 0;
			comboBoxNoteName1.ForeColor = Color.FromArgb(255,0,0,0);
			
			comboBoxNoteHeight1.SelectedIndex = 0;
			comboBoxNoteHeight1.ForeColor = Color.FromArgb(255,0,0,0);

			comboBoxNoteName2.SelectedIndex = 0;
			comboBoxNoteName2.ForeColor = Color.FromArgb(255,0,0,0);

			comboBoxNoteHeight2.SelectedIndex = 0;
			comboBoxNoteHeight2.ForeColor = Color.FromArgb(255,0,0,0);

			comboBoxNoteName3.SelectedIndex = 0;
			comboBoxNoteName3.ForeColor = Color.FromArgb(255,0,0,0);
			
			comboBoxNoteHeight3.SelectedIndex = 0;
			comboBoxNoteHeight3.ForeColor = Color.FromArgb(255,0,0,0);
		
			pictureBoxNote1Chek.Hide();
			pictureBoxNote2Chek.Hide();
			pictureBoxNote3Chek.Hide();
			pictureBoxNote4Chek.Hide();

		

			pictureBoxNote1Chek.Visible = false;
			pictureBoxNote2Chek.Visible = false;
			pictureBoxNote3Chek.Visible = false;
			pictureBoxNote4Chek.Visible = false;

			comboBoxJPScaleType.SelectedIndex = 0;
			comboBoxJPScaleType.ForeColor = Color.FromArgb(255,0,0,0);

			comboBoxKey.SelectedIndex = 0;
			comboBoxKey.ForeColor = Color.FromArgb(255,0,0,0);

			comboBoxScaleType.SelectedIndex = 0;
			comboBoxScaleType.ForeColor = Color.FromArgb(255,0,0,0);
		
			pictureBoxScaleCheck.Hide();
			pictureBoxScaleJCheck.Hide();

			pictureBoxScaleCheck.Visible = false;
			pictureBoxScaleJCheck.Visible = false;

			comboBoxChordRoot.SelectedIndex = 0;
			comboBoxChordRoot.ForeColor = Color.FromArgb(255,0,0,0);

			comboBoxChordType.SelectedIndex = 0;
			comboBoxChordType.ForeColor = Color.FromArgb(255,0,0,0);
			
			pictureBoxChordCheck.Hide();
			pictureBoxChordCheck.Visible = false;
			comboBoxRisumSelfCheck.SelectedIndex = 2;
			comboBoxMelodySelfCheck.SelectedIndex = 2;
			pictureBoxOpenRisum.Visible = true;
			pictureBoxOpenRisum.Hide();
			pictureBoxOpenMelody.Visible = true;
			pictureBoxOpenMelody.Hide();

			pictureBoxBadGameOver.Visible = false;
			pictureBoxGoodGameOver.Visible = false;
			
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			// The About box is shown with Visible rather than ShowDialog, so it does not block the
			// main form.
			AboutDlg aboutDialog = new AboutDlg();
			aboutDialog.Visible = true;

		}

		/// <summary>
		/// Appends this session's counts to record.txt: the date, then right and wrong of note,
		/// scale, chord, rhythm and melody, comma-separated as Record.loadData reads them.
		/// </summary>
		void SaveCsvFile()
		{
			string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			// Tabs 0 to 4 give ten counts after the date, and tab 5 is not written.
			for(int i = 0; i < 5; i++)
			{
				line += "," + score.getScore(i,true) + "," + score.getScore(i,false);
			}
			// AppendAllText creates the file if it is missing and adds one line per call.
			System.IO.File.AppendAllText(Record.RecordFile, line + Environment.NewLine);
		}

		/// <summary>
		/// Tabs 0-2 put the right answer into the answer lists in red; tabs 3-4 show the answer
		/// picture of the file played, whose number MidiSound_GetInfo gives.
		/// </summary>
		unsafe void showRightAnswer()
		{
			ComboBox[] names = {comboBoxNoteName0, comboBoxNoteName1, comboBoxNoteName2, comboBoxNoteName3};
			ComboBox[] heights = {comboBoxNoteHeight0, comboBoxNoteHeight1, comboBoxNoteHeight2, comboBoxNoteHeight3};
			// The {0} in the path is filled with the folder name below, so if MidiSound_GetInfo
			// gives 7 the Risum tab loads risum/7.png beside the program. The path is built on
			// every tab but used only by 3 and 4.
			string picture = System.IO.Path.GetDirectoryName(typeof(Form1).Assembly.Location) + "/{0}/" + Module.MidiSound_GetInfo(midi) + ".png";
			int a;
			Module.Answers_Rewind(answers);
			switch(tabControl1.SelectedIndex)
			{
				case 0:
					// Fills one pair of lists per played note with the same index mapping as
					// doCheck, so the red values are what would have been graded right.
					for(int n = 0; n <= comboBoxNoteNum.SelectedIndex; n++)
					{
						a = Module.Answers_Next(answers);
						names[n].SelectedIndex = getNoteNameIndex(a);
						heights[n].SelectedIndex = getNoteHeightIndex(a);
						names[n].ForeColor = heights[n].ForeColor = Color.Red;
					}
					break;
				case 1:
					comboBoxKey.SelectedIndex = getNoteNameIndex(Module.Answers_Next(answers));
					a = Module.Answers_Next(answers);
					// The scale type goes into only one of the two type lists, split at 9 as in
					// doCheck.
					if(a<9)
						comboBoxScaleType.SelectedIndex = a+1;
					else
						comboBoxJPScaleType.SelectedIndex = a-9+1;
					comboBoxKey.ForeColor = comboBoxScaleType.ForeColor = comboBoxJPScaleType.ForeColor = Color.Red;
					break;
				case 2:
					comboBoxChordRoot.SelectedIndex = getNoteNameIndex(Module.MidiChord_GetRoot(midiChord));
					comboBoxChordType.SelectedIndex = Module.MidiChord_GetChordType(midiChord)+1;
					comboBoxChordRoot.ForeColor = comboBoxChordType.ForeColor = Color.Red;
					break;
				case 3:
					// Image.FromFile throws if the picture is missing, so each file PlayFile can
					// play needs a matching picture.
					pictureBoxRisum.Image = Image.FromFile(String.Format(picture, "risum"));
					break;
				case 4:
					pictureBoxMelody.Image = Image.FromFile(String.Format(picture, "melody"));
					break;
			}
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{

		}
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			 // Closing the form leads to Dispose, which writes the record line.
			 Close();
		}

		private void buttonShowRecord_Click(object sender, System.EventArgs e)
		{
			// The counts go in as pairs, right before wrong, for tabs 0 to 4.
			Record recordDialog = new Record(score.getScore(0,true),score.getScore(0,false),
										score.getScore(1,true),score.getScore(1,false),
										score.getScore(2,true),score.getScore(2,false),
										score.getScore(3,true),score.getScore(3,false),
										score.getScore(4,true),score.getScore(4,false));

			recordDialog.Visible = true;
		}
	}
}
