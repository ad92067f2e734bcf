// Stand-in of the host program's settings, test progress and log: the host can't be had here.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SynchronizatorECommerce2Ksiegowy
{
    public static class Konfiguracja
    {
        public static string AdresSklepu;
        public static string SerwerFTP;
        public static string LoginFTP;
        public static string HasloFTP;
        public static string Prowajder;
        public static string KatalogWybranegoProfilu;

        // Values of the settings tab's CustomTextBox fields, under each control's Name.
        public static Dictionary<string, string> Ustawienia = new Dictionary<string, string>();

        public static string PelnyAdresSklepuHttp
        {
            get { return AdresSklepu; }
        }

        public static string PobierzKlucz(string nazwaPola)
        {
            foreach (KeyValuePair<string, string> pole in Ustawienia)
            {
                if (pole.Key.EndsWith(nazwaPola ?? "_Klucz"))
                    return pole.Value;
            }
            return "";
        }
    }

    public class Testowanie
    {
        private string status;
        private string log;

        public string Status
        {
            get { return status; }
            set { status = value; SynchronizatorECommerce2Ksiegowy.Log.Tip(value); }
        }

        public string Log
        {
            get { return log; }
            set { log = value; SynchronizatorECommerce2Ksiegowy.Log.Tip(value); }
        }

        public void Fail()
        {
            SynchronizatorECommerce2Ksiegowy.Log.Tip("Test nie powiódł się");
        }
    }

    public static class Log
    {
        public static TextBox Okno;

        public static void Tip(string tekst)
        {
            string linia = DateTime.Now.ToString("HH:mm:ss") + " " + tekst;
            Console.WriteLine(linia);
            if (Okno != null)
                Okno.AppendText(linia + Environment.NewLine);
        }
    }
}
