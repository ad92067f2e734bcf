/*
 * Settings tab for the shop connection, with text boxes for the shop address, the key and the FTP
 * server, login and password. TestujCechyIPola checks the shop address format and validates every
 * CustomTextBox in the tab, searching nested containers too. It then checks the FTP prefix and
 * copies the FTP fields and the shop address into Konfiguracja. Finally it proves FTP access by
 * uploading and deleting a one-byte file. It stops at the first failure, writes the reason to
 * testowanie.Log and returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Solex;
using SynchronizatorECommerce2Ksiegowy;

namespace CstoreSklep
{
    public partial class TabKonfiguracja1 : UserControl, ITabTest
    {
        public TabKonfiguracja1()
        {
            InitializeComponent();
        }

        public void PrzeładujFormatke()
        {

        }

        public bool TestujCechyIPola(Testowanie testowanie)
        {
            testowanie.Status = "Testowanie ustawień sklepowych";
            // Uses Contains rather than StartsWith, so the prefix is accepted anywhere in the
            // text.
            if (!CstoreSklep_AdresSklepu.TextBox.Contains("http://"))
            {
                testowanie.Log = "Adres sklepu nie zawiera przedrostka http://";
                CstoreSklep_AdresSklepu.Error();
                return false;
            }
            if (CstoreSklep_AdresSklepu.TextBox[(CstoreSklep_AdresSklepu.TextBox.Length - 1)] != '/')
            {
                testowanie.Log = "Adres sklepu musi być zakończony przyrostkiem / ";
                CstoreSklep_AdresSklepu.Error();
                return false;
            }
            CstoreSklep_AdresSklepu.OK();
            if (!TestowanieWszystkichKontrolek(testowanie, this.Controls))
                return false;
            testowanie.Log = "Wymagane ustawienia sklepowe...OK";
            testowanie.Status = "Testowanie ustawień serwera FTP";
            if (!CstoreSklep_FTPSerwer.TextBox.Contains("ftp://"))
            {
                testowanie.Log = "Adres serwera FTP nie zawiera przedrostka ftp://";
                CstoreSklep_FTPSerwer.Error();
                return false;
            }
            CstoreSklep_FTPSerwer.OK();
            Konfiguracja.SerwerFTP = CstoreSklep_FTPSerwer.TextBox.TrimEnd('/') + "/";
            Konfiguracja.HasloFTP = CstoreSklep_FTPHaslo.TextBox ;
            Konfiguracja.LoginFTP = CstoreSklep_FTPLogin.TextBox;
            Konfiguracja.AdresSklepu = CstoreSklep_AdresSklepu.TextBox;
            try
            {
                // A relative path, so the file is created in the current working directory.
                System.IO.Stream file = System.IO.File.Create("temporary.file");
                file.WriteByte(5);
                file.Close();
                file = null;
                testowanie.Log = "Wysyłanie testowego pliku na serwer FTP...";
                FTP.UploadFTP("temporary.file", Konfiguracja.SerwerFTP + "temporary.file");
                testowanie.Log = "Usuwanie pliku testowego z serwera FTP...";
                try
                {
                    // An InvalidCastException from the delete is ignored and the test goes on as a
                    // success; any other error fails it.
                    FTP.DeleteFile(Konfiguracja.SerwerFTP + "temporary.file");
                }
                catch (InvalidCastException)
                {
                }
                catch (Exception ex)
                {
                    testowanie.Log = "Nie udało się usunąć pliku testowego z powodu błędu: " + ex.Message;
                    return false;
                }
                finally
                {
                    System.IO.File.Delete("temporary.file");
                }
                testowanie.Log = "Ustawienia dla FTP...OK";
            }
            catch (Exception ex)
            {
                testowanie.Log = ex.Message;
                return false;
            }
            finally
            {
                // File.Delete does not throw when the file is already gone, so running this second
                // cleanup after the inner one does no harm.
                System.IO.File.Delete("temporary.file");
            }
            return true;
        }

        /// <summary>
        /// A text box fails only when Valitate throws, and that exception's message goes to the
        /// log. Containers are searched recursively, and a failure inside one also calls
        /// testowanie.Fail().
        /// </summary>
        private bool TestowanieWszystkichKontrolek(Testowanie testowanie, Control.ControlCollection controls)
        {
            foreach (Control item in controls)
            {
                try
                {
                    if (item is CustomTextBox)
                        (item as CustomTextBox).Valitate();
                    else if (item.HasChildren && TestowanieWszystkichKontrolek(testowanie, item.Controls) == false)
                    {
                        testowanie.Fail();
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    testowanie.Log = ex.Message;
                    return false;
                }
            }
            return true;
        }

        public void ZapiszDodatkoweUstawienia()
        {
        }

        public void WczytajDodatkoweUstawienia()
        {
        }

        /// <summary>
        /// Null until NazwaProvidera(string) is called.
        /// </summary>
        private string provider;
        public String NazwaProvidera()
        {
            return provider;
        }

        public void NazwaProvidera(String nazwa)
        {
            provider = nazwa;
        }
    }
}
