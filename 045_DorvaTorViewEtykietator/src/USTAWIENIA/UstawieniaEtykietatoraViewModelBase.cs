/*
 * Abstract base for settings view models that need a window service and a message service. It
 * provides KonfigurjListeKolumn, which opens a column picker on a copy of the saved list. The
 * picker's selection is returned only when the picker reports it was saved; otherwise the original
 * list comes back.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using System.Collections.Generic;
    using System.Data;
    using COMMON.BASE;
    using Model.INTERFEJSY;

    public abstract class UstawieniaEtykietatoraViewModelBase : UstawieniaViewModelBase
    {
        private IMessageBoxService _messageService;
        private IWindowService _windowService;

        /// <summary>
        /// The services go through private setters that raise change notifications. No null check
        /// is made here.
        /// </summary>
        public UstawieniaEtykietatoraViewModelBase(IWindowService windowService, IMessageBoxService messageService)
        {
            WIndowServiceHandler = windowService;
            MessageService = messageService;
        }

        protected IMessageBoxService MessageService
        {
            get { return _messageService; }
            private set
            {
                if (Equals(_messageService, value))
                    return;

                _messageService = value;
                OnPropertyChanged(nameof(MessageService));
            }
        }

        protected IWindowService WIndowServiceHandler
        {
            get { return _windowService; }
            private set
            {
                if (Equals(_windowService, value))
                    return;

                _windowService = value;
                OnPropertyChanged(nameof(WIndowServiceHandler));
            }
        }

        public List<string> KonfigurjListeKolumn(List<DataColumn> dostepne, List<string> zapisane)
        {
            // GetRange over the whole list makes a separate copy, so edits made in the picker
            // cannot alter zapisane when the picker is cancelled. A null zapisane throws here.
            var listaRobocza = zapisane.GetRange(0, zapisane.Count);
            var viewModel = new WyborKolumnViewModel(dostepne, listaRobocza, MessageService);
            WIndowServiceHandler.ShowWindow(viewModel, "Wybór kolumn");

            // When the picker is not saved, the caller gets back the same list instance it passed
            // in.
            if (viewModel.CzyZapisany)
                return viewModel.WybraneKolumny;

            return zapisane;
        }
    }
}
