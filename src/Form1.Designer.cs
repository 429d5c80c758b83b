namespace ConfigReaderWriter {
    partial class Form1 {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            // components is null when the designer added no components needing disposal.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Lets the base Form dispose its child controls, including the node tree in panel2.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.buttonload = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttoncutNode = new System.Windows.Forms.Button();
            this.buttonpasteNode = new System.Windows.Forms.Button();
            this.buttonmoveup = new System.Windows.Forms.Button();
            this.buttonmovedown = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttoncopy = new System.Windows.Forms.Button();
            this.buttonnewatt = new System.Windows.Forms.Button();
            this.buttondelete = new System.Windows.Forms.Button();
            this.buttonnew = new System.Windows.Forms.Button();
            this.buttonsave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonload
            // 
            this.buttonload.Location = new System.Drawing.Point(0, 3);
            this.buttonload.Name = "buttonload";
            this.buttonload.Size = new System.Drawing.Size(75, 23);
            this.buttonload.TabIndex = 0;
            this.buttonload.Text = "Load";
            this.buttonload.UseVisualStyleBackColor = true;
            this.buttonload.Click += new System.EventHandler(this.buttonload_Click);
            // 
            // buttoncutNode
            // 
            this.buttoncutNode.Location = new System.Drawing.Point(0, 167);
            this.buttoncutNode.Name = "buttoncutNode";
            this.buttoncutNode.Size = new System.Drawing.Size(75, 23);
            this.buttoncutNode.TabIndex = 2;
            this.buttoncutNode.Text = "Cut";
            this.buttoncutNode.UseVisualStyleBackColor = true;
            this.buttoncutNode.Click += new System.EventHandler(this.buttoncutNode_Click);
            // 
            // buttonpasteNode
            // 
            this.buttonpasteNode.Location = new System.Drawing.Point(0, 225);
            this.buttonpasteNode.Name = "buttonpasteNode";
            this.buttonpasteNode.Size = new System.Drawing.Size(75, 23);
            this.buttonpasteNode.TabIndex = 3;
            this.buttonpasteNode.Text = "Paste";
            this.buttonpasteNode.UseVisualStyleBackColor = true;
            this.buttonpasteNode.Click += new System.EventHandler(this.buttonpasteNode_Click);
            // 
            // buttonmoveup
            // 
            this.buttonmoveup.Location = new System.Drawing.Point(0, 263);
            this.buttonmoveup.Name = "buttonmoveup";
            this.buttonmoveup.Size = new System.Drawing.Size(75, 23);
            this.buttonmoveup.TabIndex = 4;
            this.buttonmoveup.Text = "Up";
            this.buttonmoveup.UseVisualStyleBackColor = true;
            this.buttonmoveup.Click += new System.EventHandler(this.buttonmoveup_Click);
            // 
            // buttonmovedown
            // 
            this.buttonmovedown.Location = new System.Drawing.Point(0, 292);
            this.buttonmovedown.Name = "buttonmovedown";
            this.buttonmovedown.Size = new System.Drawing.Size(75, 23);
            this.buttonmovedown.TabIndex = 5;
            this.buttonmovedown.Text = "Down";
            this.buttonmovedown.UseVisualStyleBackColor = true;
            this.buttonmovedown.Click += new System.EventHandler(this.buttonmovedown_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(348, 414);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttoncopy);
            this.panel1.Controls.Add(this.buttonnewatt);
            this.panel1.Controls.Add(this.buttondelete);
            this.panel1.Controls.Add(this.buttonnew);
            this.panel1.Controls.Add(this.buttonsave);
            this.panel1.Controls.Add(this.buttonload);
            this.panel1.Controls.Add(this.buttonmovedown);
            this.panel1.Controls.Add(this.buttoncutNode);
            this.panel1.Controls.Add(this.buttonmoveup);
            this.panel1.Controls.Add(this.buttonpasteNode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(268, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(80, 414);
            this.panel1.TabIndex = 0;
            // 
            // buttoncopy
            // 
            this.buttoncopy.Location = new System.Drawing.Point(0, 196);
            this.buttoncopy.Name = "buttoncopy";
            this.buttoncopy.Size = new System.Drawing.Size(75, 23);
            this.buttoncopy.TabIndex = 8;
            this.buttoncopy.Text = "Copy";
            this.buttoncopy.UseVisualStyleBackColor = true;
            this.buttoncopy.Click += new System.EventHandler(this.buttoncopy_Click);
            // 
            // buttonnewatt
            // 
            this.buttonnewatt.Location = new System.Drawing.Point(0, 99);
            this.buttonnewatt.Name = "buttonnewatt";
            this.buttonnewatt.Size = new System.Drawing.Size(75, 23);
            this.buttonnewatt.TabIndex = 7;
            this.buttonnewatt.Text = "New Prop";
            this.buttonnewatt.UseVisualStyleBackColor = true;
            this.buttonnewatt.Click += new System.EventHandler(this.buttonnewatt_Click);
            // 
            // buttondelete
            // 
            this.buttondelete.Location = new System.Drawing.Point(0, 128);
            this.buttondelete.Name = "buttondelete";
            this.buttondelete.Size = new System.Drawing.Size(75, 23);
            this.buttondelete.TabIndex = 0;
            this.buttondelete.Text = "Delete";
            this.buttondelete.UseVisualStyleBackColor = true;
            this.buttondelete.Click += new System.EventHandler(this.buttondelete_Click);
            // 
            // buttonnew
            // 
            this.buttonnew.Location = new System.Drawing.Point(0, 70);
            this.buttonnew.Name = "buttonnew";
            this.buttonnew.Size = new System.Drawing.Size(75, 23);
            this.buttonnew.TabIndex = 0;
            this.buttonnew.Text = "New Node";
            this.buttonnew.UseVisualStyleBackColor = true;
            this.buttonnew.Click += new System.EventHandler(this.buttonnew_Click);
            // 
            // buttonsave
            // 
            this.buttonsave.Location = new System.Drawing.Point(0, 32);
            this.buttonsave.Name = "buttonsave";
            this.buttonsave.Size = new System.Drawing.Size(75, 23);
            this.buttonsave.TabIndex = 6;
            this.buttonsave.Text = "Save";
            this.buttonsave.UseVisualStyleBackColor = true;
            this.buttonsave.Click += new System.EventHandler(this.buttonsave_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(262, 408);
            this.panel2.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 414);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form1";
            this.Text = "ConfigReaderWriter";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonload;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttoncutNode;
        private System.Windows.Forms.Button buttonpasteNode;
        private System.Windows.Forms.Button buttonmoveup;
        private System.Windows.Forms.Button buttonmovedown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Fixed 80-pixel right column holding the 75-pixel-wide buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Fills the remaining width and scrolls automatically. It hosts only the root Node
        /// control, which Form1 clears and re-adds on every load.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonsave;
        /// <summary>
        /// Its FileName is kept in step with openFileDialog, so Load and Save default to the same
        /// file.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button buttondelete;
        private System.Windows.Forms.Button buttonnew;
        private System.Windows.Forms.Button buttoncopy;
        private System.Windows.Forms.Button buttonnewatt;


        #endregion
    }
}
