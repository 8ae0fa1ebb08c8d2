/*
 * Gates the application on a per-user registration. A Config folder and an ID file, s1.df, must
 * exist under the user's local AppData path, and the ID read from that file is checked against two
 * remote text lists. tamkontrol runs the folder check first and the list check second, and either
 * can end the application. From each remote file, only the text between the first <p> and the next
 * </p> is compared, and hesapidgöster reads the same ID file to display it.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net;
using System.IO;
namespace qr_dönüştürücü
{
    class kontrol
    {
        /// <summary>
        /// Reads the local ID, then downloads the account list and the ban list. An ID found in the
        /// ban list leads to exit prompts. An ID missing from the account list removes the local
        /// registration and exits.
        /// </summary>
        public static void bankontrol()
        {
            // Sisteminizden Kullanıcı Adınız Alınyor
            try
            {
                string kullaniciadi = SystemInformation.UserName;
                string serverbans;
                string sonalan;
                string serverses;
                // Sisteminizden ID Alınyor
                StreamReader C1 = new StreamReader(@"C:\\Users\\" + kullaniciadi + @"\AppData\Local\Windows" + @"\4.62" + @"\Saved" + @"\s1.df");
                // ReadToEnd takes the whole file, including any trailing newline, so the Contains
                // checks below match only if a list holds those exact characters.
                sonalan = C1.ReadToEnd();
                C1.Close();
                // Hesapidleri İçerisindeki HTML P TAGINDAN ID'NİZİ ÇEKİYORUM 
                string seshesaps = "https://lists.example/kullaniciler.txt";
                WebRequest seshesap = WebRequest.Create(seshesaps);
                WebResponse sonucses = seshesap.GetResponse();
                StreamReader dosyaokusses = new StreamReader(sonucses.GetResponseStream());
                string sesses = dosyaokusses.ReadToEnd();
                // For "<p>ab12</p>", Index is 3, BitisIndex is 4 (counted within the substring
                // starting at Index), and aa becomes "ab12".
                int Index = sesses.IndexOf("<p>") + 3;
                int BitisIndex = sesses.Substring(Index).IndexOf("</p>");
                string aa = sesses.Substring(Index, BitisIndex);
                serverses = aa;


               
                string bans = "https://lists.example/ban-yiyenler-onemsiz-dosya.txt";
                WebRequest bannew = WebRequest.Create(bans);
                WebResponse sonucban = bannew.GetResponse();
                StreamReader dosyaokusban = new StreamReader(sonucban.GetResponseStream());
                string text = dosyaokusban.ReadToEnd();
                // The ban list is cut the same way, so only its first <p> section is searched and
                // later shown as the reason.
                int Index1 = text.IndexOf("<p>") + 3;
                int BitisIndex1 = text.Substring(Index1).IndexOf("</p>");
                string a = text.Substring(Index1, BitisIndex1);
                serverbans = a;
                // Contains is a substring test, so an ID that appears inside a longer entry of the
                // ban list also counts as banned.
                if (serverbans.Contains(sonalan))
                {
                    DialogResult sonS = MessageBox.Show("Görünüşe Göre Ban Yemişsin. Ban sebebini öğrenmek istermisin?", "BU ÜZÜCÜ OLDU :(", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (sonS == DialogResult.Yes)
                    {
                        // With Yes, the whole extracted ban section is shown as the reason, and
                        // the user is then offered the invite link before exit.
                        MessageBox.Show(serverbans);
                        DialogResult No = MessageBox.Show("Eğer Bir yanlış anlaşılma olduğunu düşünüyorsan Kurucu ile İletişime geç!. Discord'a Katılarak Kurucuyu Görebilirsin -- Katılmak İstermisin ?", "Geri Dönüşü Olabilir !", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (No == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start("https://discord.gg/INVITE_CODE");
                            Application.Exit();
                        }
                        else if (No == DialogResult.No)
                        {
                            Application.Exit();
                        }
                        Application.Exit();
                    }
                    else if (sonS == DialogResult.No)
                    {
                        DialogResult res = MessageBox.Show("Eğer Bir yanlış anlaşılma olduğunu düşünüyorsan Kurucu ile İletişime geç!. Discord'a Katılarak Kurucuyu Görebilirsin -- Katılmak İstermisin ?", "Geri Dönüşü Olabilir !", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (res == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start("https://discord.gg/INVITE_CODE");
                            Application.Exit();
                        }
                        else if (res == DialogResult.No)
                        {
                            Application.Exit();
                        }
                    }
                }
                // An ID absent from the account list deletes s1.df first and then the Config
                // folder. Directory.Delete without the recursive flag requires that folder to be
                // empty.
                if (serverses.Contains(sonalan))
                {

                }
                else
                {
                    File.Delete(@"C:\\Users\\" + kullaniciadi + @"\AppData\Local\Windows" + @"\4.62" + @"\Saved" + @"\s1.df");
                    Directory.Delete(@"C:\Users\" + kullaniciadi + @"\AppData\Local\Windows" + @"\4.62" + @"\Saved" + @"\Config");
                    DialogResult ass = MessageBox.Show("Hesabını tanıyamadım ve siliyorum Tekrar kayıt ol. -- Kayıt Olmak İstermisin ?", "Geri Dönüşü Olabilir !", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ass == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("https://discord.gg/INVITE_CODE");
                        Application.Exit();
                    }
                    else if (ass == DialogResult.No)
                    {
                        Application.Exit();
                    }
                }
            } catch (FileNotFoundException)
            {
                // Only a missing file lands here, for example when s1.df is absent although Config
                // exists. The user gets a message and the application exits.
                MessageBox.Show("Bu hatayı kurucuya nedeni olmayan hata diye iletiniz ");
                Application.Exit();

            }



        }
        /// <summary>
        /// Checks only that the Config folder exists. Without it, the user is told to register
        /// first and the application exits.
        /// </summary>
        public static void kayıtkontrol()
        {
            // Sisteminizden Kullanıcı Adınız Alınyor
            string kullaniciadi = SystemInformation.UserName;
            // Kayıt Klasörü Varmı Diye Bakıyorum
            if (Directory.Exists(@"C:\Users\" + kullaniciadi + @"\AppData\Local\Windows"+@"\4.62"+ @"\Saved" + @"\Config"))
            {
       
            }
            else
            {
            
                MessageBox.Show("İlk Önce Kayıt Olmalısın", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
            }
        }
        public static void tamkontrol()
        {
            // The folder check comes before bankontrol, which reads s1.df from the same Saved
            // folder.
            kayıtkontrol();
            bankontrol();
         



        }
        public static void hesapidgöster()
        {
            string kullaniciadi = SystemInformation.UserName;
            string sonalan;
            // Reads the same s1.df path as bankontrol and shows its full contents. A missing file
            // throws FileNotFoundException, which this method does not catch.
            StreamReader C1 = new StreamReader(@"C:\\Users\\" + kullaniciadi + @"\AppData\Local\Windows" + @"\4.62" + @"\Saved" + @"\s1.df");
            sonalan = C1.ReadToEnd();
            MessageBox.Show(sonalan);
        }
    }
}
