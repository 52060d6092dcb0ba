using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace bot
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class StartForm : Form
	{
		public StartForm()
		{
			Load += StartForm_Load;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components is object)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
        internal virtual Button NextButton
        {
            get
            {
                return _NextButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = NextButton_Click;
                var withBlock = _NextButton;
                if (withBlock is object)
                {
                    withBlock.Click -= value_Click;
                }

                _NextButton = value;
                withBlock = _NextButton;
                if (withBlock is object)
                {
                    withBlock.Click += value_Click;
                }
            }
        }

        private Button _NextButton;
        internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		private Label _Label1;
		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		private Label _Label2;
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            NextButton = new Button();
            Label1 = new Label();
            Label2 = new Label();
            SuspendLayout();
            // 
            // NextButton
            // 
            NextButton.Location = new Point(104, 60);
            NextButton.Name = "NextButton";
            NextButton.Size = new Size(75, 23);
            NextButton.TabIndex = 0;
            NextButton.Text = "Next";
            NextButton.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            Label1.Location = new Point(12, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(283, 16);
            Label1.TabIndex = 1;
            Label1.Text = "If you want load your settings make sure";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            Label2.Location = new Point(37, 35);
            Label2.Name = "Label2";
            Label2.Size = new Size(218, 16);
            Label2.TabIndex = 2;
            Label2.Text = "your HP and Mana are FULL !!!";
            // 
            // StartForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(300, 95);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(NextButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "StartForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PolBot";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
