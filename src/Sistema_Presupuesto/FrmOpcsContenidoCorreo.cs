/*
 * Shows a small fixed tool window of three checkboxes and records which ones the user ticks. The
 * constructor decides which boxes can be clicked. Each box's CheckedChanged handler copies its
 * state into a bool field, and the public getters return those fields to the code that opened the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public class FrmOpcsContenidoCorreo : Form
    {
        /// <summary>
        /// Flags start false, matching the unchecked boxes, and change only through the
        /// CheckedChanged handlers below.
        /// </summary>
        bool blProyecto;
        bool blClas;
        bool blCE;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkProyecto;
        private System.Windows.Forms.CheckBox chkClas;
        private System.Windows.Forms.CheckBox chkCE;
        private System.Windows.Forms.Label lblIncluir;

        /// <summary>
        /// A box passed false here cannot be ticked by the user, so its flag stays false.
        /// </summary>
        public FrmOpcsContenidoCorreo(bool actChkProyecto, bool actChkClas, bool actChkCE)
        {
            InitializeComponent();
            chkProyecto.Enabled = actChkProyecto;
            chkClas.Enabled = actChkClas;
            chkCE.Enabled = actChkCE;
        }

        /// <summary>
        /// Runs on every toggle, keeping blProyecto equal to chkProyecto.Checked; the other two
        /// handlers do the same for their boxes.
        /// </summary>
        private void chkProyecto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProyecto.Checked == true)
            {
                blProyecto = true;
            }
            else
            {
                blProyecto = false;
            }
        }

        private void chkClas_CheckedChanged(object sender, EventArgs e)
        {
            if (chkClas.Checked == true)
            {
                blClas = true;
            }
            else
            {
                blClas = false;
            }
        }

        private void chkCE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCE.Checked == true)
            {
                blCE = true;
            }
            else
            {
                blCE = false;
            }
        }

        /// <summary>
        /// Each getter returns the last state its handler recorded, so read them after the user has
        /// made their choices.
        /// </summary>
        public bool getBlProyecto() {
            return blProyecto;
        }
        public bool getBlClas()
        {
            return blClas;
        }
        public bool getBlCE()
        {
            return blCE;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpcsContenidoCorreo));
            this.chkProyecto = new System.Windows.Forms.CheckBox();
            this.chkClas = new System.Windows.Forms.CheckBox();
            this.chkCE = new System.Windows.Forms.CheckBox();
            this.lblIncluir = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkProyecto
            // 
            this.chkProyecto.AutoSize = true;
            this.chkProyecto.Font = new System.Drawing.Font("", 12F);
            this.chkProyecto.Location = new System.Drawing.Point(27, 33);
            this.chkProyecto.Name = "chkProyecto";
            this.chkProyecto.Size = new System.Drawing.Size(90, 25);
            this.chkProyecto.TabIndex = 0;
            this.chkProyecto.Text = "";
            this.chkProyecto.UseVisualStyleBackColor = true;
            this.chkProyecto.CheckedChanged += new System.EventHandler(this.chkProyecto_CheckedChanged);
            // 
            // chkClas
            // 
            this.chkClas.AutoSize = true;
            this.chkClas.Font = new System.Drawing.Font("", 12F);
            this.chkClas.Location = new System.Drawing.Point(27, 64);
            this.chkClas.Name = "chkClas";
            this.chkClas.Size = new System.Drawing.Size(130, 25);
            this.chkClas.TabIndex = 1;
            this.chkClas.Text = "";
            this.chkClas.UseVisualStyleBackColor = true;
            this.chkClas.CheckedChanged += new System.EventHandler(this.chkClas_CheckedChanged);
            // 
            // chkCE
            // 
            this.chkCE.AutoSize = true;
            this.chkCE.Font = new System.Drawing.Font("", 12F);
            this.chkCE.Location = new System.Drawing.Point(27, 95);
            this.chkCE.Name = "chkCE";
            this.chkCE.Size = new System.Drawing.Size(131, 25);
            this.chkCE.TabIndex = 2;
            this.chkCE.Text = "";
            this.chkCE.UseVisualStyleBackColor = true;
            this.chkCE.CheckedChanged += new System.EventHandler(this.chkCE_CheckedChanged);
            // 
            // lblIncluir
            // 
            this.lblIncluir.AutoSize = true;
            this.lblIncluir.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncluir.Location = new System.Drawing.Point(15, 9);
            this.lblIncluir.Name = "lblIncluir";
            this.lblIncluir.Size = new System.Drawing.Size(160, 21);
            this.lblIncluir.TabIndex = 3;
            this.lblIncluir.Text = "";
            // 
            // FrmOpcsContenidoCorreo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(192, 132);
            this.Controls.Add(this.lblIncluir);
            this.Controls.Add(this.chkCE);
            this.Controls.Add(this.chkClas);
            this.Controls.Add(this.chkProyecto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOpcsContenidoCorreo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
