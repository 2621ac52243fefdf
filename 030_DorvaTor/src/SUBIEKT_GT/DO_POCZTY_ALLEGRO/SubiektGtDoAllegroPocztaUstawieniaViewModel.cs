/*
 * View model for a settings screen. On construction it loads SubiektGtDoAllegroPocztaUstawienia
 * from its settings file and fills the list of three selectable channel types. Two commands open a
 * dialog for picking Subiekt GT custom field definitions, one for the user id and one for the
 * purchase act id. Each command is enabled only while its matching boolean flag in Ustawienia is
 * set. PrzedZapisem writes the whole Ustawienia object back to the file.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using PropertyChanged;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    public class SubiektGtDoAllegroPocztaUstawieniaViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IDefinicjePolWlasnychSubiektGt _subiekt;

        /// <summary>
        /// Replacing Ustawienia also raises change notifications for both command properties, so
        /// bindings fetch new commands whose CanExecute reads the new object.
        /// </summary>
        [AlsoNotifyFor(nameof(KonfiguracjaPolIdUzytkownika), nameof(KonfiguracjaPolIdAktuZakupowego))]
        public SubiektGtDoAllegroPocztaUstawienia Ustawienia { get; set; }

        /// <summary>
        /// Channel types offered for selection, in the order WebApi, Ms, RestApi.
        /// </summary>
        public ObservableCollection<RelatedToAllegroChannelType> DostepneKanaly { get; set; }

        public SubiektGtDoAllegroPocztaUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, IDefinicjePolWlasnychSubiektGt subiekt)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _subiekt = subiekt;

            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU);

            DostepneKanaly = new ObservableCollection<RelatedToAllegroChannelType>()
            {
                RelatedToAllegroChannelType.WebApi,
                RelatedToAllegroChannelType.Ms,
                RelatedToAllegroChannelType.RestApi,
            };
        }

        public ICommand KonfiguracjaPolIdUzytkownika
        {
            get
            {
                // A new RelayCommand is built on every read of the property, and its CanExecute
                // delegate reads the flag on whatever Ustawienia currently holds.
                return new RelayCommand(this.KonfiguracjaPolIdUzytkownikaExecute, this.CanKonfiguracjaPolIdUzytkownikaExecute);
            }
        }

        public bool CanKonfiguracjaPolIdUzytkownikaExecute()
        {
            return Ustawienia.IdUzytkownikaZPolaWlasnego;
        }

        public void KonfiguracjaPolIdUzytkownikaExecute()
        {
            // With no Subiekt GT connection, the KomunikatException carries a message for the user
            // instead of a null dereference.
            if (_subiekt == null)
            {
                throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");
            }

            // Fetches definitions for document type Other with any field type, then keeps only
            // number, SQL, dictionary and text fields as candidates.
            var polaWlasneSubiektGt = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Dowolne).Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Liczba || x.Typ == TypPolaWlasnegoSubiektGT.SQL || x.Typ == TypPolaWlasnegoSubiektGT.Slownikowe || x.Typ == TypPolaWlasnegoSubiektGT.Tekstowe).ToList();
            // GetRange over the full count gives a shallow copy, so changes made inside the dialog
            // do not reach the stored list unless the user saves.
            var zapisanePola = Ustawienia.IdUzytkownikaZPolaWlasnegoPola.GetRange(0, Ustawienia.IdUzytkownikaZPolaWlasnegoPola.Count);

            var viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(polaWlasneSubiektGt, zapisanePola);
            var view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);

            // ShowDialog blocks until the window closes, so CzyZapisany is read only after the
            // user has finished.
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                // The selection is copied into a new list that replaces the stored one, and
                // nothing is written to disk until PrzedZapisem runs.
                Ustawienia.IdUzytkownikaZPolaWlasnegoPola = viewModel.WybranePola.ToList();
            }
        }

        public ICommand KonfiguracjaPolIdAktuZakupowego
        {
            get
            {
                return new RelayCommand(this.KonfiguracjaPolIdAktuZakupowegoExecute, CanKonfiguracjaPolIdAktuZakupowegoExecute);
            }
        }

        public bool CanKonfiguracjaPolIdAktuZakupowegoExecute()
        {
            return Ustawienia.IdAktuZakupowegoZPolaWlasnego;
        }

        /// <summary>
        /// Same flow as the user id dialog, but it reads and replaces
        /// IdAktuZakupowegoZPolaWlasnegoPola.
        /// </summary>
        public void KonfiguracjaPolIdAktuZakupowegoExecute()
        {
            if (_subiekt == null)
            {
                throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");
            }

            var polaWlasneSubiektGt = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Dowolne).Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Liczba || x.Typ == TypPolaWlasnegoSubiektGT.SQL || x.Typ == TypPolaWlasnegoSubiektGT.Slownikowe || x.Typ == TypPolaWlasnegoSubiektGT.Tekstowe).ToList();
            var zapisanePola = Ustawienia.IdAktuZakupowegoZPolaWlasnegoPola.GetRange(0, Ustawienia.IdAktuZakupowegoZPolaWlasnegoPola.Count);

            var viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(polaWlasneSubiektGt, zapisanePola);
            var view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);

            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.IdAktuZakupowegoZPolaWlasnegoPola = viewModel.WybranePola.ToList();
            }
        }

        /// <summary>
        /// Persists the current settings, including any field lists chosen in the dialogs, and
        /// always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(this.Ustawienia);

            return true;
        }
    }
}
