/*
 * Holds an application's name, version, build date and process start time. It is filled either
 * through the setters or all at once from an assembly.
 */
using System;
using System.Reflection;
using DorvaTor.Model.UTILS;

namespace DorvaTor.Model.ADMINISTRACJA
{
  public class DaneAplikacji
  {
    public DaneAplikacji()
    {
    }

    public DaneAplikacji(Assembly assembly)
    {
      Nazwa = assembly.GetName().Name;
      Wersja = assembly.GetName().Version.ToString();
      DataPublikacji = DataPublikacjiAplikacji.GetBuildDateTime(assembly);
      // This is the start time of the current process converted to UTC, so it marks when the
      // application began running, not when this object was created.
      DataUruchomienia = System.Diagnostics.Process.GetCurrentProcess().StartTime.ToUniversalTime();
    }

    public string Nazwa { get; set; }
    public string Wersja { get; set; }
    public DateTime DataPublikacji { get; set; }

    public DateTime DataUruchomienia { get; set; }
    
  }
}
