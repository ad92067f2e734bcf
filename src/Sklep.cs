/*
 * Implements the shop interface for one e-commerce platform. It reports which synchronisation
 * features are supported, builds the HTTP and FTP addresses the synchroniser uses, and runs
 * package import and order download. The sync addresses are assembled from Konfiguracja values
 * plus a module folder that AdresSynchronizacjiProvidera picks from Konfiguracja.Prowajder, so
 * those settings must be filled before any address method is called. HTTP calls start at
 * PelnyAdresSklepuHttp and carry the key from Konfiguracja.PobierzKlucz, while file transfers go
 * under SerwerFTP. Unsupported operations return false, empty lists or empty strings, or show a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;

using SynchronizatorECommerce2Ksiegowy;
using System.Drawing;
using System.Threading;
using System.IO;

namespace CstoreSklep
{
    class Sklep : ISklep
    {
        public bool ObslugujeEksportTowarow()
        {
            return true;
        }

        public bool ObslugujeImportTowarow()
        {
            return true;
        }

        public System.Drawing.Size? MaksymalnyRozmiarZdjecia()
        {
            return null;
        }

        /// <summary>
        /// The small and large package calls build the same xml_in.php address with the key as lic.
        /// They differ only in the FTP file names used for upload, towaryMaly.xml versus
        /// towary.xml.
        /// </summary>
        public String AdresWywolaniaMalejPaczki()
        {
            return Konfiguracja.PelnyAdresSklepuHttp + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/xml_in.php?lic=" + Konfiguracja.PobierzKlucz(null);
        }

        public String AdresWywolaniaDuzejPaczki()
        {
            return Konfiguracja.PelnyAdresSklepuHttp + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/xml_in.php?lic=" + Konfiguracja.PobierzKlucz(null);
        }

        public String AdresSprawdzanieLicencjiSklepu()
        {
            return Konfiguracja.PelnyAdresSklepuHttp + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/";
        }

        /// <summary>
        /// The FTP targets are appended straight to SerwerFTP, so that value must end with a slash;
        /// the settings test stores it that way.
        /// </summary>
        public String AdresFTPWrzuceniaMalejPaczki()
        {
            return Konfiguracja.SerwerFTP + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/import/towaryMaly.xml";
        }

        public String AdresFTPWrzuceniaDuzejPaczki()
        {
            return Konfiguracja.SerwerFTP + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/import/towary.xml";
        }

        public String AdresFTPWrzuceniaPlikow()
        {
            return Konfiguracja.SerwerFTP + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/import/zdjecia/";
        }

        public String AdresSynchronizacji()
        {
            return Konfiguracja.PelnyAdresSklepuHttp + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/";
        }

        public String AdresFTPWrzuceniaCSV()
        {
            return Konfiguracja.SerwerFTP + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/import/towary.csv";
        }

        public string AdresWywolaniaPobieraniaZamowien()
        {
            return Konfiguracja.PelnyAdresSklepuHttp + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/xml_out.php?lic=" + Konfiguracja.PobierzKlucz(null);
        }

        public string AdresFTPPobieraniaZamowien()
        {
            return Konfiguracja.SerwerFTP + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/import/zamowienia.xml";
        }

        /// <summary>
        /// The id is appended without URL encoding, so callers must pass a value that is already
        /// URL-safe.
        /// </summary>
        public string AdresPotwierdzeniaZamowienia(String id)
        {
            return Konfiguracja.PelnyAdresSklepuHttp + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/sync/order_confirm.php?ID=" + id;
        }

        /// <summary>
        /// A new settings control is created on every call, so each caller gets its own instance.
        /// </summary>
        public List<System.Windows.Forms.Control> PobierzListeUstawien()
        {
            List<System.Windows.Forms.Control> lista = new List<Control>();

            lista.Add(new TabKonfiguracja1());

            return lista;
        }

        public String AdresSklepuDoPrzyciskuOProgramie()
        {
            return "http://sklep-platforma.example/";
        }

        public String NazwaSklepu()
        {
            return "Cstore";
        }

        public String Wersja()
        {
            return _wersja;
        }

        public void Wersja(String wersja)
        {
            _wersja = wersja;
        }

        /// <summary>
        /// Empty until the setter overload of Wersja is called.
        /// </summary>
        private String _wersja = String.Empty;

        /// <summary>
        /// Holds thirteen payment names, each mapped to an empty value. Add throws
        /// ArgumentException on a repeated key, so every name must stay unique. The capacity of 20
        /// only presizes the table.
        /// </summary>
        public Dictionary<string, string> RodzajePlatnosci()
        {
            Dictionary<string, string> plat = new Dictionary<string, string>(20);
            plat.Add("Płatność za pobraniem przy odbiorze", "");
            plat.Add("Przedpłata na konto bankowe", "");
            plat.Add("mTransfer", "");
            plat.Add("MultiTransfer", "");
            plat.Add("DotPay.pl", "");
            plat.Add("Przelewy24.pl", "");
            plat.Add("Płatności.pl", "");
            plat.Add("PayPal", "");
            plat.Add("Raty Żagiel", "");
            plat.Add("Moneybookers", "");
            plat.Add("Punkty", "");
            plat.Add("Płatność e-Przelewem", "");
            plat.Add("PayByNet", "");
            return plat;
        }

        /// <summary>
        /// Maps the provider name to the module folder used in every sync path, for example "Enova"
        /// gives "optima". Any other value, including null, gives an empty folder, which produces
        /// paths such as modules//sync/.
        /// </summary>
        public string AdresSynchronizacjiProvidera(string provider)
        {
            switch (provider)
            {
                case "Subiekt":
                    return "subiekt2";
                case "Optima":
                    return "optima";
                case "Enova":
                    return "optima";
                case "Hurtownia":
                    return "subiekt2";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Local file in the selected profile folder; the name matches the FTP upload target of the
        /// large package, and the next method does the same for the small one.
        /// </summary>
        public string ITranslacjaDuzaPaczka()
        {
            return Konfiguracja.KatalogWybranegoProfilu + "towary.xml";
        }

        public string ITranslacjaMalaPaczka()
        {
            return Konfiguracja.KatalogWybranegoProfilu + "towaryMaly.xml";
        }

        /// <summary>
        /// Unlike the other calls, this script sits directly in the module folder rather than under
        /// /sync/ and takes the key as klucz. Only the error text is URL-encoded.
        /// </summary>
        public string AdresWysylaniaBledow(string idzamowienia, string trescbledu)
        {
            return Konfiguracja.PelnyAdresSklepuHttp + "modules/" + AdresSynchronizacjiProvidera(Konfiguracja.Prowajder) + "/order_error.php?klucz=" + Konfiguracja.PobierzKlucz(null) + "&ID=" + idzamowienia + "&desc=" + HttpUtility.UrlEncode(trescbledu);
        }

        /// <summary>
        /// Old files are cleared before the upload; false selects the large package here, while the
        /// small-package method passes true.
        /// </summary>
        public void ZaimportujDużąPaczkęNaSklepie(string nazwaPliku)
        {
            Helpers.SkasujStarePliki();
            Helpers.WyślijPlikXMLNaSklepIZaimportujGo(nazwaPliku, false);
        }

        public List<string> PobierzListeZdjec()
        {
            return FTP.PobierzListeZdjecSklepu();
        }

        public void PobierzZamowienia()
        {
            string linkDoPobrania = Program.ProviderSklepowy.AdresWywolaniaPobieraniaZamowien();
            // Only a warning is logged; the call still proceeds with the suspicious address.
            if (!linkDoPobrania.StartsWith("http://"))
            {
                Log.Tip("Prawdopodbnie adres sklepu internetowego jest błędny");
            }
            // Splitting at '?' keeps the key in the query string out of the log.
            Log.Tip("Wywołanie importu zamówień z " + linkDoPobrania.Split('?')[0]);
            string result = Wywolania.WywolajStrone(linkDoPobrania);
            // Waits five seconds after the page call before fetching the order file.
            System.Threading.Thread.Sleep(5000);
            Log.Tip("Pobieranie pliku zamówień");
            // A response longer than 50 characters is taken as the order XML itself and saved. A
            // shorter one, such as an empty string, makes the code download zamowienia.xml by FTP
            // into the same local path instead.
            if (result.Length > 50)
            {
                Log.Tip("Pobieranie zamówień z tego co zwróciła strona");
                System.IO.File.WriteAllText(Konfiguracja.KatalogWybranegoProfilu + "zamowienia.xml", result);
            }
            else
                FTP.TakeFTP(Konfiguracja.KatalogWybranegoProfilu + "zamowienia.xml", Program.ProviderSklepowy.AdresFTPPobieraniaZamowien());

        }

        public void ZaimportujMałąPaczkęNaSklepie(string nazwaPliku)
        {
            Helpers.SkasujStarePliki();
            Helpers.WyślijPlikXMLNaSklepIZaimportujGo(nazwaPliku, true);
        }

        public bool ImportZdjecPoStronieSklepu()
        {
            return false;
        }

        public bool WymagaDużejPaczki()
        {
            return false;
        }

        public bool ObsługujePobieranieZamówień()
        {
            return true;
        }

        public bool AdresSklepuBezFormatowania()
        {
            return false;
        }

        /// <summary>
        /// Does nothing, which matches ObsługujeSynchronizacjęStatusówZamówień returning false.
        /// </summary>
        public void ZmienStatusyZamowien(List<ZamowienieGlobal> listaZamowien)
        {
        }

        public string AdresZmianyStatusuZamowienia(string id)
        {
            return "";
        }

        public bool ObsługujeSynchronizacjęStatusówZamówień()
        {
            return false;
        }

        public bool ObsługujePobieranieDostaw()
        {
            return false;
        }

        /// <summary>
        /// Unsupported fetches return an empty list rather than null, so callers can iterate
        /// without a null check.
        /// </summary>
        public List<string> PobierzDostawy()
        {
            return new List<string>(0);
        }

        /// <summary>
        /// The delete requests only show a message to the user; nothing is removed.
        /// </summary>
        public void UsunProducentow()
        {
            MessageBox.Show("Sklep nie obsługuje tego mechanizmu");
        }

        public void UsunKategorie()
        {
            MessageBox.Show("Sklep nie obsługuje tego mechanizmu");
        }

        public void UsunTowary()
        {
            MessageBox.Show("Sklep nie obsługuje tego mechanizmu");
        }

        public void UsunZdjecia()
        {
            MessageBox.Show("Sklep nie obsługuje tego mechanizmu");
        }

        public bool ObsługujePobieraniePlatnosci()
        {
            return false;
        }

        public List<string> PobierzPlatnosci()
        {
            return new List<string>(0);
        }

        public bool ObsługujePobieranieKategorii()
        {
            return false;
        }

        public List<string> PobierzListeKateogrii()
        {
            return new List<string>(0);
        }

        public bool WymagaCechDlaMalejpaczki()
        {
            return false;
        }

        public List<Towar> PobierzTowary()
        {
            return new List<Towar>(0);
        }
    }
}
