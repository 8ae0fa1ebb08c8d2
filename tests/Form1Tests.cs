using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace qr_dönüştürücü.Tests
{
    // Each test begins behind the startup checks: a Form1 is created and not shown, so its Load
    // does not run unless a test raises it.
    public class Form1Tests
    {
        // Runs the action while a timer answers the modal windows it opens: a message box's text
        // is kept and the box closed; a file dialog gets the file type, if one is given (counted
        // from 1), and the file name, or is closed without one.
        static List<string> Windows(Action action, string fileName = null, int fileType = 0)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    ComboBox name = All(box).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (text != null)
                    {
                        seen.Add((string)text.GetValue(box));
                        box.Close();
                    }
                    else
                    {
                        seen.Add("dialog");
                        if (fileName != null && name != null)
                        {
                            if (fileType > 0)
                                All(box).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = fileType - 1;
                            name.Text = fileName;
                            ((Button)box.AcceptButton).PerformClick();
                        }
                        else
                        {
                            box.Close();
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        static void Click(Form1 form, string button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.Controls[button], new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StartWithoutRegistrationIsRefused()
        {
            var form = new Form1();
            var seen = Windows(() => typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { EventArgs.Empty }));
            // The refusal's Application.Exit leaves a quit message that would end the next test's
            // message box at once.
            Application.DoEvents();
            Assert.Equal(new[] { "İlk Önce Kayıt Olmalısın" }, seen);
        }

        [Fact]
        public void TypedTextMakesACodeThatReadsBack()
        {
            var form = new Form1();
            form.Controls["url"].Text = "Merhaba dünya: şğı";
            Click(form, "button1");
            Assert.Equal(new[] { "Merhaba dünya: şğı" }, Windows(() => Click(form, "button4")));
            Assert.Equal("Merhaba dünya: şğı", form.Controls["çözm"].Text);
        }

        [Fact]
        public void SavedCodeIsImportedAndRead()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string file = Path.Combine(folder, "kod.jpg");
            Directory.CreateDirectory(folder);
            try
            {
                var form = new Form1();
                form.Controls["url"].Text = "Merhaba dünya: şğı";
                Click(form, "button1");
                // The JPEG type is chosen in the dialog, and the file holds JPEG data.
                Windows(() => Click(form, "button2"), file, 2);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(file).Take(2));
                var imported = new Form1();
                Windows(() => Click(imported, "button3"), file);
                // Mono loads ImageLocation in the background and the picture needs a while after
                // it appears.
                var picture = (PictureBox)imported.Controls["qrkodu"];
                for (int i = 0; i < 60 && (picture.Image == null || i < 10); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Windows(() => Click(imported, "button4"));
                Assert.Equal("Merhaba dünya: şğı", imported.Controls["çözm"].Text);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SaveAndReadAskForACodeWhereThereIsNone()
        {
            var form = new Form1();
            Assert.Equal(new[] { "QR kodu koymalısın" }, Windows(() => Click(form, "button2")));
            Assert.Equal(new[] { "QR kodu koymalısın" }, Windows(() => Click(form, "button4")));
            ((PictureBox)form.Controls["qrkodu"]).Image = new System.Drawing.Bitmap(100, 100);
            Assert.Equal(new[] { "QR kodu koymalısın" }, Windows(() => Click(form, "button4")));
        }

        [Fact]
        public void AccountButtonShowsTheRegistrationId()
        {
            // Under Mono on Linux the Windows path that kontrol reads is one file name here.
            string file = @"C:\\Users\\" + SystemInformation.UserName + @"\AppData\Local\Windows\4.62\Saved\s1.df";
            File.WriteAllText(file, "hesap-42");
            try
            {
                Assert.Equal(new[] { "hesap-42" }, Windows(() => Click(new Form1(), "button5")));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
