using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CocoDictBuilder
{
	partial class 可可拼音词库生成器
	{
		private IContainer components = null;
		private Label label1;
		private TextBox dictText;
		private Button dictSelBtn;
		private Label label2;
		private TextBox outputText;
		private Button outputBtn;
		private Button genDictBtn;
		private TextBox consoleText;
		private BackgroundWorker backgroundWorker1;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.dictText = new TextBox();
			this.dictSelBtn = new Button();
			this.label2 = new Label();
			this.outputText = new TextBox();
			this.outputBtn = new Button();
			this.genDictBtn = new Button();
			this.consoleText = new TextBox();
			this.backgroundWorker1 = new BackgroundWorker();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 35);
			this.label1.Name = "label1";
			this.label1.Size = new Size(112, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "选择词库文件：";
			this.dictText.Location = new Point(125, 30);
			this.dictText.Margin = new Padding(3, 2, 3, 2);
			this.dictText.Name = "dictText";
			this.dictText.Size = new Size(590, 25);
			this.dictText.TabIndex = 2;
			this.dictSelBtn.Location = new Point(731, 28);
			this.dictSelBtn.Margin = new Padding(3, 2, 3, 2);
			this.dictSelBtn.Name = "dictSelBtn";
			this.dictSelBtn.Size = new Size(75, 29);
			this.dictSelBtn.TabIndex = 3;
			this.dictSelBtn.Text = "浏览";
			this.dictSelBtn.UseVisualStyleBackColor = true;
			this.dictSelBtn.Click += new System.EventHandler(this.dictSelBtn_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 90);
			this.label2.Name = "label2";
			this.label2.Size = new Size(112, 15);
			this.label2.TabIndex = 4;
			this.label2.Text = "选择输出目录：";
			this.outputText.Location = new Point(125, 85);
			this.outputText.Margin = new Padding(3, 2, 3, 2);
			this.outputText.Name = "outputText";
			this.outputText.Size = new Size(590, 25);
			this.outputText.TabIndex = 5;
			this.outputBtn.Location = new Point(731, 83);
			this.outputBtn.Margin = new Padding(3, 2, 3, 2);
			this.outputBtn.Name = "outputBtn";
			this.outputBtn.Size = new Size(75, 29);
			this.outputBtn.TabIndex = 6;
			this.outputBtn.Text = "浏览";
			this.outputBtn.UseVisualStyleBackColor = true;
			this.outputBtn.Click += new System.EventHandler(this.outputBtn_Click);
			this.genDictBtn.Location = new Point(357, 472);
			this.genDictBtn.Margin = new Padding(3, 2, 3, 2);
			this.genDictBtn.Name = "genDictBtn";
			this.genDictBtn.Size = new Size(85, 31);
			this.genDictBtn.TabIndex = 9;
			this.genDictBtn.Text = "生成词库";
			this.genDictBtn.UseVisualStyleBackColor = true;
			this.genDictBtn.Click += new System.EventHandler(this.genDictBtn_Click);
			this.consoleText.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.consoleText.BackColor = SystemColors.Control;
			this.consoleText.Location = new Point(15, 142);
			this.consoleText.Margin = new Padding(3, 2, 3, 2);
			this.consoleText.Multiline = true;
			this.consoleText.Name = "consoleText";
			this.consoleText.ReadOnly = true;
			this.consoleText.ScrollBars = ScrollBars.Vertical;
			this.consoleText.Size = new Size(790, 319);
			this.consoleText.TabIndex = 25;
			base.AutoScaleDimensions = new SizeF(8f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(817, 514);
			base.Controls.Add(this.consoleText);
			base.Controls.Add(this.genDictBtn);
			base.Controls.Add(this.outputBtn);
			base.Controls.Add(this.outputText);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.dictSelBtn);
			base.Controls.Add(this.dictText);
			base.Controls.Add(this.label1);
			base.Margin = new Padding(3, 2, 3, 2);
			base.MaximumSize = new Size(835, 561);
			base.Name = "可可拼音词库生成器";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "可可拼音输入法词库制作生成工具";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
