/*
 * Checks the plug-in's answers that need no running server: its description for the host, the
 * addresses built for each provider, the error report address, the payment types and the deletion
 * commands. The constructor puts fixed addresses, a profile folder and the key "K1" into the
 * static Konfiguracja. The assembly-wide attribute below disables parallel runs, so this class and
 * SklepTesty never change those shared fields at the same time. Each test instance loads the
 * plug-in anew through Program.ZaladujWtyczke.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SynchronizatorECommerce2Ksiegowy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CstoreSklep.Testy
{
    public class WtyczkaTesty
    {
        private readonly ISklep sklep = Program.ZaladujWtyczke();

        public WtyczkaTesty()
        {
            Konfiguracja.AdresSklepu = "http://sklep.test/";
            Konfiguracja.SerwerFTP = "ftp://sklep.test/";
            Konfiguracja.KatalogWybranegoProfilu = "/profil/";
            // The key is stored under the settings control's name, and every call address checked
            // below ends with lic=K1 taken from it.
            Konfiguracja.Ustawienia["CstoreSklep_Klucz"] = "K1";
        }

        [Fact]
        public void OpisSklepuDlaHosta()
        {
            Assert.Equal("Cstore", sklep.NazwaSklepu());
            Assert.Equal("http://sklep-platforma.example/", sklep.AdresSklepuDoPrzyciskuOProgramie());
            Assert.True(sklep.ObslugujeImportTowarow() && sklep.ObslugujeEksportTowarow() && sklep.ObsługujePobieranieZamówień());
            Assert.False(sklep.ImportZdjecPoStronieSklepu() || sklep.WymagaDużejPaczki() || sklep.AdresSklepuBezFormatowania() || sklep.ObsługujeSynchronizacjęStatusówZamówień());
            Assert.Null(sklep.MaksymalnyRozmiarZdjecia());
            // Wersja keeps the text it is given and returns it from the getter.
            sklep.Wersja("2.1");
            Assert.Equal("2.1", sklep.Wersja());
        }

        [Theory]
        [InlineData("Subiekt", "subiekt2")]
        [InlineData("Optima", "optima")]
        [InlineData("Enova", "optima")]
        [InlineData("Hurtownia", "subiekt2")]
        [InlineData("Inny", "")]
        public void AdresyWedlugProvidera(string provider, string folder)
        {
            Konfiguracja.Prowajder = provider;
            string http = "http://sklep.test/modules/" + folder + "/sync/";
            string ftp = "ftp://sklep.test/modules/" + folder + "/sync/import/";
            // Small and big packages share the same xml_in.php call address; only their FTP file
            // names differ (towaryMaly.xml and towary.xml).
            Assert.Equal(http + "xml_in.php?lic=K1", sklep.AdresWywolaniaMalejPaczki());
            Assert.Equal(http + "xml_in.php?lic=K1", sklep.AdresWywolaniaDuzejPaczki());
            Assert.Equal(http + "xml_out.php?lic=K1", sklep.AdresWywolaniaPobieraniaZamowien());
            // The order confirmation address carries only the ID, without the key.
            Assert.Equal(http + "order_confirm.php?ID=7", sklep.AdresPotwierdzeniaZamowienia("7"));
            Assert.Equal(http, sklep.AdresSynchronizacji());
            Assert.Equal(http, sklep.AdresSprawdzanieLicencjiSklepu());
            Assert.Equal(ftp + "towaryMaly.xml", sklep.AdresFTPWrzuceniaMalejPaczki());
            Assert.Equal(ftp + "towary.xml", sklep.AdresFTPWrzuceniaDuzejPaczki());
            Assert.Equal(ftp + "zdjecia/", sklep.AdresFTPWrzuceniaPlikow());
            Assert.Equal(ftp + "towary.csv", sklep.AdresFTPWrzuceniaCSV());
            Assert.Equal(ftp + "zamowienia.xml", sklep.AdresFTPPobieraniaZamowien());
        }

        [Fact]
        public void AdresBleduKodujeTylkoTresc()
        {
            Konfiguracja.Prowajder = "Optima";
            // Unlike the other addresses, this one sits in modules/optima/ without /sync/ and
            // names the key klucz. Only the description is form-encoded, so "brak ceny & stanu"
            // becomes brak+ceny+%26+stanu, while the key and the ID go in as given.
            Assert.Equal("http://sklep.test/modules/optima/order_error.php?klucz=K1&ID=12&desc=brak+ceny+%26+stanu", sklep.AdresWysylaniaBledow("12", "brak ceny & stanu"));
            // Package paths are the profile folder plus a fixed file name, with no separator
            // added, so the trailing slash of "/profil/" is what separates them.
            Assert.Equal("/profil/towaryMaly.xml", sklep.ITranslacjaMalaPaczka());
            Assert.Equal("/profil/towary.xml", sklep.ITranslacjaDuzaPaczka());
        }

        [Fact]
        public void RodzajePlatnosci()
        {
            Dictionary<string, string> platnosci = sklep.RodzajePlatnosci();
            // There are exactly 13 payment types; every value is an empty string and only the keys
            // carry names.
            Assert.Equal(13, platnosci.Count);
            Assert.Contains("Płatność za pobraniem przy odbiorze", platnosci.Keys);
            Assert.Contains("PayByNet", platnosci.Keys);
            Assert.All(platnosci.Values, Assert.Empty);
        }

        [Fact]
        public void UsuwanieKonczySieKomunikatem()
        {
            List<string> okna = new List<string>();
            // A Windows Forms Timer ticks only while a message loop runs, as one does while a
            // modal form is shown. Each tick records and closes every open form, which lets the
            // blocking deletion calls return.
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                {
                    okna.Add(okno.GetType().Name);
                    okno.Close();
                }
            };
            zegar.Start();
            sklep.UsunProducentow();
            sklep.UsunKategorie();
            sklep.UsunTowary();
            sklep.UsunZdjecia();
            zegar.Stop();
            // Each of the four calls is expected to show exactly one form.
            Assert.Equal(4, okna.Count);
        }
    }
}
