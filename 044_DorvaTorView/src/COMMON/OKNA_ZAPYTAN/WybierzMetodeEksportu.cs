using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Serwis wyboru metod eksportu przesyłek
    /// </summary>
    public class WybierzMetodeEksportu
    {
        /// <summary>
        /// Stored but not used by either overload; the window is opened with ShowDialog directly.
        /// </summary>
        private IWindowService _windowService;
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="windowService">Serwis okien</param>
        public WybierzMetodeEksportu(IWindowService windowService)
        {
            _windowService = windowService;
        }

        /// <summary>
        /// Wyświetla okno wyboru metody eksportu przesyłki
        /// </summary>
        /// <param name="metody">Lista metod do wyboru</param>
        /// <param name="dodatkoweinformacje">Lista danych dodatkowych do wyświetlenia, oddzielonych znakiem srednika (;).</param>
        /// <returns></returns>
        public MetodaEksportuEnum Wybierz(List<MetodaEksportuEnum> metody, string dodatkoweinformacje)
        {
            // An empty or null list is rejected before any window is shown, so the user never sees
            // a dialog with nothing to pick.
            if (metody == null || !metody.Any())
                throw new System.ArgumentException("Brak podanych metod do wyboru");

            // The enum values are mapped to MetodaEksportu objects, because the dialog shows and
            // returns those objects and not bare enum values.
            var dostepneMetody = metody.Select(x => MetodyEksportu.Instance.GetMetoda(x)).Where(x => x != null).ToList();

            var wybranametoda = Wybierz(dostepneMetody, dodatkoweinformacje);

            //Brak wyboru - zwracana wartość domyślna
            return wybranametoda?.Metoda ?? default(MetodaEksportuEnum);
        }

        /// <summary>
        /// Wyświetla okno wyboru metody eksportu przesyłki
        /// </summary>
        /// <param name="metody">Lista metod do wyboru</param>
        /// <param name="dodatkoweinformacje">Lista danych dodatkowych do wyświetlenia, oddzielonych znakiem srednika (;).</param>
        /// <returns></returns>
        public MetodaEksportu Wybierz(List<MetodaEksportu> metody, string dodatkoweinformacje)
        {
            if (metody == null || !metody.Any())
                throw new System.ArgumentException("Brak podanych metod do wyboru");

            var modelView = new WybierzMetodeEksportuViewModel(metody, dodatkoweinformacje);
            var view = new WybierzMetodeEksportuView(modelView);

            // Blocks until the window closes. The selection is read afterwards, so whatever was
            // selected at close time is returned, including null.
            view.ShowDialog();

            return modelView.WybranaMetodaEksportu;
        }
    }
}
