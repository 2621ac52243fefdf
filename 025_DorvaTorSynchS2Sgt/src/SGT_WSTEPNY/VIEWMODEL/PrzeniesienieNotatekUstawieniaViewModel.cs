/*
 * Prepares a PrzeniesienieNotatekUstawienia object for editing. It offers the given fields as
 * DostepnePolaWlasne and re-points the saved PoleTekstoweDoZapisuUwag at the entry of that list
 * with the same Nazwa. WyswietlOknoUstawienMapowania opens a MapowanieWartosciViewModel window
 * through the injected IWindowService, starting from the current ZamieniajTekstWartosci. It copies
 * the edited mappings back only when that window reports CzyZapisany. PrzedZapisem adds no check
 * of its own.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KONFIGURACJA;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class PrzeniesienieNotatekUstawieniaViewModel : UstawieniaViewModelBase
    {
        #region Fields

        private readonly IWindowService _windowService;
        private IMessageBoxService _messageService;

        private ObservableCollection<PoleWlasneSubiektGT> dostepnePolaWlasne;
        private PrzeniesienieNotatekUstawienia ustawienia;

        #endregion Fields

        #region Constructors


        /// <summary>
        /// ustawienia and dostepnePolaWlasne must not be null, because both are read in the body. A
        /// saved field whose Nazwa has no match in the list becomes null.
        /// </summary>
        public PrzeniesienieNotatekUstawieniaViewModel(PrzeniesienieNotatekUstawienia ustawienia , List<PoleWlasneSubiektGT> dostepnePolaWlasne , IWindowService windowService , IMessageBoxService messageService)
        {
            Ustawienia = ustawienia;
            _windowService = windowService;
            _messageService = messageService;
            DostepnePolaWlasne = dostepnePolaWlasne.ToObservableCollection();
            if (Ustawienia.PoleTekstoweDoZapisuUwag != null)
            {
                Ustawienia.PoleTekstoweDoZapisuUwag = DostepnePolaWlasne.FirstOrDefault(x => x.Nazwa == Ustawienia.PoleTekstoweDoZapisuUwag.Nazwa);
            }
        }

        #endregion Constructors

        #region Properties

        public ObservableCollection<PoleWlasneSubiektGT> DostepnePolaWlasne
        {
            get => dostepnePolaWlasne;
            set
            {
                if (Equals(dostepnePolaWlasne, value))
                {
                    return;
                }
                dostepnePolaWlasne = value;

                RaisePropertyChanged(nameof(DostepnePolaWlasne));
            }
        }
     
        public PrzeniesienieNotatekUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;

                // The command getter builds a new RelayCommand on each read, so raising its name
                // makes a bound control fetch a fresh command.
                RaisePropertyChanged(nameof(WyswietlOknoUstawienMapowania));
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ICommand WyswietlOknoUstawienMapowania =>
                       new RelayCommand(WyswietlOknoUstawienMapowaniaExecute, () => true);

        /// <summary>
        /// Hands the current ZamieniajTekstWartosci to the mapping view model and reads CzyZapisany
        /// once ShowWindow returns. When CzyZapisany is false the settings keep their old list.
        /// When it is true they get a new List built from WyswietloneMapowania.
        /// </summary>
        public void WyswietlOknoUstawienMapowaniaExecute()
        {
            var viewmodel = new MapowanieWartosciViewModel(Ustawienia.ZamieniajTekstWartosci);
            _windowService.ShowWindow(viewmodel, "S2SGT - zmiana treści notatki");
            if (viewmodel.CzyZapisany)
            {
                Ustawienia.ZamieniajTekstWartosci = viewmodel.WyswietloneMapowania.ToList();
            }
        }

        #endregion Properties

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
