// Stand-in of the host program's FTP and HTTP helpers: the host can't be had here.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace SynchronizatorECommerce2Ksiegowy
{
    public static class FTP
    {
        private static WebClient Klient()
        {
            return new WebClient { Credentials = new NetworkCredential(Konfiguracja.LoginFTP, Konfiguracja.HasloFTP) };
        }

        private static FtpWebRequest Zadanie(string adres, string metoda)
        {
            FtpWebRequest zadanie = (FtpWebRequest)WebRequest.Create(adres);
            zadanie.Method = metoda;
            zadanie.Credentials = new NetworkCredential(Konfiguracja.LoginFTP, Konfiguracja.HasloFTP);
            return zadanie;
        }

        public static void UploadFTP(string plik, string adres)
        {
            Klient().UploadFile(adres, plik);
        }

        public static void TakeFTP(string plik, string adres)
        {
            Klient().DownloadFile(adres, plik);
        }

        public static void DeleteFile(string adres)
        {
            Zadanie(adres, WebRequestMethods.Ftp.DeleteFile).GetResponse().Close();
        }

        public static List<string> PobierzListeZdjecSklepu()
        {
            List<string> lista = new List<string>();
            using (WebResponse odpowiedz = Zadanie(Program.ProviderSklepowy.AdresFTPWrzuceniaPlikow(), WebRequestMethods.Ftp.ListDirectory).GetResponse())
            using (StreamReader czytnik = new StreamReader(odpowiedz.GetResponseStream()))
            {
                string linia;
                while ((linia = czytnik.ReadLine()) != null)
                    lista.Add(linia);
            }
            return lista;
        }
    }

    public static class Wywolania
    {
        public static string WywolajStrone(string adres)
        {
            return new WebClient { Encoding = Encoding.UTF8 }.DownloadString(adres);
        }
    }

    public static class Helpers
    {
        public static void SkasujStarePliki()
        {
            foreach (string adres in new[] { Program.ProviderSklepowy.AdresFTPWrzuceniaMalejPaczki(), Program.ProviderSklepowy.AdresFTPWrzuceniaDuzejPaczki() })
            {
                try
                {
                    FTP.DeleteFile(adres);
                }
                catch (WebException ex) when ((ex.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                }
            }
        }

        public static void WyślijPlikXMLNaSklepIZaimportujGo(string plik, bool malaPaczka)
        {
            ISklep sklep = Program.ProviderSklepowy;
            FTP.UploadFTP(plik, malaPaczka ? sklep.AdresFTPWrzuceniaMalejPaczki() : sklep.AdresFTPWrzuceniaDuzejPaczki());
            string adres = malaPaczka ? sklep.AdresWywolaniaMalejPaczki() : sklep.AdresWywolaniaDuzejPaczki();
            Log.Tip("Wywołanie importu z " + adres.Split('?')[0]);
            Log.Tip("Odpowiedź sklepu: " + Wywolania.WywolajStrone(adres));
        }
    }
}
