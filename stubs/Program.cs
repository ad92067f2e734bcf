// Stand-in of the host program that loads the plug-in; its Main is the start. The host can't be had here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Solex;

namespace SynchronizatorECommerce2Ksiegowy
{
    public static class Program
    {
        public static ISklep ProviderSklepowy;

        public static ISklep ZaladujWtyczke()
        {
            Assembly wtyczka = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CstoreSklep.dll"));
            ProviderSklepowy = (ISklep)Activator.CreateInstance(wtyczka.GetTypes().First(typeof(ISklep).IsAssignableFrom));
            return ProviderSklepowy;
        }

        public static bool TestujUstawienia(Control zakladka, Testowanie testowanie)
        {
            if (!((ITabTest)zakladka).TestujCechyIPola(testowanie))
                return false;
            foreach (CustomTextBox pole in zakladka.Controls.OfType<CustomTextBox>())
                Konfiguracja.Ustawienia[pole.Name] = pole.TextBox;
            return true;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            ISklep sklep = ZaladujWtyczke();
            Konfiguracja.KatalogWybranegoProfilu = args[0].TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Konfiguracja.Prowajder = args[1];

            Form okno = new Form { Text = sklep.NazwaSklepu(), Width = 900, Height = 600 };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            Log.Okno = new TextBox { Dock = DockStyle.Bottom, Height = 260, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            okno.Controls.Add(panel);
            okno.Controls.Add(Log.Okno);

            List<Control> zakladki = sklep.PobierzListeUstawien();
            foreach (Control zakladka in zakladki)
            {
                ((ITabTest)zakladka).NazwaProvidera(args[1]);
                panel.Controls.Add(zakladka);
                panel.SetFlowBreak(zakladka, true);
            }
            Przycisk(panel, "Testuj ustawienia", true, () => zakladki.ForEach(zakladka => TestujUstawienia(zakladka, new Testowanie())));
            Przycisk(panel, "Wyślij małą paczkę", sklep.ObslugujeImportTowarow(), () => sklep.ZaimportujMałąPaczkęNaSklepie(sklep.ITranslacjaMalaPaczka()));
            Przycisk(panel, "Wyślij dużą paczkę", sklep.ObslugujeImportTowarow(), () => sklep.ZaimportujDużąPaczkęNaSklepie(sklep.ITranslacjaDuzaPaczka()));
            Przycisk(panel, "Pobierz zamówienia", sklep.ObsługujePobieranieZamówień(), sklep.PobierzZamowienia);
            Przycisk(panel, "Lista zdjęć", true, () => sklep.PobierzListeZdjec().ForEach(Log.Tip));
            Przycisk(panel, "Usuń producentów", true, sklep.UsunProducentow);
            Przycisk(panel, "Usuń kategorie", true, sklep.UsunKategorie);
            Przycisk(panel, "Usuń towary", true, sklep.UsunTowary);
            Przycisk(panel, "Usuń zdjęcia", true, sklep.UsunZdjecia);

            Log.Tip(sklep.NazwaSklepu() + " " + sklep.AdresSklepuDoPrzyciskuOProgramie());
            Log.Tip("Rodzaje płatności: " + string.Join(", ", sklep.RodzajePlatnosci().Keys));
            Application.Run(okno);
        }

        private static void Przycisk(Control panel, string tekst, bool aktywny, Action akcja)
        {
            Button przycisk = new Button { Text = tekst, Enabled = aktywny, AutoSize = true };
            przycisk.Click += (s, e) =>
            {
                try
                {
                    akcja();
                }
                catch (Exception ex)
                {
                    Log.Tip("Błąd: " + ex.Message);
                }
            };
            panel.Controls.Add(przycisk);
        }
    }
}
