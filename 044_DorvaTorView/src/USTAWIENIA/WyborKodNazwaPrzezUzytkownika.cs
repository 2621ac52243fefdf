    /*
     * Asks the user to pick one KodNazwa value from a list, showing each value by its Nazwa in a
     * WybierzObiektViewModel window. Duplicate codes are dropped first, keeping the first value
     * seen for each Kod. The choice is returned as the original KodNazwa object, or null if the
     * window was not saved.
     */
    using DevExpress.Mvvm.Native;
    using DevExpress.Xpf.CodeView;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
    using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    namespace DorvaTor.View.USTAWIENIA
    {
        public class WyborKodNazwaPrzezUzytkownika
        {
            private readonly IWindowService _windowService;

            public WyborKodNazwaPrzezUzytkownika(IWindowService windowService)
            {
                _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            }

            public KodNazwa Wybierz(List<KodNazwa> wartosci)
            {
                // Each value is wrapped so the chooser can show Nazwa while keeping the original
                // object to return.
                var obiektyDoWyboru = GetUnikalnePoKodzie(wartosci)
                    .Select(x => new ObiektDoWyboru()
                    {
                        Obiekt = x,
                        NazwaWyswietlana = x.Nazwa
                    })
                    .Cast<IObiektDoWyboru>()
                    .ToList();

                var viewmodel = new WybierzObiektViewModel("Wybierz usługę dostawy", obiektyDoWyboru);
                _windowService.ShowWindow(viewmodel, "Wybór wartości");
                if (!viewmodel.CzyZapisany)
                {
                    // A window closed without saving yields null, so callers must handle no
                    // choice.
                    return null;
                }

                // Unwrapping works because every offered object was built above as an
                // ObiektDoWyboru around a KodNazwa.
                return (KodNazwa)((ObiektDoWyboru)viewmodel.WybranyObiekt).Obiekt;
            }


            /// <summary>
            /// Keeps list order and the first value for each code: for A/x, B/y, A/z the result is
            /// A/x, B/y. An empty input gives an empty list.
            /// </summary>
            private List<KodNazwa> GetUnikalnePoKodzie(List<KodNazwa> wartosci)
            {
                var result = new List<KodNazwa>();
                foreach (var wartosc in wartosci)
                {
                    if (result.FirstOrDefault(x => x.Kod == wartosc.Kod) == null)
                    {
                        result.Add(wartosc);
                    }
                }
                return result;
            }
        }
    }
