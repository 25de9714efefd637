namespace restoreID {
    partial class frmMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label2 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.panelProgram = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.gbInterfaceType = new System.Windows.Forms.GroupBox();
            this.rbUSBARCHITECTinterface = new System.Windows.Forms.RadioButton();
            this.rbUSBINPUTinterface = new System.Windows.Forms.RadioButton();
            this.rbUSBSAinterface = new System.Windows.Forms.RadioButton();
            this.rbUSBinterface = new System.Windows.Forms.RadioButton();
            this.panelResult = new System.Windows.Forms.Panel();
            this.textBox = new System.Windows.Forms.RichTextBox();
            this.panelProgram.SuspendLayout();
            this.gbInterfaceType.SuspendLayout();
            this.panelResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 295);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(428, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "(c) 2009 www.lightingtools.example - Jane Doe";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(21, 249);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(157, 34);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btOk.Location = new System.Drawing.Point(289, 249);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(157, 34);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // panelProgram
            // 
            this.panelProgram.Controls.Add(this.label1);
            this.panelProgram.Controls.Add(this.gbInterfaceType);
            this.panelProgram.Location = new System.Drawing.Point(19, 11);
            this.panelProgram.Name = "panelProgram";
            this.panelProgram.Size = new System.Drawing.Size(428, 232);
            this.panelProgram.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-2, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(428, 30);
            this.label1.TabIndex = 5;
            this.label1.Text = "Disconnect all other USB devices. Desconecte todos os outros dispositívos USB.";
            // 
            // gbInterfaceType
            // 
            this.gbInterfaceType.Controls.Add(this.rbUSBARCHITECTinterface);
            this.gbInterfaceType.Controls.Add(this.rbUSBINPUTinterface);
            this.gbInterfaceType.Controls.Add(this.rbUSBSAinterface);
            this.gbInterfaceType.Controls.Add(this.rbUSBinterface);
            this.gbInterfaceType.Location = new System.Drawing.Point(1, 49);
            this.gbInterfaceType.Name = "gbInterfaceType";
            this.gbInterfaceType.Size = new System.Drawing.Size(425, 177);
            this.gbInterfaceType.TabIndex = 3;
            this.gbInterfaceType.TabStop = false;
            this.gbInterfaceType.Text = "Interface type";
            // 
            // rbUSBARCHITECTinterface
            // 
            this.rbUSBARCHITECTinterface.AutoSize = true;
            this.rbUSBARCHITECTinterface.Location = new System.Drawing.Point(28, 118);
            this.rbUSBARCHITECTinterface.Name = "rbUSBARCHITECTinterface";
            this.rbUSBARCHITECTinterface.Size = new System.Drawing.Size(208, 17);
            this.rbUSBARCHITECTinterface.TabIndex = 3;
            this.rbUSBARCHITECTinterface.Text = "ixroVel ARCHITECT USB interface";
            this.rbUSBARCHITECTinterface.UseVisualStyleBackColor = true;
            // 
            // rbUSBINPUTinterface
            // 
            this.rbUSBINPUTinterface.AutoSize = true;
            this.rbUSBINPUTinterface.Location = new System.Drawing.Point(28, 95);
            this.rbUSBINPUTinterface.Name = "rbUSBINPUTinterface";
            this.rbUSBINPUTinterface.Size = new System.Drawing.Size(180, 17);
            this.rbUSBINPUTinterface.TabIndex = 2;
            this.rbUSBINPUTinterface.Text = "ixroVel INPUT USB interface";
            this.rbUSBINPUTinterface.UseVisualStyleBackColor = true;
            // 
            // rbUSBSAinterface
            // 
            this.rbUSBSAinterface.AutoSize = true;
            this.rbUSBSAinterface.Location = new System.Drawing.Point(28, 72);
            this.rbUSBSAinterface.Name = "rbUSBSAinterface";
            this.rbUSBSAinterface.Size = new System.Drawing.Size(161, 17);
            this.rbUSBSAinterface.TabIndex = 1;
            this.rbUSBSAinterface.Text = "ixroVel SA USB interface";
            this.rbUSBSAinterface.UseVisualStyleBackColor = true;
            // 
            // rbUSBinterface
            // 
            this.rbUSBinterface.AutoSize = true;
            this.rbUSBinterface.Checked = true;
            this.rbUSBinterface.Location = new System.Drawing.Point(28, 49);
            this.rbUSBinterface.Name = "rbUSBinterface";
            this.rbUSBinterface.Size = new System.Drawing.Size(144, 17);
            this.rbUSBinterface.TabIndex = 0;
            this.rbUSBinterface.TabStop = true;
            this.rbUSBinterface.Text = "ixroVel USB interface";
            this.rbUSBinterface.UseVisualStyleBackColor = true;
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.textBox);
            this.panelResult.Location = new System.Drawing.Point(19, 11);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(428, 232);
            this.panelResult.TabIndex = 7;
            // 
            // textBox
            // 
            this.textBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new System.Drawing.Point(2, 3);
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.Size = new System.Drawing.Size(424, 223);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 325);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.panelProgram);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ixroVel - restoreID";
            this.panelProgram.ResumeLayout(false);
            this.gbInterfaceType.ResumeLayout(false);
            this.gbInterfaceType.PerformLayout();
            this.panelResult.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Panel panelProgram;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbInterfaceType;
        private System.Windows.Forms.RadioButton rbUSBARCHITECTinterface;
        private System.Windows.Forms.RadioButton rbUSBINPUTinterface;
        private System.Windows.Forms.RadioButton rbUSBSAinterface;
        private System.Windows.Forms.RadioButton rbUSBinterface;
        private System.Windows.Forms.Panel panelResult;
        private System.Windows.Forms.RichTextBox textBox;
    }
}
