using System;
using System.Drawing;
using System.Windows.Forms;

namespace kikoerukun
{
	public partial class Form1
	{
		/// <summary>
		/// Builds the main window. Every control is created before any property is set, and each
		/// handler is wired before the initial value that should reach the engines; the tab
		/// control's handler is wired last, when every list already has its items.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new MainMenu(this.components);
			this.menuItem1 = new MenuItem();
			this.menuItem2 = new MenuItem();
			this.menuItem3 = new MenuItem();
			this.menuItem4 = new MenuItem();
			this.tabControl1 = new TabControl();
			this.tabNote = new TabPage();
			this.tabScale = new TabPage();
			this.tabCode = new TabPage();
			this.tabRisum = new TabPage();
			this.tabMelody = new TabPage();
			this.tabTest = new TabPage();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.label20 = new Label();
			this.label21 = new Label();
			this.label22 = new Label();
			this.label23 = new Label();
			this.label24 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label27 = new Label();
			this.comboBoxNoteNum = new ComboBox();
			this.comboBoxRange = new ComboBox();
			this.checkBoxOnlyWhite = new CheckBox();
			this.comboBoxNoteName0 = new ComboBox();
			this.comboBoxNoteName1 = new ComboBox();
			this.comboBoxNoteName2 = new ComboBox();
			this.comboBoxNoteName3 = new ComboBox();
			this.comboBoxNoteHeight0 = new ComboBox();
			this.comboBoxNoteHeight1 = new ComboBox();
			this.comboBoxNoteHeight2 = new ComboBox();
			this.comboBoxNoteHeight3 = new ComboBox();
			this.pictureBoxNote1Chek = new PictureBox();
			this.pictureBoxNote2Chek = new PictureBox();
			this.pictureBoxNote3Chek = new PictureBox();
			this.pictureBoxNote4Chek = new PictureBox();
			this.comboBoxScale = new ComboBox();
			this.comboBoxKey = new ComboBox();
			this.comboBoxScaleType = new ComboBox();
			this.comboBoxJPScaleType = new ComboBox();
			this.pictureBoxScaleCheck = new PictureBox();
			this.pictureBoxScaleJCheck = new PictureBox();
			this.checkBoxTriChord = new CheckBox();
			this.checkBox7Chord = new CheckBox();
			this.checkBox6Chord = new CheckBox();
			this.checkBox69Chord = new CheckBox();
			this.checkBoxSus4Chord = new CheckBox();
			this.checkBox7SusChord = new CheckBox();
			this.checkBoxDimChord = new CheckBox();
			this.checkBoxAugChord = new CheckBox();
			this.checkBoxChordWhite = new CheckBox();
			this.checkBoxChordHint = new CheckBox();
			this.comboBoxChordRoot = new ComboBox();
			this.comboBoxChordType = new ComboBox();
			this.pictureBoxChordCheck = new PictureBox();
			this.pictureBoxRisum = new PictureBox();
			this.pictureBoxOpenRisum = new PictureBox();
			this.pictureBoxNoRisumMidiData = new PictureBox();
			this.comboBoxRisumSelfCheck = new ComboBox();
			this.buttonSelfcheckRisum = new Button();
			this.pictureBoxMelody = new PictureBox();
			this.pictureBoxOpenMelody = new PictureBox();
			this.pictureBoxNoMelodyMidiData = new PictureBox();
			this.comboBoxMelodySelfCheck = new ComboBox();
			this.buttonSelfCheckMelody = new Button();
			this.groupBox1 = new GroupBox();
			this.radioButtonPiano = new RadioButton();
			this.radioButtonViolin = new RadioButton();
			this.radioButtonFlute = new RadioButton();
			this.radioButtonGuiter = new RadioButton();
			this.radioButtonTubularBells = new RadioButton();
			this.radioButtonTimpani = new RadioButton();
			this.numericUpDownInst = new NumericUpDown();
			this.numericUpDownNoteNum = new NumericUpDown();
			this.numericUpDownVelocity = new NumericUpDown();
			this.numericUpDownMidiCh = new NumericUpDown();
			this.numericUpDownDuration = new NumericUpDown();
			this.buttonSendMidi = new Button();
			this.checkBoxStandardA = new CheckBox();
			this.buttonNext = new Button();
			this.buttonRetry = new Button();
			this.buttonCheck = new Button();
			this.buttonShowAnswer = new Button();
			this.buttonShowRecord = new Button();
			this.textBoxRight = new TextBox();
			this.textBoxFalse = new TextBox();
			this.pictureBoxRight = new PictureBox();
			this.pictureBoxWrong = new PictureBox();
			this.pictureBoxGoodGameOver = new PictureBox();
			this.pictureBoxBadGameOver = new PictureBox();
			this.pictureBoxBitmapRight = new PictureBox();
			this.pictureBoxBitmapBatu = new PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNoteNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVelocity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMidiCh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.tabScale.SuspendLayout();
			this.tabCode.SuspendLayout();
			this.tabRisum.SuspendLayout();
			this.tabMelody.SuspendLayout();
			this.tabTest.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// mainMenu1
			this.mainMenu1.MenuItems.AddRange(new MenuItem[] { this.menuItem1, this.menuItem2 });
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new MenuItem[] { this.menuItem3 });
			this.menuItem1.Text = "ファイル";
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "終了";
			this.menuItem3.Click += new EventHandler(this.menuItem3_Click);
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new MenuItem[] { this.menuItem4 });
			this.menuItem2.Text = "ヘルプ";
			this.menuItem4.Index = 0;
			this.menuItem4.Text = "バージョン情報";
			this.menuItem4.Click += new EventHandler(this.menuItem4_Click);
			// tabControl1 (SelectedIndex is the score slot: keep this order)
			this.tabControl1.Controls.AddRange(new Control[] { this.tabNote, this.tabScale, this.tabCode, this.tabRisum, this.tabMelody, this.tabTest });
			this.tabControl1.Location = new Point(8, 8);
			this.tabControl1.Size = new Size(620, 360);
			// tabNote
			this.tabNote.Controls.AddRange(new Control[] {
				this.label1, this.comboBoxNoteNum, this.label2, this.comboBoxRange, this.checkBoxOnlyWhite,
				this.label7, this.label8,
				this.label3, this.comboBoxNoteName0, this.comboBoxNoteHeight0, this.pictureBoxNote1Chek,
				this.label4, this.comboBoxNoteName1, this.comboBoxNoteHeight1, this.pictureBoxNote2Chek,
				this.label5, this.comboBoxNoteName2, this.comboBoxNoteHeight2, this.pictureBoxNote3Chek,
				this.label6, this.comboBoxNoteName3, this.comboBoxNoteHeight3, this.pictureBoxNote4Chek });
			this.tabNote.Text = "単音";
			this.tabNote.Click += new EventHandler(this.tabNote_Click);
			// tabScale
			this.tabScale.Controls.AddRange(new Control[] {
				this.label9, this.comboBoxScale, this.label10, this.comboBoxKey, this.label11, this.comboBoxScaleType,
				this.pictureBoxScaleCheck, this.label12, this.comboBoxJPScaleType, this.pictureBoxScaleJCheck, this.label13 });
			this.tabScale.Text = "スケール";
			// tabCode
			this.tabCode.Controls.AddRange(new Control[] {
				this.label14, this.checkBoxTriChord, this.checkBox7Chord, this.checkBox6Chord, this.checkBox69Chord,
				this.checkBoxSus4Chord, this.checkBox7SusChord, this.checkBoxDimChord, this.checkBoxAugChord,
				this.checkBoxChordWhite, this.checkBoxChordHint,
				this.label15, this.comboBoxChordRoot, this.label16, this.comboBoxChordType, this.pictureBoxChordCheck });
			this.tabCode.Text = "和音";
			// tabRisum (the no-data and opening pictures lie over the answer picture)
			this.tabRisum.Controls.AddRange(new Control[] {
				this.pictureBoxNoRisumMidiData, this.pictureBoxOpenRisum, this.pictureBoxRisum,
				this.label17, this.comboBoxRisumSelfCheck, this.buttonSelfcheckRisum, this.label18 });
			this.tabRisum.Text = "リズム";
			// tabMelody
			this.tabMelody.Controls.AddRange(new Control[] {
				this.pictureBoxNoMelodyMidiData, this.pictureBoxOpenMelody, this.pictureBoxMelody,
				this.label19, this.comboBoxMelodySelfCheck, this.buttonSelfCheckMelody, this.label20 });
			this.tabMelody.Text = "メロディ";
			// tabTest
			this.tabTest.Controls.AddRange(new Control[] {
				this.groupBox1, this.label21, this.numericUpDownInst, this.label22, this.numericUpDownNoteNum,
				this.label23, this.numericUpDownVelocity, this.label24, this.numericUpDownMidiCh,
				this.label25, this.numericUpDownDuration, this.buttonSendMidi });
			this.tabTest.Text = "テスト";

			// ---- Note tab ----
			// label1
			this.label1.Location = new Point(16, 18);
			this.label1.Size = new Size(50, 16);
			this.label1.Text = "音数";
			// comboBoxNoteNum (index + 1 notes)
			this.comboBoxNoteNum.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteNum.Items.AddRange(new object[] { "1音", "2音", "3音", "4音" });
			this.comboBoxNoteNum.Location = new Point(70, 14);
			this.comboBoxNoteNum.Size = new Size(70, 20);
			this.comboBoxNoteNum.SelectedIndex = 0;
			// label2
			this.label2.Location = new Point(166, 18);
			this.label2.Size = new Size(50, 16);
			this.label2.Text = "音域";
			// checkBoxOnlyWhite (checked = white keys only, as SingleNote starts)
			this.checkBoxOnlyWhite.Location = new Point(406, 14);
			this.checkBoxOnlyWhite.Size = new Size(120, 22);
			this.checkBoxOnlyWhite.Text = "白鍵のみ";
			this.checkBoxOnlyWhite.Checked = true;
			this.checkBoxOnlyWhite.CheckedChanged += new EventHandler(this.checkBoxOnlyWhite_CheckedChanged);
			// comboBoxRange (the table of comboBoxRange_SelectedIndexChanged)
			this.comboBoxRange.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxRange.Items.AddRange(new object[] { "C4～G5 (60-79)", "E2～C4 (40-60)", "G5～D7 (79-98)", "E2～D7 (40-98)", "全音域 (0-127)" });
			this.comboBoxRange.Location = new Point(220, 14);
			this.comboBoxRange.Size = new Size(170, 20);
			this.comboBoxRange.SelectedIndexChanged += new EventHandler(this.comboBoxRange_SelectedIndexChanged);
			this.comboBoxRange.SelectedIndex = 0;
			// label7, label8 (column heads)
			this.label7.Location = new Point(90, 60);
			this.label7.Size = new Size(70, 16);
			this.label7.Text = "音名";
			this.label8.Location = new Point(180, 60);
			this.label8.Size = new Size(80, 16);
			this.label8.Text = "オクターブ";
			// label3-6 (row heads)
			this.label3.Location = new Point(16, 88);
			this.label3.Size = new Size(60, 16);
			this.label3.Text = "1音目";
			this.label4.Location = new Point(16, 128);
			this.label4.Size = new Size(60, 16);
			this.label4.Text = "2音目";
			this.label5.Location = new Point(16, 168);
			this.label5.Size = new Size(60, 16);
			this.label5.Text = "3音目";
			this.label6.Location = new Point(16, 208);
			this.label6.Size = new Size(60, 16);
			this.label6.Text = "4音目";
			// comboBoxNoteName0
			this.comboBoxNoteName0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteName0.Items.AddRange(new object[] { "", "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" });
			this.comboBoxNoteName0.Location = new Point(90, 84);
			this.comboBoxNoteName0.Size = new Size(70, 20);
			this.comboBoxNoteName0.SelectedIndexChanged += new EventHandler(this.comboBoxNoteName_SelectedIndexChanged);
			this.comboBoxNoteName0.SelectedIndex = 0;
			// comboBoxNoteName1
			this.comboBoxNoteName1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteName1.Items.AddRange(new object[] { "", "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" });
			this.comboBoxNoteName1.Location = new Point(90, 124);
			this.comboBoxNoteName1.Size = new Size(70, 20);
			this.comboBoxNoteName1.SelectedIndexChanged += new EventHandler(this.comboBoxNoteName_SelectedIndexChanged);
			this.comboBoxNoteName1.SelectedIndex = 0;
			// comboBoxNoteName2
			this.comboBoxNoteName2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteName2.Items.AddRange(new object[] { "", "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" });
			this.comboBoxNoteName2.Location = new Point(90, 164);
			this.comboBoxNoteName2.Size = new Size(70, 20);
			this.comboBoxNoteName2.SelectedIndexChanged += new EventHandler(this.comboBoxNoteName_SelectedIndexChanged);
			this.comboBoxNoteName2.SelectedIndex = 0;
			// comboBoxNoteName3
			this.comboBoxNoteName3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteName3.Items.AddRange(new object[] { "", "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" });
			this.comboBoxNoteName3.Location = new Point(90, 204);
			this.comboBoxNoteName3.Size = new Size(70, 20);
			this.comboBoxNoteName3.SelectedIndexChanged += new EventHandler(this.comboBoxNoteName_SelectedIndexChanged);
			this.comboBoxNoteName3.SelectedIndex = 0;
			// comboBoxNoteHeight0
			this.comboBoxNoteHeight0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteHeight0.Items.AddRange(new object[] { "", "-1", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			this.comboBoxNoteHeight0.Location = new Point(180, 84);
			this.comboBoxNoteHeight0.Size = new Size(60, 20);
			this.comboBoxNoteHeight0.SelectedIndex = 0;
			// comboBoxNoteHeight1
			this.comboBoxNoteHeight1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteHeight1.Items.AddRange(new object[] { "", "-1", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			this.comboBoxNoteHeight1.Location = new Point(180, 124);
			this.comboBoxNoteHeight1.Size = new Size(60, 20);
			this.comboBoxNoteHeight1.SelectedIndex = 0;
			// comboBoxNoteHeight2
			this.comboBoxNoteHeight2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteHeight2.Items.AddRange(new object[] { "", "-1", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			this.comboBoxNoteHeight2.Location = new Point(180, 164);
			this.comboBoxNoteHeight2.Size = new Size(60, 20);
			this.comboBoxNoteHeight2.SelectedIndex = 0;
			// comboBoxNoteHeight3
			this.comboBoxNoteHeight3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoteHeight3.Items.AddRange(new object[] { "", "-1", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			this.comboBoxNoteHeight3.Location = new Point(180, 204);
			this.comboBoxNoteHeight3.Size = new Size(60, 20);
			this.comboBoxNoteHeight3.SelectedIndex = 0;
			// pictureBoxNote1Chek .. 4Chek (doCheck sets the image)
			this.pictureBoxNote1Chek.Location = new Point(256, 82);
			this.pictureBoxNote1Chek.Size = new Size(24, 24);
			this.pictureBoxNote1Chek.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxNote1Chek.Visible = false;
			this.pictureBoxNote2Chek.Location = new Point(256, 122);
			this.pictureBoxNote2Chek.Size = new Size(24, 24);
			this.pictureBoxNote2Chek.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxNote2Chek.Visible = false;
			this.pictureBoxNote3Chek.Location = new Point(256, 162);
			this.pictureBoxNote3Chek.Size = new Size(24, 24);
			this.pictureBoxNote3Chek.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxNote3Chek.Visible = false;
			this.pictureBoxNote4Chek.Location = new Point(256, 202);
			this.pictureBoxNote4Chek.Size = new Size(24, 24);
			this.pictureBoxNote4Chek.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxNote4Chek.Visible = false;

			// ---- Scale tab ----
			// label9
			this.label9.Location = new Point(16, 18);
			this.label9.Size = new Size(80, 16);
			this.label9.Text = "出題";
			// comboBoxScale (MusicScale_Make's setting)
			this.comboBoxScale.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxScale.Items.AddRange(new object[] { "長音階・短音階", "西洋音階", "日本音階", "すべて" });
			this.comboBoxScale.Location = new Point(110, 14);
			this.comboBoxScale.Size = new Size(160, 20);
			this.comboBoxScale.SelectedIndex = 0;
			// label10
			this.label10.Location = new Point(16, 74);
			this.label10.Size = new Size(80, 16);
			this.label10.Text = "キー";
			// comboBoxKey
			this.comboBoxKey.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxKey.Items.AddRange(new object[] { "", "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" });
			this.comboBoxKey.Location = new Point(110, 70);
			this.comboBoxKey.Size = new Size(70, 20);
			this.comboBoxKey.SelectedIndexChanged += new EventHandler(this.comboBoxKey_SelectedIndexChanged);
			this.comboBoxKey.SelectedIndex = 0;
			// label11
			this.label11.Location = new Point(16, 114);
			this.label11.Size = new Size(80, 16);
			this.label11.Text = "西洋音階";
			// comboBoxScaleType (type + 1)
			this.comboBoxScaleType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxScaleType.Items.AddRange(new object[] { "", "メジャー", "ナチュラルマイナー", "ハーモニックマイナー", "メロディックマイナー", "ドリアン", "フリジアン", "リディアン", "ミクソリディアン", "ロクリアン" });
			this.comboBoxScaleType.Location = new Point(110, 110);
			this.comboBoxScaleType.Size = new Size(170, 20);
			this.comboBoxScaleType.SelectedIndex = 0;
			// pictureBoxScaleCheck (key and western type)
			this.pictureBoxScaleCheck.Location = new Point(296, 90);
			this.pictureBoxScaleCheck.Size = new Size(24, 24);
			this.pictureBoxScaleCheck.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxScaleCheck.Visible = false;
			// label12
			this.label12.Location = new Point(16, 164);
			this.label12.Size = new Size(80, 16);
			this.label12.Text = "日本音階";
			// comboBoxJPScaleType (type - 8)
			this.comboBoxJPScaleType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxJPScaleType.Items.AddRange(new object[] { "", "民謡音階", "都節音階", "律音階", "琉球音階" });
			this.comboBoxJPScaleType.Location = new Point(110, 160);
			this.comboBoxJPScaleType.Size = new Size(170, 20);
			this.comboBoxJPScaleType.SelectedIndex = 0;
			// pictureBoxScaleJCheck
			this.pictureBoxScaleJCheck.Location = new Point(296, 158);
			this.pictureBoxScaleJCheck.Size = new Size(24, 24);
			this.pictureBoxScaleJCheck.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxScaleJCheck.Visible = false;
			// label13
			this.label13.Location = new Point(16, 210);
			this.label13.Size = new Size(580, 32);
			this.label13.Text = "西洋音階はキーと種類を、日本音階は種類だけを答えてください。";

			// ---- Chord tab ----
			// label14
			this.label14.Location = new Point(16, 14);
			this.label14.Size = new Size(200, 16);
			this.label14.Text = "出題する和音";
			// checkBoxTriChord (triads are always asked)
			this.checkBoxTriChord.Location = new Point(16, 36);
			this.checkBoxTriChord.Size = new Size(140, 22);
			this.checkBoxTriChord.Text = "メジャー, マイナー";
			this.checkBoxTriChord.Checked = true;
			this.checkBoxTriChord.Enabled = false;
			// checkBox7Chord
			this.checkBox7Chord.Location = new Point(160, 36);
			this.checkBox7Chord.Size = new Size(140, 22);
			this.checkBox7Chord.Text = "7, M7, m7, mM7";
			// checkBox6Chord
			this.checkBox6Chord.Location = new Point(310, 36);
			this.checkBox6Chord.Size = new Size(110, 22);
			this.checkBox6Chord.Text = "6, m6";
			// checkBox69Chord
			this.checkBox69Chord.Location = new Point(430, 36);
			this.checkBox69Chord.Size = new Size(110, 22);
			this.checkBox69Chord.Text = "69, m69";
			// checkBoxSus4Chord
			this.checkBoxSus4Chord.Location = new Point(16, 62);
			this.checkBoxSus4Chord.Size = new Size(140, 22);
			this.checkBoxSus4Chord.Text = "sus4";
			// checkBox7SusChord
			this.checkBox7SusChord.Location = new Point(160, 62);
			this.checkBox7SusChord.Size = new Size(140, 22);
			this.checkBox7SusChord.Text = "7sus4";
			// checkBoxDimChord
			this.checkBoxDimChord.Location = new Point(310, 62);
			this.checkBoxDimChord.Size = new Size(110, 22);
			this.checkBoxDimChord.Text = "dim";
			// checkBoxAugChord
			this.checkBoxAugChord.Location = new Point(430, 62);
			this.checkBoxAugChord.Size = new Size(110, 22);
			this.checkBoxAugChord.Text = "aug";
			// checkBoxChordWhite (checked = white-key roots only)
			this.checkBoxChordWhite.Location = new Point(16, 100);
			this.checkBoxChordWhite.Size = new Size(180, 22);
			this.checkBoxChordWhite.Text = "根音は白鍵のみ";
			// checkBoxChordHint
			this.checkBoxChordHint.Location = new Point(210, 100);
			this.checkBoxChordHint.Size = new Size(260, 22);
			this.checkBoxChordHint.Text = "ヒント (先に1音ずつ鳴らす)";
			// label15
			this.label15.Location = new Point(16, 154);
			this.label15.Size = new Size(50, 16);
			this.label15.Text = "根音";
			// comboBoxChordRoot
			this.comboBoxChordRoot.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxChordRoot.Items.AddRange(new object[] { "", "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" });
			this.comboBoxChordRoot.Location = new Point(70, 150);
			this.comboBoxChordRoot.Size = new Size(70, 20);
			this.comboBoxChordRoot.SelectedIndex = 0;
			// label16
			this.label16.Location = new Point(160, 154);
			this.label16.Size = new Size(50, 16);
			this.label16.Text = "種類";
			// comboBoxChordType (type + 1)
			this.comboBoxChordType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxChordType.Items.AddRange(new object[] { "", "メジャー", "マイナー", "7", "M7", "m7", "mM7", "6", "m6", "69", "m69", "sus4", "7sus4", "dim", "aug" });
			this.comboBoxChordType.Location = new Point(214, 150);
			this.comboBoxChordType.Size = new Size(110, 20);
			this.comboBoxChordType.SelectedIndex = 0;
			// pictureBoxChordCheck
			this.pictureBoxChordCheck.Location = new Point(340, 148);
			this.pictureBoxChordCheck.Size = new Size(24, 24);
			this.pictureBoxChordCheck.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxChordCheck.Visible = false;

			// ---- Rhythm tab ----
			// pictureBoxRisum (answer picture)
			this.pictureBoxRisum.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxRisum.Location = new Point(16, 12);
			this.pictureBoxRisum.Size = new Size(580, 220);
			this.pictureBoxRisum.SizeMode = PictureBoxSizeMode.Zoom;
			// pictureBoxOpenRisum
			this.pictureBoxOpenRisum.Image = (Image)resources.GetObject("pictureBoxOpenRisum.Image");
			this.pictureBoxOpenRisum.Location = new Point(16, 12);
			this.pictureBoxOpenRisum.Size = new Size(580, 220);
			this.pictureBoxOpenRisum.SizeMode = PictureBoxSizeMode.StretchImage;
			// pictureBoxNoRisumMidiData
			this.pictureBoxNoRisumMidiData.Image = (Image)resources.GetObject("pictureBoxNoRisumMidiData.Image");
			this.pictureBoxNoRisumMidiData.Location = new Point(16, 12);
			this.pictureBoxNoRisumMidiData.Size = new Size(580, 220);
			this.pictureBoxNoRisumMidiData.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxNoRisumMidiData.Visible = false;
			// label17
			this.label17.Location = new Point(16, 252);
			this.label17.Size = new Size(70, 16);
			this.label17.Text = "自己評価";
			// comboBoxRisumSelfCheck (doCheck's 0-4, best first)
			this.comboBoxRisumSelfCheck.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxRisumSelfCheck.Items.AddRange(new object[] { "完璧", "ほぼできた", "半分くらい", "少しだけ", "全然だめ" });
			this.comboBoxRisumSelfCheck.Location = new Point(90, 248);
			this.comboBoxRisumSelfCheck.Size = new Size(120, 20);
			this.comboBoxRisumSelfCheck.SelectedIndex = 2;
			// buttonSelfcheckRisum
			this.buttonSelfcheckRisum.Enabled = false;
			this.buttonSelfcheckRisum.Location = new Point(224, 245);
			this.buttonSelfcheckRisum.Size = new Size(90, 26);
			this.buttonSelfcheckRisum.Text = "自己採点";
			this.buttonSelfcheckRisum.Click += new EventHandler(this.buttonSelfcheckRisum_Click);
			// label18
			this.label18.Location = new Point(16, 284);
			this.label18.Size = new Size(580, 32);
			this.label18.Text = "答えを見てから、どれだけできたかを選んで自己採点してください。";

			// ---- Melody tab ----
			// pictureBoxMelody (answer picture)
			this.pictureBoxMelody.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxMelody.Location = new Point(16, 12);
			this.pictureBoxMelody.Size = new Size(580, 220);
			this.pictureBoxMelody.SizeMode = PictureBoxSizeMode.Zoom;
			// pictureBoxOpenMelody
			this.pictureBoxOpenMelody.Image = (Image)resources.GetObject("pictureBoxOpenMelody.Image");
			this.pictureBoxOpenMelody.Location = new Point(16, 12);
			this.pictureBoxOpenMelody.Size = new Size(580, 220);
			this.pictureBoxOpenMelody.SizeMode = PictureBoxSizeMode.StretchImage;
			// pictureBoxNoMelodyMidiData
			this.pictureBoxNoMelodyMidiData.Image = (Image)resources.GetObject("pictureBoxNoMelodyMidiData.Image");
			this.pictureBoxNoMelodyMidiData.Location = new Point(16, 12);
			this.pictureBoxNoMelodyMidiData.Size = new Size(580, 220);
			this.pictureBoxNoMelodyMidiData.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxNoMelodyMidiData.Visible = false;
			// label19
			this.label19.Location = new Point(16, 252);
			this.label19.Size = new Size(70, 16);
			this.label19.Text = "自己評価";
			// comboBoxMelodySelfCheck
			this.comboBoxMelodySelfCheck.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxMelodySelfCheck.Items.AddRange(new object[] { "完璧", "ほぼできた", "半分くらい", "少しだけ", "全然だめ" });
			this.comboBoxMelodySelfCheck.Location = new Point(90, 248);
			this.comboBoxMelodySelfCheck.Size = new Size(120, 20);
			this.comboBoxMelodySelfCheck.SelectedIndex = 2;
			// buttonSelfCheckMelody
			this.buttonSelfCheckMelody.Enabled = false;
			this.buttonSelfCheckMelody.Location = new Point(224, 245);
			this.buttonSelfCheckMelody.Size = new Size(90, 26);
			this.buttonSelfCheckMelody.Text = "自己採点";
			this.buttonSelfCheckMelody.Click += new EventHandler(this.buttonSelfCheckMelody_Click);
			// label20
			this.label20.Location = new Point(16, 284);
			this.label20.Size = new Size(580, 32);
			this.label20.Text = "答えを見てから、どれだけできたかを選んで自己採点してください。";

			// ---- Test tab ----
			// label21
			this.label21.Location = new Point(240, 22);
			this.label21.Size = new Size(100, 16);
			this.label21.Text = "音色番号";
			// numericUpDownInst (1-128, sent as program - 1)
			this.numericUpDownInst.Location = new Point(350, 18);
			this.numericUpDownInst.Size = new Size(70, 19);
			this.numericUpDownInst.Maximum = 128;
			this.numericUpDownInst.Minimum = 1;
			this.numericUpDownInst.Value = 1;
			this.numericUpDownInst.ValueChanged += new EventHandler(this.numericUpDownInst_ValueChanged);
			// label22
			this.label22.Location = new Point(240, 54);
			this.label22.Size = new Size(100, 16);
			this.label22.Text = "ノート番号";
			// numericUpDownNoteNum (0-127)
			this.numericUpDownNoteNum.Location = new Point(350, 50);
			this.numericUpDownNoteNum.Size = new Size(70, 19);
			this.numericUpDownNoteNum.Maximum = 127;
			this.numericUpDownNoteNum.Value = 69;
			this.numericUpDownNoteNum.ValueChanged += new EventHandler(this.numericUpDownNoteNum_ValueChanged);
			// label23
			this.label23.Location = new Point(240, 86);
			this.label23.Size = new Size(100, 16);
			this.label23.Text = "ベロシティ";
			// numericUpDownVelocity (1-127)
			this.numericUpDownVelocity.Location = new Point(350, 82);
			this.numericUpDownVelocity.Size = new Size(70, 19);
			this.numericUpDownVelocity.Maximum = 127;
			this.numericUpDownVelocity.Minimum = 1;
			this.numericUpDownVelocity.Value = 100;
			this.numericUpDownVelocity.ValueChanged += new EventHandler(this.numericUpDownVelocity_ValueChanged);
			// label24
			this.label24.Location = new Point(240, 118);
			this.label24.Size = new Size(100, 16);
			this.label24.Text = "MIDIチャンネル";
			// numericUpDownMidiCh (1-16, sent as channel - 1)
			this.numericUpDownMidiCh.Location = new Point(350, 114);
			this.numericUpDownMidiCh.Size = new Size(70, 19);
			this.numericUpDownMidiCh.Maximum = 16;
			this.numericUpDownMidiCh.Minimum = 1;
			this.numericUpDownMidiCh.Value = 1;
			this.numericUpDownMidiCh.ValueChanged += new EventHandler(this.numericUpDownMidiCh_ValueChanged);
			// label25
			this.label25.Location = new Point(240, 150);
			this.label25.Size = new Size(100, 16);
			this.label25.Text = "長さ (秒)";
			// numericUpDownDuration (seconds)
			this.numericUpDownDuration.Location = new Point(350, 146);
			this.numericUpDownDuration.Size = new Size(70, 19);
			this.numericUpDownDuration.Maximum = 10;
			this.numericUpDownDuration.Minimum = 1;
			this.numericUpDownDuration.Value = 2;
			// buttonSendMidi
			this.buttonSendMidi.Location = new Point(350, 184);
			this.buttonSendMidi.Size = new Size(80, 28);
			this.buttonSendMidi.Text = "鳴らす";
			this.buttonSendMidi.Click += new EventHandler(this.buttonSendMidi_Click);
			// groupBox1
			this.groupBox1.Controls.AddRange(new Control[] { this.radioButtonPiano, this.radioButtonViolin, this.radioButtonFlute, this.radioButtonGuiter, this.radioButtonTubularBells, this.radioButtonTimpani });
			this.groupBox1.Location = new Point(16, 12);
			this.groupBox1.Size = new Size(200, 200);
			this.groupBox1.Text = "音色";
			// radioButtonPiano
			this.radioButtonPiano.Location = new Point(14, 20);
			this.radioButtonPiano.Size = new Size(170, 22);
			this.radioButtonPiano.Text = "ピアノ";
			this.radioButtonPiano.CheckedChanged += new EventHandler(this.radioButtonPiano_CheckedChanged);
			this.radioButtonPiano.Checked = true;
			// radioButtonViolin
			this.radioButtonViolin.Location = new Point(14, 48);
			this.radioButtonViolin.Size = new Size(170, 22);
			this.radioButtonViolin.Text = "バイオリン";
			this.radioButtonViolin.CheckedChanged += new EventHandler(this.radioButtonViolin_CheckedChanged);
			// radioButtonFlute
			this.radioButtonFlute.Location = new Point(14, 76);
			this.radioButtonFlute.Size = new Size(170, 22);
			this.radioButtonFlute.Text = "フルート";
			this.radioButtonFlute.CheckedChanged += new EventHandler(this.radioButtonFlute_CheckedChanged);
			// radioButtonGuiter
			this.radioButtonGuiter.Location = new Point(14, 104);
			this.radioButtonGuiter.Size = new Size(170, 22);
			this.radioButtonGuiter.Text = "ギター";
			this.radioButtonGuiter.CheckedChanged += new EventHandler(this.radioButtonGuiter_CheckedChanged);
			// radioButtonTubularBells
			this.radioButtonTubularBells.Location = new Point(14, 132);
			this.radioButtonTubularBells.Size = new Size(170, 22);
			this.radioButtonTubularBells.Text = "チューブラーベル";
			this.radioButtonTubularBells.CheckedChanged += new EventHandler(this.radioButtonTubularBells_CheckedChanged);
			// radioButtonTimpani
			this.radioButtonTimpani.Location = new Point(14, 160);
			this.radioButtonTimpani.Size = new Size(170, 22);
			this.radioButtonTimpani.Text = "ティンパニ";
			this.radioButtonTimpani.CheckedChanged += new EventHandler(this.radioButtonTimpani_CheckedChanged);

			// ---- Outside the tabs ----
			// checkBoxStandardA
			this.checkBoxStandardA.Location = new Point(12, 382);
			this.checkBoxStandardA.Size = new Size(150, 22);
			this.checkBoxStandardA.Text = "最初にA(ラ)を鳴らす";
			// buttonNext
			this.buttonNext.Location = new Point(170, 378);
			this.buttonNext.Size = new Size(84, 30);
			this.buttonNext.Text = "出題";
			this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
			// buttonRetry
			this.buttonRetry.Enabled = false;
			this.buttonRetry.Location = new Point(260, 378);
			this.buttonRetry.Size = new Size(84, 30);
			this.buttonRetry.Text = "もう一度";
			this.buttonRetry.Click += new EventHandler(this.buttonRetry_Click);
			// buttonCheck
			this.buttonCheck.Enabled = false;
			this.buttonCheck.Location = new Point(350, 378);
			this.buttonCheck.Size = new Size(84, 30);
			this.buttonCheck.Text = "答え合わせ";
			this.buttonCheck.Click += new EventHandler(this.buttonCheck_Click);
			// buttonShowAnswer
			this.buttonShowAnswer.Enabled = false;
			this.buttonShowAnswer.Location = new Point(440, 378);
			this.buttonShowAnswer.Size = new Size(84, 30);
			this.buttonShowAnswer.Text = "答えを見る";
			this.buttonShowAnswer.Click += new EventHandler(this.buttonShowAnswer_Click);
			// buttonShowRecord
			this.buttonShowRecord.Location = new Point(544, 378);
			this.buttonShowRecord.Size = new Size(84, 30);
			this.buttonShowRecord.Text = "結果";
			this.buttonShowRecord.Click += new EventHandler(this.buttonShowRecord_Click);
			// label26, label27 (heads of the score columns)
			this.label26.Location = new Point(642, 12);
			this.label26.Size = new Size(56, 16);
			this.label26.Text = "正解";
			this.label27.Location = new Point(718, 12);
			this.label27.Size = new Size(56, 16);
			this.label27.Text = "不正解";
			// textBoxRight
			this.textBoxRight.Location = new Point(642, 32);
			this.textBoxRight.ReadOnly = true;
			this.textBoxRight.Size = new Size(56, 19);
			this.textBoxRight.Text = "0";
			this.textBoxRight.TextAlign = HorizontalAlignment.Right;
			// textBoxFalse
			this.textBoxFalse.Location = new Point(718, 32);
			this.textBoxFalse.ReadOnly = true;
			this.textBoxFalse.Size = new Size(56, 19);
			this.textBoxFalse.Text = "0";
			this.textBoxFalse.TextAlign = HorizontalAlignment.Right;
			// pictureBoxRight (marker: y 336 - 27 per mark, down to 66)
			this.pictureBoxRight.Image = (Image)resources.GetObject("pictureBoxRight.Image");
			this.pictureBoxRight.Location = new Point(642, 336);
			this.pictureBoxRight.Size = new Size(56, 27);
			this.pictureBoxRight.SizeMode = PictureBoxSizeMode.StretchImage;
			// pictureBoxWrong (marker)
			this.pictureBoxWrong.Image = (Image)resources.GetObject("pictureBoxWrong.Image");
			this.pictureBoxWrong.Location = new Point(718, 336);
			this.pictureBoxWrong.Size = new Size(56, 27);
			this.pictureBoxWrong.SizeMode = PictureBoxSizeMode.StretchImage;
			// pictureBoxGoodGameOver
			this.pictureBoxGoodGameOver.Image = (Image)resources.GetObject("pictureBoxGoodGameOver.Image");
			this.pictureBoxGoodGameOver.Location = new Point(642, 372);
			this.pictureBoxGoodGameOver.Size = new Size(132, 40);
			this.pictureBoxGoodGameOver.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxGoodGameOver.Visible = false;
			// pictureBoxBadGameOver
			this.pictureBoxBadGameOver.Image = (Image)resources.GetObject("pictureBoxBadGameOver.Image");
			this.pictureBoxBadGameOver.Location = new Point(642, 372);
			this.pictureBoxBadGameOver.Size = new Size(132, 40);
			this.pictureBoxBadGameOver.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxBadGameOver.Visible = false;
			// pictureBoxBitmapRight (holds the right mark; never shown)
			this.pictureBoxBitmapRight.Image = (Image)resources.GetObject("pictureBoxBitmapRight.Image");
			this.pictureBoxBitmapRight.Size = new Size(24, 24);
			this.pictureBoxBitmapRight.Visible = false;
			// pictureBoxBitmapBatu (holds the wrong mark; never shown)
			this.pictureBoxBitmapBatu.Image = (Image)resources.GetObject("pictureBoxBitmapBatu.Image");
			this.pictureBoxBitmapBatu.Size = new Size(24, 24);
			this.pictureBoxBitmapBatu.Visible = false;

			// Form1
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(790, 420);
			this.Controls.AddRange(new Control[] {
				this.tabControl1, this.checkBoxStandardA, this.buttonNext, this.buttonRetry, this.buttonCheck,
				this.buttonShowAnswer, this.buttonShowRecord, this.label26, this.label27, this.textBoxRight, this.textBoxFalse,
				this.pictureBoxRight, this.pictureBoxWrong, this.pictureBoxGoodGameOver, this.pictureBoxBadGameOver,
				this.pictureBoxBitmapRight, this.pictureBoxBitmapBatu });
			this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Text = "きこえる？くん";
			this.Load += new EventHandler(this.Form1_Load);
			// wired last: the handler touches controls of every tab
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNoteNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVelocity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMidiCh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tabTest.ResumeLayout(false);
			this.tabMelody.ResumeLayout(false);
			this.tabRisum.ResumeLayout(false);
			this.tabCode.ResumeLayout(false);
			this.tabScale.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
