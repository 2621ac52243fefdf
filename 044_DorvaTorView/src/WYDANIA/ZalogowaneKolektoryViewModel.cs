/*
 * Reads the logged-in collectors once, in the constructor, and pairs each login with its user's
 * data; nothing refreshes the list afterwards. PrzedZapisem always returns true because the window
 * edits nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Lista kolektorów zalogowanych w chwili otwarcia okna, z danymi użytkownika każdego logowania.
    /// </summary>
    public class ZalogowaneKolektoryViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaDokumentowMagazynowych _bazaDokumentow;
        private readonly IUzytkownicyPoId _uzytkownicyPoId;

        public ZalogowaneKolektoryViewModel(IBazaDokumentowMagazynowych bazaDokumentow, IMessageBoxService messageService, IUzytkownicyPoId uzytkownicyPoId)
        {
            _bazaDokumentow = bazaDokumentow ?? throw new ArgumentNullException(nameof(bazaDokumentow));
            _uzytkownicyPoId = uzytkownicyPoId ?? throw new ArgumentNullException(nameof(uzytkownicyPoId));

            var logowania = _bazaDokumentow.PobierzZalogowaneKolektory();
            // Distinct sends each user id once, even when one user holds several logins, so the
            // users are fetched in a single call.
            var uzytkownicy = _uzytkownicyPoId.PobierzDaneUzytkownikow(logowania.Select(x => x.IdUzytkownika).Distinct().ToList());
            Zalogowane = new ObservableCollection<WyswietloneDaneLogowania>(logowania.Select(x => new WyswietloneDaneLogowania(x)
            {
                Uzytkownik = uzytkownicy.FirstOrDefault(u => u.ID == x.IdUzytkownika)
            }));
        }

        public ObservableCollection<WyswietloneDaneLogowania> Zalogowane { get; }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
