/*
 * Runs the plug-in that Program.ZaladujWtyczke loads against a local server process and checks
 * what ends up on disk on either side. SerwerSklepu is an xUnit class fixture: it is built once
 * before the first test of SklepTesty and disposed after the last, so all these tests share one
 * server and one Root folder. xUnit builds a new SklepTesty for each test, and its constructor
 * writes the fixture's addresses and credentials into the static Konfiguracja fields. Because
 * those fields are global, the assembly attribute in WtyczkaTesty.cs turns off parallel test runs.
 * The tests cover settings validation through Program.TestujUstawienia, package uploads, fetching
 * orders and listing photos.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

using Solex;
using SynchronizatorECommerce2Ksiegowy;
using Xunit;

namespace CstoreSklep.Testy
{
    // Starts stubs/sklep.py on a temporary ROOT and free ports.
    public class SerwerSklepu : IDisposable
    {
        /// <summary>
        /// This is only a random name under the temp folder. The constructor does not create it; it
        /// passes the name to the script, and Dispose deletes it with everything below it.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string AdresHttp;
        public readonly string AdresFtp;
        private readonly Process proces;

        public SerwerSklepu()
        {
            // Each port comes from binding port 0 on loopback, so the system picks a free one; the
            // listener is stopped before the script binds that port.
            int portFtp = WolnyPort();
            int portHttp = WolnyPort();
            AdresHttp = "http://127.0.0.1:" + portHttp + "/";
            AdresFtp = "ftp://127.0.0.1:" + portFtp + "/";
            // The arguments are joined with spaces in this order: script path, Root, FTP port,
            // HTTP port, login and password. The login and password are the same ones the test
            // constructor puts into Konfiguracja.
            proces = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Join(" ", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sklep.py"), Root, portFtp, portHttp, "sklep", "haslo")) { UseShellExecute = false });
            // Polls only the FTP port, up to 100 times, 100 ms apart, so about ten seconds at
            // most. If the port never opens, the constructor still returns and the tests fail
            // later on their own calls.
            for (int proba = 0; proba < 100 && !Dostepny(portFtp); proba++)
                System.Threading.Thread.Sleep(100);
        }

        private static int WolnyPort()
        {
            TcpListener nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            int port = ((IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();
            return port;
        }

        /// <summary>
        /// True when a TCP connection to the port succeeds; a refused connection raises
        /// SocketException and gives false.
        /// </summary>
        private static bool Dostepny(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // The process is killed before its folder is deleted.
            proces.Kill();
            Directory.Delete(Root, true);
        }
    }

    public class SklepTesty : IClassFixture<SerwerSklepu>
    {
        private readonly SerwerSklepu serwer;
        /// <summary>
        /// Loading also sets Program.ProviderSklepowy, which the FTP helpers read, so every test
        /// instance gets a fresh plug-in object.
        /// </summary>
        private readonly ISklep sklep = Program.ZaladujWtyczke();

        public SklepTesty(SerwerSklepu serwer)
        {
            this.serwer = serwer;
            Konfiguracja.AdresSklepu = serwer.AdresHttp;
            Konfiguracja.SerwerFTP = serwer.AdresFtp;
            Konfiguracja.LoginFTP = "sklep";
            Konfiguracja.HasloFTP = "haslo";
            Konfiguracja.Prowajder = "Optima";
            // The profile folder lives inside Root, so Dispose removes it. The trailing separator
            // matters because paths in it are built by plain concatenation, as
            // ZamowieniaZFtpGdySklepOdmawia does with "zamowienia.xml". Prowajder is reset to
            // "Optima" here for every test, which undoes the switch made in
            // PaczkiTrafiajaDoFolderuProvidera.
            Konfiguracja.KatalogWybranegoProfilu = Directory.CreateDirectory(Path.Combine(serwer.Root, "profil")).FullName + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Returns the disk path under Root that matches the FTP path
        /// modules/&lt;folder&gt;/sync/import/&lt;plik&gt;, the layout that AdresyWedlugProvidera
        /// asserts for FTP addresses.
        /// </summary>
        private string Import(string folder, string plik)
        {
            return Path.Combine(serwer.Root, "modules", folder, "sync", "import", plik);
        }

        private Control Zakladka(string adres, string serwerFtp, string haslo)
        {
            // Single fails the test unless the plug-in returns exactly one settings control.
            Control zakladka = sklep.PobierzListeUstawien().Single();
            string[][] pola = { new[] { "AdresSklepu", adres }, new[] { "FTPSerwer", serwerFtp }, new[] { "FTPLogin", "sklep" }, new[] { "FTPHaslo", haslo }, new[] { "Klucz", "KLUCZ1" } };
            // Each CustomTextBox is found by the name "CstoreSklep_" plus the field name. A name
            // that is not there gives null, and setting TextBox then throws. The login is always
            // "sklep" and the key always "KLUCZ1".
            foreach (string[] pole in pola)
                ((CustomTextBox)zakladka.Controls["CstoreSklep_" + pole[0]]).TextBox = pole[1];
            return zakladka;
        }

        [Theory]
        [InlineData("/")]
        [InlineData("")]
        public void UstawieniaPoprawneZostajaWKonfiguracji(string koncowkaFtp)
        {
            // Clearing the four fields first shows that the values compared below were written by
            // TestujUstawienia and were not left over from the constructor.
            Konfiguracja.AdresSklepu = Konfiguracja.SerwerFTP = Konfiguracja.LoginFTP = Konfiguracja.HasloFTP = null;
            Assert.True(Program.TestujUstawienia(Zakladka(serwer.AdresHttp, serwer.AdresFtp.TrimEnd('/') + koncowkaFtp, "haslo"), new Testowanie()));
            Assert.Equal(new[] { serwer.AdresHttp, serwer.AdresFtp, "sklep", "haslo" }, new[] { Konfiguracja.AdresSklepu, Konfiguracja.SerwerFTP, Konfiguracja.LoginFTP, Konfiguracja.HasloFTP });
            // The key typed into the tab reaches the small package's call address once
            // TestujUstawienia has copied the fields into Konfiguracja.Ustawienia.
            Assert.EndsWith("lic=KLUCZ1", sklep.AdresWywolaniaMalejPaczki());
            // Checks both the server's Root and the current working directory.
            Assert.False(File.Exists(Path.Combine(serwer.Root, "temporary.file")) || File.Exists("temporary.file"));
        }

        [Theory]
        [InlineData("127.0.0.1/", "{ftp}", "haslo", "Adres sklepu nie zawiera przedrostka http://")]
        [InlineData("http://127.0.0.1", "{ftp}", "haslo", "Adres sklepu musi być zakończony przyrostkiem / ")]
        [InlineData("http://127.0.0.1/", "", "haslo", "Pole Adres serwera FTP jest wymagane")]
        [InlineData("http://127.0.0.1/", "127.0.0.1/", "haslo", "Adres serwera FTP nie zawiera przedrostka ftp://")]
        [InlineData("http://127.0.0.1/", "{ftp}", "zle", "(530)")]
        public void UstawieniaBledneSaOdrzucane(string adres, string serwerFtp, string haslo, string komunikat)
        {
            Testowanie testowanie = new Testowanie();
            Assert.False(Program.TestujUstawienia(Zakladka(adres, serwerFtp.Replace("{ftp}", serwer.AdresFtp), haslo), testowanie));
            // With the Testowanie shown, Log keeps only the last text assigned, so the fragment
            // must be in the last entry written.
            Assert.Contains(komunikat, testowanie.Log);
            Assert.False(File.Exists("temporary.file"));
        }

        [Fact]
        public void PaczkiTrafiajaDoFolderuProvidera()
        {
            // Both packages are written into the profile folder, under the paths that
            // ITranslacjaMalaPaczka and ITranslacjaDuzaPaczka return.
            File.WriteAllText(sklep.ITranslacjaMalaPaczka(), "mala");
            File.WriteAllText(sklep.ITranslacjaDuzaPaczka(), "duza");
            // Preloading "stara" shows that the upload overwrites an existing file.
            File.WriteAllText(Import("optima", "towaryMaly.xml"), "stara");
            sklep.ZaimportujMałąPaczkęNaSklepie(sklep.ITranslacjaMalaPaczka());
            // Changing the provider between the two calls shows that the target folder is chosen
            // on each call: "Optima" maps to optima and "Hurtownia" to subiekt2.
            Konfiguracja.Prowajder = "Hurtownia";
            sklep.ZaimportujDużąPaczkęNaSklepie(sklep.ITranslacjaDuzaPaczka());
            Assert.Equal("mala", File.ReadAllText(Import("optima", "towaryMaly.xml")));
            Assert.Equal("duza", File.ReadAllText(Import("subiekt2", "towary.xml")));
        }

        [Fact]
        public void ZamowieniaZFtpGdySklepOdmawia()
        {
            // The file is placed where AdresFTPPobieraniaZamowien points for Optima. The test
            // checks only that zamowienia.xml in the profile folder ends up with the same content.
            File.WriteAllText(Import("optima", "zamowienia.xml"), "<zamowienia><zamowienie/></zamowienia>");
            sklep.PobierzZamowienia();
            Assert.Equal("<zamowienia><zamowienie/></zamowienia>", File.ReadAllText(Konfiguracja.KatalogWybranegoProfilu + "zamowienia.xml"));
        }

        [Fact]
        public void ListaZdjecZFtp()
        {
            File.WriteAllText(Import("optima", "zdjecia/a.jpg"), "a");
            File.WriteAllText(Import("optima", "zdjecia/b.jpg"), "b");
            // The list is sorted before comparing because listing order is not fixed. The names
            // must come back bare, without the zdjecia/ folder.
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, sklep.PobierzListeZdjec().OrderBy(nazwa => nazwa));
        }
    }
}
