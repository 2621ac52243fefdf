using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.KONTENERY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// Okno dodania lub edycji typu nośnika. Edytowana jest kopia typu; do bazy trafia dopiero
    /// przy Zapisz, a CzyZapisany mówi wywołującemu, czy zapis nastąpił.
    /// </summary>
    public class TypNosnikaViewModel : UstawieniaViewModelBase
    {
        private readonly IHistoriaNosniki _baza;
        private readonly IMessageBoxService _messageService;

        public TypNosnikaViewModel(IHistoriaNosniki baza, IMessageBoxService messageService, TypNosnika typNosnika, TrybOkna tryb)
        {
            _baza = baza ?? throw new ArgumentNullException(nameof(baza));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            Tryb = tryb;
            TypNosnika = new TypNosnikaDoEdycji(typNosnika);
        }

        public TrybOkna Tryb { get; }

        public bool CzyPodglad => Tryb == TrybOkna.Podglad;

        public TypNosnikaDoEdycji TypNosnika { get; }

        /// <summary>
        /// Nothing is validated here; the type is written as it stands. Podglad, like any mode
        /// other than Nowy and Edycja, returns true with no write.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (Tryb == TrybOkna.Nowy)
                _baza.DodajTypNosnika(TypNosnika, AdminPrefs.Instance.GetIdZalogowanego());
            else if (Tryb == TrybOkna.Edycja)
                _baza.EdytujTypNosnika(TypNosnika, AdminPrefs.Instance.GetIdZalogowanego());
            return true;
        }
    }
}
