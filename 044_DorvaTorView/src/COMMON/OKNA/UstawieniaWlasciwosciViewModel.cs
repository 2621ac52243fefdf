/*
 * Holds a settings object for editing. When built with an IBazaUstawien, PrzedZapisem stores the
 * object as an XML string in the current profile under the given setting kind. Without a database,
 * PrzedZapisem stores nothing and still lets the save go ahead.
 */
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.COMMON.OKNA
{
    public class UstawieniaWlasciwosciViewModel : UstawieniaViewModelBase
    {
      
        /// <summary>
        /// Null when the object was built with the constructor that takes only the settings and the
        /// message service.
        /// </summary>
        private readonly IBazaUstawien _baza;
        private readonly RodzajUstawienia _rodzaj;
        /// <summary>
        /// Null when the object was built with the three-argument constructor, which takes no
        /// IMessageBoxService.
        /// </summary>
        private readonly IMessageBoxService _messageService;

        /// <summary>
        /// Edycja bez zapisu do bazy: wywołujący odbiera zmieniony obiekt z Ustawienia, gdy CzyZapisany.
        /// </summary>
        public UstawieniaWlasciwosciViewModel(object ustawienia, IMessageBoxService messageService)
        {
            Ustawienia = ustawienia;
            _messageService = messageService;
        }

        public UstawieniaWlasciwosciViewModel(IBazaUstawien baza, object ustawienia, RodzajUstawienia rodzaj, IMessageBoxService messageService) : this(baza, ustawienia, rodzaj)
        {
            _messageService = messageService;
        }

        public UstawieniaWlasciwosciViewModel(IBazaUstawien baza, object ustawienia, RodzajUstawienia rodzaj)
        {
           
            _baza = baza;
            Ustawienia = ustawienia;
            _rodzaj = rodzaj;
        }
        private object _ustawienia;
        /// <summary>
        /// Equals skips the change notification when the same object, or one equal to it, is
        /// assigned.
        /// </summary>
        public object Ustawienia { get { return this._ustawienia; } set { if (Equals(_ustawienia, value)) return; _ustawienia = value; RaisePropertyChanged(); } }

        public override bool PrzedZapisem()
        {
            // Both branches return true, so this method never stops the save itself.
            if (_baza == null)
                return true;
            _baza.AktualizujUstawieniaAktualnegoProfilu(_rodzaj, SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
