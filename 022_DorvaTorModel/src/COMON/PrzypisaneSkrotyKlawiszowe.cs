/*
 * Stores the user's keyboard shortcut assignments and expands them into a full list with one entry
 * per shortcut function. ZwrocWszystkieFunkcje walks every FunkcjaSkrotu value except Brak. It
 * reuses the stored entry for each function when one exists, or creates an unassigned one with
 * Key.None and ModifierKeys.None. Each entry's module is set from the numeric range of its
 * function value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class PrzypisaneSkrotyKlawiszowe : INotifyPropertyChanged
    {
        private List<PrzypisanySkrotKlawiszowy> _skróty;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public PrzypisaneSkrotyKlawiszowe()
        {
            Skróty = new List<PrzypisanySkrotKlawiszowy>();
        }

        public List<PrzypisanySkrotKlawiszowy> Skróty
        {
            get => _skróty;
            set
            {
                // Equals on two lists compares references, so assigning a different list with
                // identical contents still raises the event.
                if (Equals(_skróty, value))
                    return;
                _skróty = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Skróty);
            }
        }

        public List<PrzypisanySkrotKlawiszowy> ZwrocWszystkieFunkcje()
        {
            var wynik = new List<PrzypisanySkrotKlawiszowy>();

            // Enum.GetValues returns the values ordered by their numeric value, and the result
            // keeps that order.
            var wszystkieFunkcje = System.Enum.GetValues(typeof(FunkcjaSkrotu)).Cast<FunkcjaSkrotu>().ToList();
            wszystkieFunkcje.Remove(FunkcjaSkrotu.Brak);

            foreach (var funkcja in wszystkieFunkcje)
            {
                // If several stored entries share a function, only the first is used. Stored
                // entries are returned as the same instances, so setting Modul here also changes
                // the objects held in Skróty.
                var skrot = Skróty.FirstOrDefault(x => x.Funkcja == funkcja);

                if (skrot != null)
                {
                    skrot.Modul = PrzypiszModul(funkcja);
                    wynik.Add(skrot);
                    continue;
                }

                wynik.Add(new PrzypisanySkrotKlawiszowy(PrzypiszModul(funkcja),funkcja,new SkrotKlawiaturowy(Key.None, ModifierKeys.None) ));
            }

            return wynik;
        }

        private ModulAplikacji PrzypiszModul(FunkcjaSkrotu funkcja)
        {
            // Ranges map to modules: below 100 Ogolne, 400–499 SubiektGt, 500–599 SubiektNexo,
            // 4400–4499 SubiektGtMagazyn, 5100–5199 SubiektNexoMagazyn. For example, 450 gives
            // SubiektGt, 4420 gives SubiektGtMagazyn, and 150 or 700 falls through to Brak.
            int nrModulu = (int) funkcja;
            if (nrModulu < 100)
                return ModulAplikacji.Ogolne;
            if (nrModulu >= 400 && nrModulu < 500)
                return ModulAplikacji.SubiektGt;
            if (nrModulu >= 500 && nrModulu < 600)
                return ModulAplikacji.SubiektNexo;
            if (nrModulu >= 4400 && nrModulu < 4500)
                return ModulAplikacji.SubiektGtMagazyn;
            if (nrModulu >= 5100 && nrModulu < 5200)
                return ModulAplikacji.SubiektNexoMagazyn;

            return ModulAplikacji.Brak;
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
