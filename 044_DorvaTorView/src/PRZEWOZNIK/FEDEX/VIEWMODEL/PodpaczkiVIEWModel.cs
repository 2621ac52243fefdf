/*
 * Backs the FedEx sub-package editing form. The caller's list is kept as ZapisanePaczki, while a
 * serialization clone of it becomes WyswietlonePaczki, the collection the form edits. The
 * base-class hooks overridden here remove, duplicate and overwrite entries in that collection and
 * report its count and total weight. Only Zatwierdzone copies the displayed entries into a new
 * ZapisanePaczki list, so the caller's list object is never altered by edits.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL
{
    public class PodpaczkiVIEWModel : FormularzListuViewModelBase
    {
        private List<RekordPaczkiFedEx> wczytanePaczki;
        /// <summary>
        /// The Equals check skips redundant change notifications. For lists this is reference
        /// equality, so assigning a new list with equal contents still raises the event.
        /// </summary>
        public List<RekordPaczkiFedEx> WczytanePaczki
        {
            get => wczytanePaczki;
            set
            {
                if (Equals(wczytanePaczki, value))
                {
                    return;
                }
                wczytanePaczki = value;
                RaisePropertyChanged(nameof(WczytanePaczki));
            }
        }

        private List<RekordPaczkiFedEx> zapisanePaczki;
        /// <summary>
        /// The committed result, read after confirmation. It starts as the caller's own list and is
        /// replaced, not mutated, by Zatwierdzone.
        /// </summary>
        public List<RekordPaczkiFedEx> ZapisanePaczki
        {
            get => zapisanePaczki;
            set
            {
                if (Equals(zapisanePaczki, value))
                {
                    return;
                }
                zapisanePaczki = value;
                RaisePropertyChanged(nameof(ZapisanePaczki));
            }
        }

        private ObservableCollection<RekordPaczkiFedEx> wyswietlonePaczki;
        /// <summary>
        /// The working copy bound to the form. All removals and duplicates act on it only.
        /// </summary>
        public ObservableCollection<RekordPaczkiFedEx> WyswietlonePaczki
        {
            get => wyswietlonePaczki;
            set
            {
                if (Equals(wyswietlonePaczki, value))
                {
                    return;
                }
                wyswietlonePaczki = value;
                RaisePropertyChanged(nameof(WyswietlonePaczki));
            }
        }

        private RekordPaczkiFedEx wybranaPaczka;
        /// <summary>
        /// The row chosen in the form, null when none is chosen. NadpiszPaczkeZeSlwonika and
        /// DuplikujWybranaPodpaczke dereference it, and SprawdzCzyWybranoPodpaczke reports whether
        /// one is set.
        /// </summary>
        public RekordPaczkiFedEx WybranaPaczka
        {
            get => wybranaPaczka;
            set
            {
                if (Equals(wybranaPaczka, value))
                {
                    return;
                }
                wybranaPaczka = value;
                RaisePropertyChanged(nameof(WybranaPaczka));
            }
        }


        private ObservableCollection<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPaczki> rodzajePaczki;
        /// <summary>
        /// Choice list holding every RodzajPaczki member, filled once in the constructor.
        /// </summary>
        public ObservableCollection<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPaczki> RodzajePaczki
        {
            get => rodzajePaczki;
            set
            {
                if (Equals(rodzajePaczki, value))
                {
                    return;
                }
                rodzajePaczki = value;
                RaisePropertyChanged(nameof(RodzajePaczki));
            }
        }


        public PodpaczkiVIEWModel(List<RekordPaczkiFedEx> paczkiZListu,
            bool czyTrybPodgladu,
            ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan,
            string komunikaty, IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
            : base(stan, czyTrybPodgladu, komunikaty, sloPaczek, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            // Editing is allowed exactly when the form is not opened in preview mode.
            CzyTrybEdycji = !czyTrybPodgladu;
            RodzajePaczki = EnumExtension.GetObservableCollection<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPaczki>();
            // ZapisanePaczki keeps the caller's list while the form works on a clone. Discarding
            // the form therefore leaves the caller's packages untouched.
            ZapisanePaczki = paczkiZListu;
            var klonZListu = Model.COMON.Serializacja.KlonujSerializujac(paczkiZListu);
            WyswietlonePaczki = CollectionExtension.ToObservableCollection(klonZListu);

        }


        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The guard makes the call a no-op on an empty collection instead of RemoveAt(-1)
            // throwing.
            if (WyswietlonePaczki.Any())
            {
                WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count - 1);
            }
        }

        protected override void UsunWybranaPaczke()
        {
            // ObservableCollection.Remove returns false and changes nothing when the item is null
            // or absent.
            this.WyswietlonePaczki.Remove(WybranaPaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            //Dodawanie paczek nie jest obsługiwane w Fedex, gdyż trzeba przy wczytywaniu wniosku podawać wszystkie paczki
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // No validation runs, so confirming always succeeds.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // ToList builds a new list holding the same package objects. Edits to displayed rows
            // after confirmation therefore also show in ZapisanePaczki.
            ZapisanePaczki = WyswietlonePaczki.ToList();
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // A null collection counts as zero packages.
            return WyswietlonePaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // The weights of all displayed rows are summed, e.g. 1.5, 2 and 0.5 kg give 4.0. A
            // null collection gives 0.
            return WyswietlonePaczki?.Sum(x => x.Waga) ?? 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // A dictionary entry with zero or negative weight keeps the package's current weight,
            // while the three dimensions are always overwritten.
            if (wartosc.Waga > 0)
            {
                WybranaPaczka.Waga = wartosc.Waga;
            }
            WybranaPaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
            WybranaPaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
            WybranaPaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // The result of KlonujSerializujac is added rather than WybranaPaczka itself, so the
            // new row is not the same reference as the selected one.
            var kopia = Model.COMON.Serializacja.KlonujSerializujac(WybranaPaczka);
            WyswietlonePaczki.Add(kopia);
        }
    }
}
