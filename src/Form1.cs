/*
 * Turns typed text into a QR code image, saves or loads that image, and decodes whatever image the
 * picture box holds back into text. The picture box qrkodu is the shared state: generating,
 * saving, loading and reading all go through its Image. On load the form stretches images to fit
 * and runs the registration and account checks in kontrol, which can close the application. The
 * Hesap ID button shows the stored account ID.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
namespace qr_dönüştürücü
{
    public class Form1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox url;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox çözm;
        private System.Windows.Forms.PictureBox qrkodu;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        

        // Oluştur
        private void button1_Click(object sender, System.EventArgs e)
        {
            // A new encoder with default settings is made on each click, and its bitmap replaces
            // any image already shown.
            MessagingToolkit.QRCode.Codec.QRCodeEncoder sifrele = new QRCodeEncoder();
            qrkodu.Image = sifrele.Encode(url.Text);
        }



        // Kaydet
        private void button2_Click(object sender, System.EventArgs e)
        {
            // Saving needs an image, either generated or loaded. With none, the user is told, and
            // the dialog never opens.
            if (qrkodu.Image == null)
            {
                MessageBox.Show("QR kodu koymalısın");
                return;
            }
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "PNG|*.png|JPEG|*.jpg|BMP|*.bmp|GIF|*.gif";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                 // The chosen filter (FilterIndex counts from 1) sets the encoding as well as the
                 // file extension.
                 qrkodu.Image.Save(savefile.FileName, new[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Gif }[savefile.FilterIndex - 1]);
            }
        }

        // Aktar
        private void button3_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog aktar = new OpenFileDialog();
            if (aktar.ShowDialog() == DialogResult.OK)
            {
                // ImageLocation loads the file by path, so later reads use this picture. No filter
                // is set, so any file can be picked.
                qrkodu.ImageLocation = aktar.FileName;
            }
        }

        // QR KODUNU OKU
        private void button4_Click(object sender, System.EventArgs e)
        {
            try
            {
                QRCodeDecoder okuyucu = new QRCodeDecoder();
                // The cast uses as, so an image that is not a Bitmap becomes null. The text is
                // decoded once for the message box and again for the read-only çözm field.
                MessageBox.Show(okuyucu.Decode(new QRCodeBitmapImage(qrkodu.Image as Bitmap)));
                çözm.Text = okuyucu.Decode(new QRCodeBitmapImage(qrkodu.Image as Bitmap));
            }
            catch ( NullReferenceException)
            {
                // Both caught exception types are reported as a missing QR code, with the same
                // message the save handler uses.
                MessageBox.Show("QR kodu koymalısın");
            }
            catch ( System.ArgumentNullException)
            {
                MessageBox.Show("QR kodu koymalısın");
            }
        }




        private void Form1_Load(object sender, System.EventArgs e)
        {
            // StretchImage scales every image to the 332x300 box, so a generated code fills the
            // frame whatever its pixel size.
            qrkodu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            kontrol.tamkontrol();
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            
        }

        private void button5_Click_1(object sender, System.EventArgs e)
        {
            // Shows the account ID read from the local s1.df file.
            kontrol.hesapidgöster();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qrkodu = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.url = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.çözm = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.qrkodu)).BeginInit();
            this.SuspendLayout();
            // 
            // qrkodu
            // 
            this.qrkodu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.qrkodu.Location = new System.Drawing.Point(12, 12);
            this.qrkodu.Name = "qrkodu";
            this.qrkodu.Size = new System.Drawing.Size(332, 300);
            this.qrkodu.TabIndex = 0;
            this.qrkodu.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 321);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "YAZI:";
            // 
            // url
            // 
            this.url.Location = new System.Drawing.Point(50, 318);
            this.url.Name = "url";
            this.url.Size = new System.Drawing.Size(294, 20);
            this.url.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 345);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(332, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Oluştur";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(12, 374);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(332, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Kaydet";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(12, 403);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(162, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "Aktar";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(180, 403);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(164, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "QR kodunu oku";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // çözm
            // 
            this.çözm.Location = new System.Drawing.Point(12, 432);
            this.çözm.Multiline = true;
            this.çözm.Name = "çözm";
            this.çözm.ReadOnly = true;
            this.çözm.Size = new System.Drawing.Size(330, 128);
            this.çözm.TabIndex = 7;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(12, 566);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(330, 23);
            this.button5.TabIndex = 8;
            this.button5.Text = "Hesap ID";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 601);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.çözm);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.url);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.qrkodu);
            this.Name = "Form1";
            this.Text = "QR kod dönüştürücüsü";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.qrkodu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }
}
