/*
 * Shows a fixed-size, centered dialog whose single label asks the user to enter the PIN on the
 * card reader. It has no buttons and no control box, so closing it is left to the calling code.
 */
namespace IHIS2
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Security.Permissions;
    using System.Runtime.ExceptionServices;

	/// <summary>
	/// Summary description for PinBox.
	/// </summary>
	public class PinBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PinBox()
		{
			//
			// Required for Windows Form Designer support
			//

            bool construction = false;

            // If InitializeComponent throws, construction stays false and the finally block
            // disposes the partly built form before the exception carries on. This releases any
            // controls or handles already created.
            try
            {
                InitializeComponent();
                construction = true;
            }
            finally
            {
                if (construction != true)
                {
                    base.Dispose(true);
                }
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing )
		{
            // The designer container is disposed only on an explicit Dispose. The finally block
            // still runs base.Dispose if disposing the components throws.
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else              
                base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(34, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Vnesite PIN preko čitalnika ...";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // PinBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(249, 106);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PinBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Varen vnos PINa - zunanja avtentikacija KZZ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
		#endregion
	}
}
