/*
 * Shows a fixed dialog that plots right-answer percentages for one question kind at a time, chosen
 * by five tabs. The constructor keeps this session's counts per kind and derives a non-zero total
 * for each, then reads past sessions from a text file into a RecordList. Each tab change repaints
 * the picture box, whose Paint handler plots every past record that tried that kind and then the
 * current session. The dialog closes as soon as it loses activation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace kikoerukun
{
	/// <summary>
	/// Record の概要の説明です。
	/// </summary>
	public partial class Record : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxGraph;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageNote;
		private System.Windows.Forms.TabPage tabPageScale;
		private System.Windows.Forms.TabPage tabPageChord;
		private System.Windows.Forms.TabPage tabPageRisum;

        private RecordList recordList; // 記録データ
        private TabPage tabPageMelody;

        /// <summary>
        /// Divisors for this session's percentages. When a kind had no attempts the constructor
        /// sets its divisor to 1, so 0 right and 0 wrong gives 0 % instead of dividing by zero,
        /// while 3 right and 1 wrong gives a divisor of 4 and 75 %.
        /// </summary>
        private int sumNoteTest;        // 単音の合計回数
        private int sumScaleTest;       // スケールの合計回数
        private int sumChordTest;       // 和音の合計回数
        private int sumRisumTest;       // リズムの合計回数
        private int sumMelodyTest;      // メロディの合計回数

        private int lastNoteRight;      // 最新データ 単音の正解回数
        private int lastNoteWrong;      // 最新データ 単音の不正解回数
        private int lastScaleRight;     // 最新データ スケールの正解回数
        private int lastScaleWrong;     // 最新データ スケールの不正解回数
        private int lastChordRight;     // 最新データ 和音の正解回数
        private int lastChordWrong;     // 最新データ 和音の不正解回数
        private int lastRisumRight;     // 最新データ リズムの正解回数
        private int lastRisumWrong;     // 最新データ リズムの不正解回数
        private int lastMelodyRight;     // 最新データ メロディの正解回数
        private int lastMelodyWrong;     // 最新データ メロディの不正解回数

        private bool isNoRecord;        // レコードが一件も無いときtrue

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Takes the counts as right then wrong for each kind, in the same order as RecordList.Add.
		/// The list has to exist before loadData runs, because loading adds records to it.
		/// </summary>
		public Record(int n_right, int n_wrong, int s_right, int s_wrong, int c_right, int c_wrong, int r_right, int r_wrong, int m_right, int m_wrong)
		{
            isNoRecord = false;
            lastNoteRight = n_right;
            lastNoteWrong = n_wrong;
            lastScaleRight = s_right;
            lastScaleWrong = s_wrong;
            lastChordRight = c_right;
            lastChordWrong = c_wrong;
            lastRisumRight = r_right;
            lastRisumWrong = r_wrong;
            lastMelodyRight = m_right;
            lastMelodyWrong = m_wrong;
            // 分母算出　ゼロチェックを行う
            if (n_right + n_wrong == 0)
                sumNoteTest = 1;
            else
                sumNoteTest = n_right + n_wrong;
            if (s_right + s_wrong == 0)
                sumScaleTest = 1;
            else
                sumScaleTest = s_right + s_wrong;
            if (c_right + c_wrong == 0)
                sumChordTest = 1;
            else
                sumChordTest = c_right + c_wrong;
            if (r_right + r_wrong == 0)
                sumRisumTest = 1;
            else
                sumRisumTest = r_right + r_wrong;
            if (m_right + m_wrong == 0)
                sumMelodyTest = 1;
            else
                sumMelodyTest = m_right + m_wrong;
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            // レコードリスト生成
            recordList = new RecordList();

            // 過去レコードの読み込み              
            loadData();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows フォーム デザイナ生成のコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Record));

            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageNote = new System.Windows.Forms.TabPage();
            this.tabPageScale = new System.Windows.Forms.TabPage();
            this.tabPageChord = new System.Windows.Forms.TabPage();
            this.tabPageRisum = new System.Windows.Forms.TabPage();
            this.tabPageMelody = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.BackColor = Color.White;
            this.pictureBoxGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxGraph.Location = new System.Drawing.Point(14, 38);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(450, 300);
            this.pictureBoxGraph.TabIndex = 0;
            this.pictureBoxGraph.TabStop = false;
            this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageNote);
            this.tabControl1.Controls.Add(this.tabPageScale);
            this.tabControl1.Controls.Add(this.tabPageChord);
            this.tabControl1.Controls.Add(this.tabPageRisum);
            this.tabControl1.Controls.Add(this.tabPageMelody);
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(464, 336);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageNote
            // 
            this.tabPageNote.Location = new System.Drawing.Point(4, 25);
            this.tabPageNote.Name = "tabPageNote";
            this.tabPageNote.Size = new System.Drawing.Size(456, 307);
            this.tabPageNote.TabIndex = 0;
            this.tabPageNote.Text = "単音";
            // 
            // tabPageScale
            // 
            this.tabPageScale.Location = new System.Drawing.Point(4, 25);
            this.tabPageScale.Name = "tabPageScale";
            this.tabPageScale.Size = new System.Drawing.Size(456, 307);
            this.tabPageScale.TabIndex = 1;
            this.tabPageScale.Text = "スケール";
            // 
            // tabPageChord
            // 
            this.tabPageChord.Location = new System.Drawing.Point(4, 25);
            this.tabPageChord.Name = "tabPageChord";
            this.tabPageChord.Size = new System.Drawing.Size(456, 307);
            this.tabPageChord.TabIndex = 2;
            this.tabPageChord.Text = "和音";
            // 
            // tabPageRisum
            // 
            this.tabPageRisum.Location = new System.Drawing.Point(4, 25);
            this.tabPageRisum.Name = "tabPageRisum";
            this.tabPageRisum.Size = new System.Drawing.Size(456, 307);
            this.tabPageRisum.TabIndex = 3;
            this.tabPageRisum.Text = "リズム";
            // 
            // tabPageMelody
            // 
            this.tabPageMelody.Location = new System.Drawing.Point(4, 25);
            this.tabPageMelody.Name = "tabPageMelody";
            this.tabPageMelody.Size = new System.Drawing.Size(456, 307);
            this.tabPageMelody.TabIndex = 4;
            this.tabPageMelody.Text = "メロディ";
            // 
            // Record
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(480, 349);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(rm.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Record";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "過去の成績";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.Record_Deactivate);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        // 成績記録を閉じる
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        // 他のコントロールが選択されるたびに呼ばれる
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refresh also repaints child controls, so the picture box redraws for the newly
            // chosen tab.
            this.Refresh(); // 画面を更新しOnPaintを呼ぶ
        }

        // 成績ファイル（プログラムと同じフォルダの record.txt）
        internal static string RecordFile
        {
            // Resolved next to the running assembly's file, not in the current working directory.
            get { return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Record).Assembly.Location), "record.txt"); }
        }

        // 過去レコードの読み込み
        // One line per session: the date and the ten counts of RecordList.Add. A missing file or a
        // broken line keeps no past record and tells the user.
        private void loadData()
        {
            // Records from lines read before a failure are already in the list, so the catch
            // empties it. A line with fewer than eleven fields throws on the index, and a
            // non-numeric count throws in int.Parse.
            try
            {
                foreach (string line in System.IO.File.ReadAllLines(RecordFile))
                {
                    string[] f = line.Split(',');
                    recordList.Add(f[0], int.Parse(f[1]), int.Parse(f[2]), int.Parse(f[3]), int.Parse(f[4]), int.Parse(f[5]),
                                   int.Parse(f[6]), int.Parse(f[7]), int.Parse(f[8]), int.Parse(f[9]), int.Parse(f[10]));
                }
            }
            catch (Exception)
            {
                recordList.items.Clear();
                new ErrorDialog().ShowDialog();
            }
            isNoRecord = recordList.items.Count == 0;
        }

        // グラフを描く
        // Right-answer percentage of each past record that tried the selected kind (blue), then
        // this session's (red), from left to right on a 0-100 % scale.
        private void pictureBoxGraph_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Plot area margins: 40 px on the left leave room for the percent labels drawn at x 0,
            // and 20 px at the bottom keep the lowest dots off the border.
            int left = 40, top = 10, right = pictureBoxGraph.ClientSize.Width - 10, bottom = pictureBoxGraph.ClientSize.Height - 20;
            System.Collections.ArrayList ratios = new System.Collections.ArrayList();
            // Integer division truncates, so 2 right out of 3 gives 66, not 67.
            int[] last = { lastNoteRight * 100 / sumNoteTest, lastScaleRight * 100 / sumScaleTest, lastChordRight * 100 / sumChordTest,
                           lastRisumRight * 100 / sumRisumTest, lastMelodyRight * 100 / sumMelodyTest };
            // The tabs were added as note, scale, chord, rhythm, melody, the same order as the
            // arrays here, so the selected index picks the kind.
            int tab = tabControl1.SelectedIndex;

            // Grid lines are drawn every 20 %. With a plot height of 260 px, the 40 % line sits
            // 104 px above bottom.
            for (int p = 0; p <= 100; p += 20)
            {
                int y = bottom - (bottom - top) * p / 100;
                g.DrawLine(Pens.LightGray, left, y, right, y);
                g.DrawString(p + "%", this.Font, Brushes.Black, 0, y - 8);
            }
            if (!isNoRecord)
            {
                foreach (RecordData data in recordList.items)
                {
                    int[] counts = { data.getNoteCount(), data.getScaleCount(), data.getChordCount(), data.getRisumCount(), data.getMelodyCount() };
                    int[] ratio = { data.getNoteRatio(), data.getScaleRatio(), data.getChordRatio(), data.getRisumRatio(), data.getMelodyRatio() };
                    // Past sessions with no attempts at this kind are left out rather than drawn
                    // at 0 %.
                    if (counts[tab] != 0)
                        ratios.Add(ratio[tab]);
                }
            }
            // Added last so the loop below paints it red. It is drawn even when this session had
            // no attempts at the kind.
            ratios.Add(last[tab]);
            // The width is split into Count + 1 gaps so that no dot sits on either edge. With 400
            // px and 3 dots, step is 100 and the dots fall at left + 100, 200 and 300.
            int step = (right - left) / (ratios.Count + 1);
            for (int i = 0; i < ratios.Count; i++)
            {
                int y = bottom - (bottom - top) * (int)ratios[i] / 100;
                g.FillEllipse(i == ratios.Count - 1 ? Brushes.Red : Brushes.Blue, left + step * (i + 1) - 4, y - 4, 8, 8);
            }
        }

        // ゲームウィンドウがアクティブになれば閉じる
        private void Record_Deactivate(object sender, System.EventArgs e)
        {
            // Closes as soon as another window is activated.
            this.Close();
        }
	}
}
