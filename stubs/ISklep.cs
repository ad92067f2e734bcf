// Stand-in of the host program's plug-in interfaces and data classes: the host can't be had here.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SynchronizatorECommerce2Ksiegowy
{
    public interface ISklep
    {
        bool ObslugujeEksportTowarow();
        bool ObslugujeImportTowarow();
        System.Drawing.Size? MaksymalnyRozmiarZdjecia();
        String AdresWywolaniaMalejPaczki();
        String AdresWywolaniaDuzejPaczki();
        String AdresSprawdzanieLicencjiSklepu();
        String AdresFTPWrzuceniaMalejPaczki();
        String AdresFTPWrzuceniaDuzejPaczki();
        String AdresFTPWrzuceniaPlikow();
        String AdresSynchronizacji();
        String AdresFTPWrzuceniaCSV();
        string AdresWywolaniaPobieraniaZamowien();
        string AdresFTPPobieraniaZamowien();
        string AdresPotwierdzeniaZamowienia(String id);
        List<Control> PobierzListeUstawien();
        String AdresSklepuDoPrzyciskuOProgramie();
        String NazwaSklepu();
        String Wersja();
        void Wersja(String wersja);
        Dictionary<string, string> RodzajePlatnosci();
        string AdresSynchronizacjiProvidera(string provider);
        string ITranslacjaDuzaPaczka();
        string ITranslacjaMalaPaczka();
        string AdresWysylaniaBledow(string idzamowienia, string trescbledu);
        void ZaimportujDużąPaczkęNaSklepie(string nazwaPliku);
        List<string> PobierzListeZdjec();
        void PobierzZamowienia();
        void ZaimportujMałąPaczkęNaSklepie(string nazwaPliku);
        bool ImportZdjecPoStronieSklepu();
        bool WymagaDużejPaczki();
        bool ObsługujePobieranieZamówień();
        bool AdresSklepuBezFormatowania();
        void ZmienStatusyZamowien(List<ZamowienieGlobal> listaZamowien);
        string AdresZmianyStatusuZamowienia(string id);
        bool ObsługujeSynchronizacjęStatusówZamówień();
        bool ObsługujePobieranieDostaw();
        List<string> PobierzDostawy();
        void UsunProducentow();
        void UsunKategorie();
        void UsunTowary();
        void UsunZdjecia();
        bool ObsługujePobieraniePlatnosci();
        List<string> PobierzPlatnosci();
        bool ObsługujePobieranieKategorii();
        List<string> PobierzListeKateogrii();
        bool WymagaCechDlaMalejpaczki();
        List<Towar> PobierzTowary();
    }

    public interface ITabTest
    {
        void PrzeładujFormatke();
        bool TestujCechyIPola(Testowanie testowanie);
        void ZapiszDodatkoweUstawienia();
        void WczytajDodatkoweUstawienia();
        String NazwaProvidera();
        void NazwaProvidera(String nazwa);
    }

    public class ZamowienieGlobal
    {
    }

    public class Towar
    {
    }
}
