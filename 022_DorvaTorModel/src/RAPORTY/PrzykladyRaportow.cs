/*
 * Builds five ready-made report definitions, each made of a name, a description, an access level
 * and raw SQL text. GetRaporty calls one private or public factory per report and gathers the
 * results. Each factory creates a fresh Raport, which already carries audit data for the logged-in
 * user, and then fills in its fields. The SQL is stored as text, and nothing here runs it.
 */
using System.Collections.Generic;
using DorvaTor.Model.RAPORTY.ENUMS;

namespace DorvaTor.Model.RAPORTY
{
  public static class PrzykladyRaportow
  {
    public static List<Raport> GetRaporty()
    {
      var l = new List<Raport>();

      // Reports appear in the list in the order they are added here, so reordering these calls
      // changes the order callers see.
      l.Add(RaportKompletacji());
      l.Add(RaportKompletacjaUzytkownikow());
      l.Add(RaportPrzygotowanieListowNaDzien());
      l.Add(RaportPrzygotowanieListowNaMiesiac());
      l.Add(RaportAllegroLogListu());

      return l;
    }

    static Raport RaportKompletacji()
    {
      var re = new Raport();
      // Sets the same level that the Raport constructor already gives by default, so the access
      // level stays fixed here even if that default changes.
      re.Dostep = PoziomDostepuRaportu.Poziom01;

      re.Nazwa = "Kompletacje z 30 dni";
      re.Opis = "Raport wyświetla listę wykonanych kompletacji (zakończoncy hi porzuconych z ostatnich 30 dni";

      // Each date is turned into zero-padded text as dd.mm.yyyy hh:mm:ss by adding 100 and taking
      // two characters from position 2. For example, day 7 gives 107, which gives "07". Only
      // sessions started in the last 30 days are returned, with the highest ID first.
      re.ZapytanieSql = @"SELECT 
    a.ID, 
    
	substring(100+extract(day from a.DATA_UTWORZENIA) from 2 for 2)||'.'||
	substring(100+extract(month from a.DATA_UTWORZENIA) from 2 for 2)||'.'||
	extract(year from a.DATA_UTWORZENIA)||' '||
	substring(100+extract(hour from a.DATA_UTWORZENIA) from 2 for 2)||':'||
	substring(100+extract(minute from a.DATA_UTWORZENIA) from 2 for 2)||':'||	
	substring(100+extract(second from a.DATA_UTWORZENIA) from 2 for 2) AS DATA_UTWORZENIA,
	
    
	a.ID_UZYT_WPR AS OPERATOR_ID, 
	(SELECT u.LOGIN FROM UZYTKOWNIK u WHERE u.ID = a.ID_UZYT_WPR) AS OPERATOR,
	
	a.NAZWA_BAZY AS ZRODLO_BAZA, 
	a.PMS AS ZRODLO, 
	a.ID_EXT AS ZRODLO_ID, 
	a.NUMER_PMS AS ZRODLO_NUMER,
	
	substring(100+extract(day from a.DATA_ROZPOCZECIA) from 2 for 2)||'.'||
	substring(100+extract(month from a.DATA_ROZPOCZECIA) from 2 for 2)||'.'||
	extract(year from a.DATA_ROZPOCZECIA)||' '||
	substring(100+extract(hour from a.DATA_ROZPOCZECIA) from 2 for 2)||':'||
	substring(100+extract(minute from a.DATA_ROZPOCZECIA) from 2 for 2)||':'||	
	substring(100+extract(second from a.DATA_ROZPOCZECIA) from 2 for 2) AS DATA_ROZPOCZECIA, 
	
	substring(100+extract(day from a.DATA_ZAKONCZENIA) from 2 for 2)||'.'||
	substring(100+extract(month from a.DATA_ZAKONCZENIA) from 2 for 2)||'.'||
	extract(year from a.DATA_ZAKONCZENIA)||' '||
	substring(100+extract(hour from a.DATA_ZAKONCZENIA) from 2 for 2)||':'||
	substring(100+extract(minute from a.DATA_ZAKONCZENIA) from 2 for 2)||':'||	
	substring(100+extract(second from a.DATA_ZAKONCZENIA) from 2 for 2) AS DATA_ZAKONCZENIA, 
	
	a.CZAS_TRWANIA, 
	a.CZY_ZAKONCZONA, 
	a.LICZBA_RESETOW, 
	a.LICZBA_BLEDOW, 
	a.LICZBA_POZYCJI, 
	a.LICZBA_NADMIAROWYCH, 
	a.LICZBA_SKANOW
	
FROM KOMPLETACJA a
WHERE a.DATA_ROZPOCZECIA >= dateadd (-30 day to current_date)
ORDER BY a.ID DESC";

      return re;
    }

