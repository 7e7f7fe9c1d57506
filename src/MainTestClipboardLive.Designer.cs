namespace TestClipboard
{
    partial class MainTestClipboardLive
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Bitmap2LocalButton = new System.Windows.Forms.Button();
            Rtf2HtmlButton = new System.Windows.Forms.Button();
            Html2FragmentButton = new System.Windows.Forms.Button();
            TextButton = new System.Windows.Forms.Button();
            Rtf2TextButton = new System.Windows.Forms.Button();
            HTML2FragmentLocalButton = new System.Windows.Forms.Button();
            Html2TextButton = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // Bitmap2LocalButton
            // 
            Bitmap2LocalButton.Location = new System.Drawing.Point(12, 12);
            Bitmap2LocalButton.Name = "Bitmap2LocalButton";
            Bitmap2LocalButton.Size = new System.Drawing.Size(226, 23);
            Bitmap2LocalButton.TabIndex = 0;
            Bitmap2LocalButton.Text = "Bitmap 2 Local file";
            Bitmap2LocalButton.UseVisualStyleBackColor = true;
            Bitmap2LocalButton.Click += new System.EventHandler(Bitmap2LocalButton_Click);
            // 
            // Rtf2HtmlButton
            // 
            Rtf2HtmlButton.Location = new System.Drawing.Point(12, 41);
            Rtf2HtmlButton.Name = "Rtf2HtmlButton";
            Rtf2HtmlButton.Size = new System.Drawing.Size(226, 23);
            Rtf2HtmlButton.TabIndex = 1;
            Rtf2HtmlButton.Text = "Rtf 2 Html file";
            Rtf2HtmlButton.UseVisualStyleBackColor = true;
            Rtf2HtmlButton.Click += new System.EventHandler(Rtf2HtmlButton_Click);
            // 
            // Html2FragmentButton
            // 
            Html2FragmentButton.Location = new System.Drawing.Point(12, 99);
            Html2FragmentButton.Name = "Html2FragmentButton";
            Html2FragmentButton.Size = new System.Drawing.Size(226, 23);
            Html2FragmentButton.TabIndex = 2;
            Html2FragmentButton.Text = "Html 2 Fragment (Images as Http)";
            Html2FragmentButton.UseVisualStyleBackColor = true;
            Html2FragmentButton.Click += new System.EventHandler(Html2FragmentButton_Click);
            // 
            // TextButton
            // 
            TextButton.Location = new System.Drawing.Point(12, 186);
            TextButton.Name = "TextButton";
            TextButton.Size = new System.Drawing.Size(226, 23);
            TextButton.TabIndex = 3;
            TextButton.Text = "Text";
            TextButton.UseVisualStyleBackColor = true;
            TextButton.Click += new System.EventHandler(TextButton_Click);
            // 
            // Rtf2TextButton
            // 
            Rtf2TextButton.Location = new System.Drawing.Point(12, 70);
            Rtf2TextButton.Name = "Rtf2TextButton";
            Rtf2TextButton.Size = new System.Drawing.Size(226, 23);
            Rtf2TextButton.TabIndex = 4;
            Rtf2TextButton.Text = "Rtf 2 Text";
            Rtf2TextButton.UseVisualStyleBackColor = true;
            Rtf2TextButton.Click += new System.EventHandler(Rtf2TextButton_Click);
            // 
            // HTML2FragmentLocalButton
            // 
            HTML2FragmentLocalButton.Location = new System.Drawing.Point(12, 128);
            HTML2FragmentLocalButton.Name = "HTML2FragmentLocalButton";
            HTML2FragmentLocalButton.Size = new System.Drawing.Size(226, 23);
            HTML2FragmentLocalButton.TabIndex = 5;
            HTML2FragmentLocalButton.Text = "Html 2 Fragment (Images saved Locally)";
            HTML2FragmentLocalButton.UseVisualStyleBackColor = true;
            HTML2FragmentLocalButton.Click += new System.EventHandler(HTML2FragmentLocalButton_Click);
            // 
            // Html2TextButton
            // 
            Html2TextButton.Location = new System.Drawing.Point(12, 157);
            Html2TextButton.Name = "Html2TextButton";
            Html2TextButton.Size = new System.Drawing.Size(226, 23);
            Html2TextButton.TabIndex = 6;
            Html2TextButton.Text = "Html 2 Text";
            Html2TextButton.UseVisualStyleBackColor = true;
            Html2TextButton.Click += new System.EventHandler(Html2TextButton_Click);
            // 
            // MainTestClipboardLive
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 262);
            Controls.Add(Html2TextButton);
            Controls.Add(HTML2FragmentLocalButton);
            Controls.Add(Rtf2TextButton);
            Controls.Add(TextButton);
            Controls.Add(Html2FragmentButton);
            Controls.Add(Rtf2HtmlButton);
            Controls.Add(Bitmap2LocalButton);
            Name = "MainTestClipboardLive";
            Text = "Test Clipboard";
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button Bitmap2LocalButton;
        private System.Windows.Forms.Button Rtf2HtmlButton;
        private System.Windows.Forms.Button Html2FragmentButton;
        private System.Windows.Forms.Button TextButton;
        private System.Windows.Forms.Button Rtf2TextButton;
        private System.Windows.Forms.Button HTML2FragmentLocalButton;
        private System.Windows.Forms.Button Html2TextButton;
    }
}
