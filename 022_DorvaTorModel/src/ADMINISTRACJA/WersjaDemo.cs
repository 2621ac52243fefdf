/*
 * Switches the application between a demo registration and key-based licensing by updating the
 * shared AdminPrefs.Instance settings. Rejestruj gets a demo id from Licencja.RejestruDemo and
 * saves it with the email. Only when that id is positive does it replace the DorvaTor and Allegro
 * licences and refresh the available features. WyrejestrujDemo clears the demo data, saves, and
 * rebuilds both licences from the stored licence keys.
 */
using System;

using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;

using DorvaTor.Model.LICENCJA;

namespace DorvaTor.Model.ADMINISTRACJA
{
  public class WersjaDemo
  {
    public static bool Rejestruj(DaneRejestrowe demo, string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
    {
      // The returned id goes into demo and into the settings even when it is zero or negative, so
      // a failed registration still overwrites any earlier demo id.
      demo.Id = Licencja.RejestruDemo(demo);
      AdminPrefs.Instance.IdDemo = demo.Id;
      AdminPrefs.Instance.EmailDemo = demo.Email;
      AdminPrefs.Instance.Zapisz();

      if (demo.Id > 0)
      {
        AdminPrefs.Instance.LicencjaDorvaTor = new Licencja(AdminPrefs.Instance.IdDemo, AdminPrefs.Instance.EmailDemo, RodzinaProduktu.DorvaTor, nazwaProgramu, wersjaProgramu, dataPublikacji);
        AdminPrefs.Instance.LicencjaAllegro = new Licencja(AdminPrefs.Instance.IdDemo, AdminPrefs.Instance.EmailDemo, RodzinaProduktu.Allegro, nazwaProgramu, wersjaProgramu, dataPublikacji);

        // This runs only after both licences are replaced, so the feature set reflects the new
        // licences.
        AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
      }

      return demo.Id > 0;
    }

    public static bool WyrejestrujDemo(string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji)
    {
      AdminPrefs.Instance.IdDemo = 0;
      AdminPrefs.Instance.EmailDemo = string.Empty;
      AdminPrefs.Instance.Zapisz();

      AdminPrefs.Instance.LicencjaDorvaTor = new Licencja(AdminPrefs.Instance.KluczLicencyjny, nazwaProgramu, wersjaProgramu, dataPublikacji);
      AdminPrefs.Instance.LicencjaAllegro = new Licencja(AdminPrefs.Instance.KluczLicencyjnyAllegro, nazwaProgramu, wersjaProgramu, dataPublikacji);

      AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
      
      // Unregistering always reports success.
      return true;
    }
  }
}
