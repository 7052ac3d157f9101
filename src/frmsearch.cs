/*
 * Provides a tool-window dialog that finds and replaces block labels in the form returned by
 * Program.App.Get_Select_Form. A search takes the word from whichever tab is active and compares
 * it with each block's label, label2 and label3. It marks the hit by setting its click_flag,
 * scrolls it into view and repaints the form. Replace and replace-all first check the new word
 * with Replace_word_check and record undo entries before rewriting labels; a single replace then
 * runs the search again. The static show_flag is set on Load and cleared on FormClosing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;

namespace LDProgrammer
{
	public class frmsearch : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public static bool show_flag;

		private System.Windows.Forms.TextBox search_word;
		private System.Windows.Forms.Button button_serch;
		private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button button_Replace;
		private System.Windows.Forms.Button button_replaceAll;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_replace_word;
		private System.Windows.Forms.TextBox textBox_serchword1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton_down;
		private System.Windows.Forms.RadioButton radioButton_up;
		/// <summary>
		/// Prefixes accepted by Replace_word_check, which tests PC and SD before the one-letter
		/// forms so that P and S never hide them.
		/// </summary>
		string[] Header_list = { "X", "Y", "M", "D","T","C","K","P","PC","H","S","SD"};

		public frmsearch()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Centers the dialog over the parent window that shows it.
			this.StartPosition = FormStartPosition.CenterParent;
		}

		private void frmsearch_Load(object sender, EventArgs e)
		{
            show_flag = true;
            // Puts the caret in the search box so the user can type straight away.
            search_word.Focus();
            search_word.Select();

		}

		private void button_serch_Click(object sender, System.EventArgs e)
		{
			// The cast expects an frmLD; when no form is selected the click does nothing.
			frmLD frm = (frmLD)Program.App.Get_Select_Form();
			if(frm == null)
			{
				return;
			}
			List<CBlock> list = frm.Get_Enable_Block();

			// selects is lazy, so it reflects click_flag at the moment each enumeration runs.
			IEnumerable<CBlock> selects = list.Where(b => b.click_flag == true);
			string find_what = "";

			// Tab 0 is plain search and tab 1 is replace; only tab 0 honours the up direction, so
			// a search from tab 1 always moves forward.
			if(tabControl1.SelectedIndex== 0 )
			{
				find_what = search_word.Text;
			}
			else
			{
				find_what = textBox_serchword1.Text;
			}

			if(find_what =="")
			{
				return;
			}

			Boolean out_search = false;
			if (find_what.StartsWith("OUT"))
			{
				// Example: "OUT Y0" becomes "Y0". Replace removes every "OUT" in the text, not
				// only the prefix.
				find_what = find_what.Replace("OUT","").TrimStart().TrimEnd();
				out_search = true;
			}

			if (out_search)
			{

				
				int start_row = 0;
				int start_colum = 0;
				bool from_start = true;
				// The search starts from the first selected block, or from now_select_block. When
				// neither exists, from_start lets every match qualify.
				CBlock start_block = selects.Any() ? selects.First() : frm.now_select_block;
				if (start_block != null)
				{
					start_row = start_block.Row;
					start_colum = start_block.Colum;
					from_start = false;
				}

				if (tabControl1.SelectedIndex == 0 && radioButton_up.Checked == true)
				{
					// OUT matches are limited to Colum 9. Going up, a block qualifies if it is on
					// an earlier row or earlier in the start row, and Last takes the final such
					// match in list order.
					IEnumerable<CBlock> Max_blocks = list.Where(b => (b.label == find_what || b.label2 == find_what || b.label3 == find_what) && (from_start || b.Row < start_row || b.Row == start_row && (b.Colum < start_colum)) && b.Colum == 9);
					try
					{
						// Last throws when nothing qualifies; the catch shows the not-found
						// message and leaves the selection as it was.
						CBlock max_block = Max_blocks.Last();

						// Clears the old marks so that only the found block stays marked.
						foreach (CBlock cx in selects.ToList())
						{
							cx.click_flag = false;
						}
						if (frm.now_select_block != null)
						{
							frm.now_select_block.click_flag = false;
						}
						max_block.click_flag = true;
						frm.scrollIntoView(max_block, false);
						frm.Refresh();
					}
					catch
					{
						MessageBox.Show(Properties.Resources.frmsearch_198);
					}
				}
				else
				{
					// Mirror of the upward case: later rows or later columns in the start row,
					// with First taking the nearest match in list order.
					IEnumerable<CBlock> Mini_blocks = list.Where(b => (b.label == find_what || b.label2 == find_what || b.label3 == find_what) && (from_start || b.Row > start_row || b.Row == start_row && (b.Colum > start_colum)) && b.Colum == 9);
					try
					{
						CBlock mini = Mini_blocks.First();

						foreach (CBlock cx in selects.ToList())
						{
							cx.click_flag = false;
						}
						if (frm.now_select_block != null)
						{
							frm.now_select_block.click_flag = false;
						}
						mini.click_flag = true;
						frm.scrollIntoView(mini, false);
						frm.Refresh();
					}
					catch
					{
						MessageBox.Show(Properties.Resources.frmsearch_226);
					}
				}
			}
			else
			{

				if (selects.Any())
				{
					
					CBlock click_first = selects.First();

					if (tabControl1.SelectedIndex == 0 && radioButton_up.Checked == true)
					{
						// Strict comparison: if click_first is at Row 3, Colum 2, blocks on row 2
						// or at row 3 columns 0–1 qualify, and the selected block itself never
						// matches again.
						IEnumerable<CBlock> Max_blocks = list.Where(b =>
						((click_first.Row > b.Row || click_first.Row == b.Row &&  click_first.Colum > b.Colum) && (b.label == find_what || b.label2 == find_what || b.label3 == find_what)));
						try
						{
							CBlock max_block = Max_blocks.Last();

							foreach (CBlock cx in selects)
							{
								cx.click_flag = false;
							}

							max_block.click_flag = true;
							frm.scrollIntoView(max_block, false);
							frm.Refresh();
						}
						catch
						{
							// Repaints before the message box appears.
							frm.Refresh();
							MessageBox.Show(Properties.Resources.frmsearch_97);
						}
					}
					else
					{
						IEnumerable<CBlock> Mini_blocks = list.Where(b =>
						((click_first.Row < b.Row || click_first.Row == b.Row && click_first.Colum < b.Colum) && (b.label == find_what || b.label2 == find_what || b.label3 == find_what)));
						try
						{
							CBlock mini = Mini_blocks.First();

							foreach (CBlock cx in selects)
							{
								cx.click_flag = false;
							}
							mini.click_flag = true;
							frm.scrollIntoView(mini, false);
							frm.Refresh();
						}
						catch
						{
							frm.Refresh();
							MessageBox.Show(Properties.Resources.frmsearch_135);
						}
					}
				}
				else
				{
					// With nothing selected the search starts at now_select_block, or at row 0,
					// column 0 when there is none.
					int start_row = 0;
					int start_colum = 0;

					if (frm.now_select_block != null)
					{
						start_row = frm.now_select_block.Row;
						start_colum = frm.now_select_block.Colum;
						// Clears the highlight on the current block before a new one is marked.
						frm.now_select_block.click_flag = false;
						frm.Refresh();

					}

					if (tabControl1.SelectedIndex == 0 && radioButton_up.Checked == true)
					{
						// Inclusive comparison: !(b.Colum > start_colum) lets the start block
						// itself match. Example: a start of (2,4) accepts row 1 blocks and row 2
						// columns up to 4.
						IEnumerable<CBlock> Max_blocks = list.Where(b => (b.label == find_what || b.label2 == find_what || b.label3 == find_what) && (b.Row < start_row || (b.Row == start_row && !(b.Colum > start_colum))));
						try
						{
							CBlock max_block = Max_blocks.Last();

							max_block.click_flag = true;
							frm.scrollIntoView(max_block, false);
							frm.Refresh();
						}
						catch
						{
							MessageBox.Show(Properties.Resources.frmsearch_198);
						}
					}
					else
					{
						// With no current block the start is (0,0), so every block from row 0,
						// column 0 onward is a candidate.
						IEnumerable<CBlock> Mini_blocks = list.Where(b => (b.label == find_what || b.label2 == find_what || b.label3 == find_what) && (b.Row > start_row || (b.Row == start_row && !(b.Colum < start_colum))));
						try
						{
							CBlock mini = Mini_blocks.First();

							mini.click_flag = true;
							frm.scrollIntoView(mini, false);
							frm.Refresh();
						}
						catch
						{
							MessageBox.Show(Properties.Resources.frmsearch_226);
						}
					}
				}

			}          
		}

		private void button_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmsearch_FormClosing(object sender, FormClosingEventArgs e)
		{
			show_flag = false;
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the replace tab enables the replace buttons; the search word is copied across
			// so both tabs keep the same text.
			switch(tabControl1.SelectedIndex)
			{
				case 0:
					button_Replace.Enabled = false;
					button_replaceAll.Enabled = false;
					search_word.Text = textBox_serchword1.Text;

					break;
				case 1:
					button_Replace.Enabled = true;
					button_replaceAll.Enabled = true;
					textBox_serchword1.Text = search_word.Text;
					break;
			}
		}

		private void button_Replace_Click(object sender, System.EventArgs e)
		{
            // While online_flag is set, blocks are not edited.
            if (frmMain.online_flag == true)
            {
                return;
            }

            frmLD frm = (frmLD)Program.App.Get_Select_Form();
			if(frm != null )
			{
				if (Replace_word_check())
				{
					// Only the first clicked block is changed on each press.
					List<CBlock> list = frm.Get_click_list();
					if (list.Any())
					{
						CBlock block = list.First();

						// The undo entry is recorded before any label changes, so it holds the old
						// values.
						undo.Add_undo(block, frm.undolist);
					
						// Each of the three labels is compared on its own, so every label equal to
						// the search word is replaced.
						if (block.label == textBox_serchword1.Text)
						{
							block.label = textBox_replace_word.Text;
						}

						if (block.label2 == textBox_serchword1.Text)
						{
							block.label2 = textBox_replace_word.Text;
						}
						if (block.label3 == textBox_serchword1.Text)
						{
							block.label3 = textBox_replace_word.Text;
						}

						// The edited block keeps its click_flag, so the search moves on from it to
						// the next match.
						button_serch_Click(sender, e);
					}
					else
					{
						// With no clicked block the search simply finds the first match.
						button_serch_Click(sender, e);
					}
				}
				else
				{
					MessageBox.Show(Properties.Resources.frmsearch_311);
				}
			}
			
		}


		private void button_replaceAll_Click(object sender, System.EventArgs e)
		{
            if (frmMain.online_flag == true)
            {
                return;
            }

            frmLD frm = (frmLD)Program.App.Get_Select_Form();
			if (frm != null)
			{
				if (Replace_word_check())
				{
					List<CBlock> list = frm.Get_Enable_Block();
					// The query is lazy. ToList fixes the set first, because rewriting labels
					// would otherwise drop blocks from it before they are counted.
					var selects = list.Where(b => b.label == textBox_serchword1.Text || b.label2 == textBox_serchword1.Text || b.label3 == textBox_serchword1.Text);
					List<CBlock> blocks = selects.ToList();

					// A single undo call covers the whole batch.
					undo.Add_undo(blocks,frm.undolist);

                    foreach (CBlock block in blocks)
					{
						if (block.label == textBox_serchword1.Text)
						{
							block.label = textBox_replace_word.Text;
						}

						if (block.label2 == textBox_serchword1.Text)
						{
							block.label2 = textBox_replace_word.Text;
						}
						if (block.label3 == textBox_serchword1.Text)
						{
							block.label3 = textBox_replace_word.Text;
						}
						frm.Refresh();
					}

					// The count is 0 when no block matched.
					MessageBox.Show(Properties.Resources.frmserch_3671 + blocks.Count.ToString() + Properties.Resources.frmserch_3672);
				}
				else
				{
					MessageBox.Show(Properties.Resources.frmsearch_371);
				}
			}
		}

		/// <summary>
		/// Accepts a word made of a known prefix and a number under that prefix's limit. For
		/// example, "X10" passes, while "PC32", "Z1", "X" and "XA" fail.
		/// </summary>
		private Boolean Replace_word_check()
		{
			string word = textBox_replace_word.Text;
			Boolean OK = true;
			try
			{
				// Words shorter than two characters throw here and are rejected.
				string letter = word.Substring(0, 2);
				int cnt = 0;

				if (letter == "PC")
				{
					cnt = Convert.ToInt32(word.Substring(2));
				}
				else if(letter == "SD")
				{
					cnt = Convert.ToInt32(word.Substring(2));
				}
				else
				{

					// After the H prefix the number is read as hex, so "H1F" gives 31; all other
					// one-letter prefixes are read as decimal.
					letter = word.Substring(0, 1);
					if (letter == "H")
					{
						cnt = Convert.ToInt32(word.Substring(1), 16);
					}
					else
					{
						cnt = Convert.ToInt32(word.Substring(1));
					}

				}

				if (!Header_list.Contains(letter))
				{
					throw new System.FormatException();
				}
                // A negative value can come from a minus sign or from hex wrap-around, as in
                // "HFFFFFFFF", which gives -1.
                if (cnt < 0)
                {
					throw new System.FormatException();
				}

                // The upper bounds are exclusive, so X and Y allow 0–799, T allows 0–63, and K and
                // H allow 0–65534.
                switch (letter)
				{
					case "X":
						if(cnt >= 800)
						{
							throw new System.FormatException();
						}
						break;
					case "Y":
						if (cnt >= 800)
						{
							throw new System.FormatException();
						}
						break;
					case "M":
						if (cnt >= 600)
						{
							throw new System.FormatException();
						}
						break;
					case "D":
						if (cnt >= 850)
						{
							throw new System.FormatException();
						}
						break;
					case "T":
						if (cnt >= 64)
						{
							throw new System.FormatException();
						}
						break;
					case "C":
						if (cnt >= 64)
						{
							throw new System.FormatException();
						}
						break;
					case "PC":
						if (cnt >= 32)
						{
							throw new System.FormatException();
						}
						break;
					case "P":
						if (cnt >= 256)
						{
							throw new System.FormatException();
						}
						break;
					case "K":
						if (cnt >= 65535)
						{
							throw new System.FormatException();
						}
						break;
					case "H":
						if (cnt >= 65535)
						{
							throw new System.FormatException();
						}
						break;
					case "S":
						if (cnt >= 64)
						{
							throw new System.FormatException();
						}
						break;
					case "SD":
						if (cnt >= 100)
						{
							throw new System.FormatException();
						}
						break;
				}
			}
			catch
			{
				// Any parse failure, overflow, unknown prefix or out-of-range number ends here as
				// false.
				OK = false;
			}

			return OK;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsearch));
            this.search_word = new System.Windows.Forms.TextBox();
            this.button_serch = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_down = new System.Windows.Forms.RadioButton();
            this.radioButton_up = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_replace_word = new System.Windows.Forms.TextBox();
            this.textBox_serchword1 = new System.Windows.Forms.TextBox();
            this.button_Replace = new System.Windows.Forms.Button();
            this.button_replaceAll = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // search_word
            // 
            resources.ApplyResources(this.search_word, "search_word");
            this.search_word.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.search_word.Name = "search_word";
            // 
            // button_serch
            // 
            resources.ApplyResources(this.button_serch, "button_serch");
            this.button_serch.Name = "button_serch";
            this.button_serch.UseVisualStyleBackColor = true;
            this.button_serch.Click += new System.EventHandler(this.button_serch_Click);
            // 
            // button_close
            // 
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.Name = "button_close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.search_word);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButton_down);
            this.groupBox1.Controls.Add(this.radioButton_up);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton_down
            // 
            resources.ApplyResources(this.radioButton_down, "radioButton_down");
            this.radioButton_down.Checked = true;
            this.radioButton_down.Name = "radioButton_down";
            this.radioButton_down.TabStop = true;
            this.radioButton_down.UseVisualStyleBackColor = true;
            // 
            // radioButton_up
            // 
            resources.ApplyResources(this.radioButton_up, "radioButton_up");
            this.radioButton_up.Name = "radioButton_up";
            this.radioButton_up.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.textBox_replace_word);
            this.tabPage2.Controls.Add(this.textBox_serchword1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_replace_word
            // 
            this.textBox_replace_word.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_replace_word, "textBox_replace_word");
            this.textBox_replace_word.Name = "textBox_replace_word";
            // 
            // textBox_serchword1
            // 
            this.textBox_serchword1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_serchword1, "textBox_serchword1");
            this.textBox_serchword1.Name = "textBox_serchword1";
            // 
            // button_Replace
            // 
            resources.ApplyResources(this.button_Replace, "button_Replace");
            this.button_Replace.Name = "button_Replace";
            this.button_Replace.UseVisualStyleBackColor = true;
            this.button_Replace.Click += new System.EventHandler(this.button_Replace_Click);
            // 
            // button_replaceAll
            // 
            resources.ApplyResources(this.button_replaceAll, "button_replaceAll");
            this.button_replaceAll.Name = "button_replaceAll";
            this.button_replaceAll.UseVisualStyleBackColor = true;
            this.button_replaceAll.Click += new System.EventHandler(this.button_replaceAll_Click);
            // 
            // frmsearch
            // 
            this.AcceptButton = this.button_serch;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_close;
            this.Controls.Add(this.button_replaceAll);
            this.Controls.Add(this.button_Replace);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_serch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmsearch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmsearch_FormClosing);
            this.Load += new System.EventHandler(this.frmsearch_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