    public static Raport RaportKompletacjaUzytkownikow()
    {
      var re = new Raport();
      re.Dostep = PoziomDostepuRaportu.Poziom01;

      re.Nazwa = "Kompletacja użytkowników";
      re.Opis = "Raport wyświetla czas spędzony przy kompletacji przez poszczególnych użytkowników";

      // Groups sessions by user and by start day within the last 30 days. The summed duration is
      // shown three times: as the raw sum, divided by 60 and divided by 3600. For example, a sum
      // of 7200 gives 7200, 120 and 2. ORDER BY 1 DESC puts the newest day first. The OPERATOR_IUD
      // alias is kept as written.
      re.ZapytanieSql = @"SELECT cast(a.DATA_ROZPOCZECIA as date) AS DATA_ROZPOCZECIA,
    a.ID_UZYT_WPR AS OPERATOR_IUD,
(SELECT u.LOGIN FROM UZYTKOWNIK u  WHERE u.ID = a.ID_UZYT_WPR) AS OPERATOR,
    COUNT(*) AS LICZBA_KOMPLETACJI,
    SUM(a.CZAS_TRWANIA) AS CZAS_S,
    SUM(a.CZAS_TRWANIA) / 60 AS CZAS_M,
    SUM(a.CZAS_TRWANIA) / 3600 AS CZAS_H,
    SUM(a.LICZBA_POZYCJI) AS LICZBA_POZYCJI

FROM KOMPLETACJA a
WHERE a.DATA_ROZPOCZECIA >= dateadd (-30 day to current_date)
GROUP BY 
    a.ID_UZYT_WPR,
    cast(a.DATA_ROZPOCZECIA as date)
ORDER BY 1 DESC";
      return re;
    }

    public static Raport RaportPrzygotowanieListowNaDzien()
    {
      var re = new Raport();
      re.Dostep = PoziomDostepuRaportu.Poziom01;

      re.Nazwa = "Przygotowanie listów przez użytkowników (dzień)";
      re.Opis = "Raport wyświetla liczbę przygotowanych listów przez każdego operatora w rozbiciu na dzień";

      // Counts LIST rows per user and per export day within the last 30 days, with the newest day
      // first.
      re.ZapytanieSql = @"SELECT
cast(list.DATA_EKSPORTU as date) AS DATA
,list.ID_UZYT_WPR AS ID_UZYT
,(SELECT u.LOGIN FROM UZYTKOWNIK u WHERE u.ID = list.ID_UZYT_WPR) AS LOGIN_UZYT
,COUNT(*) AS ILOSC
FROM LIST list
WHERE
list.DATA_EKSPORTU >= dateadd (-30 day to current_date)
GROUP BY
list.ID_UZYT_WPR
,cast(list.DATA_EKSPORTU as date)
ORDER BY 1 DESC";

      return re;
    }

    public static Raport RaportPrzygotowanieListowNaMiesiac()
    {
      var re = new Raport();
      re.Dostep = PoziomDostepuRaportu.Poziom01;

      re.Nazwa = "Przygotowanie listów przez użytkowników (m-c)";
      re.Opis = "Raport wyświetla liczbę przygotowanych listów przez każdego operatora w rozbiciu na miesiąc";

      // Has no date window. It counts only rows with AKTYWNY = '1', grouped by year, month and
      // user. ORDER BY 1 DESC sorts only by year, so the order of months within a year is left to
      // the database.
      re.ZapytanieSql = @"SELECT
    EXTRACT(YEAR FROM list.DATA_EKSPORTU) AS ROK
    ,EXTRACT(Month FROM list.DATA_EKSPORTU) AS MIESIAC
    ,list.ID_UZYT_WPR AS ID_UZYT
    ,(SELECT u.LOGIN FROM UZYTKOWNIK u WHERE u.ID = list.ID_UZYT_WPR) AS LOGIN_UZYT
    ,COUNT(*) AS ILOSC
FROM LIST list
WHERE
    list.AKTYWNY = '1'
    
GROUP BY
    list.ID_UZYT_WPR
    ,EXTRACT(Month FROM list.DATA_EKSPORTU)
    ,EXTRACT(YEAR FROM list.DATA_EKSPORTU)
ORDER BY 1 DESC";

      return re;
    }
    
    public static Raport RaportAllegroLogListu()
    {
      var re = new Raport();
      re.Dostep = PoziomDostepuRaportu.Poziom01;

      re.Nazwa = "Log przekazywania nr LP do Allegro";
      re.Opis = "Raport wyświetla listę zapisów związanych z przekazywaniem numerów listó do serwisu Allegro.pl";

      // Returns every row of the log table with no filter, with the highest ID first.
      re.ZapytanieSql = @"SELECT 
	a.ID, 
	a.DATA_UTWORZENIA,
	a.ID_FORM, 
	a.ID_FORM_REST, 
	a.ID_KONTA, 
	a.ID_SELLER, 
	a.ID_LIST, 
	a.NR_LIST, 
	a.METODA, 
	a.STATUS, 
	a.STATUS_OPIS
FROM ALLEGRO_LOG_LISTU a  
ORDER by 1 desc";

      return re;
    }
  }
}
