/*
 * Lets the user edit the current profile's list of release sources and builds the source aggregate
 * from what is stored. KonfigurujZrodla reloads the settings and shows the editing window on an
 * XML-made clone. Only when the window reports a save does it copy the edited list back and write
 * the whole settings object, as XML, to the current profile. GetAgregat ignores the cached field
 * and goes through AgregatZrodelWydaniaFactory, which reads the settings from the store again.
 */
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;

namespace DorvaTor.WYDANIA
{
    public class ZarzadzanieZrodlamiDokumentow : IZarzadzanieZrodlamiDokumentow
    {
      
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;

        private UstawieniaZrodelWydan _ustawieniaZrodel;

        public ZarzadzanieZrodlamiDokumentow(IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            _ustawieniaZrodel =
                _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZrodelWydan>(RodzajUstawienia.WydaniaZrodla);
        }

        public bool KonfigurujZrodla()
        {
            // Reloaded here so the dialog starts from the stored state rather than the one read in
            // the constructor.
            _ustawieniaZrodel = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZrodelWydan>(RodzajUstawienia.WydaniaZrodla); 

            // The dialog edits only this clone, so closing it without saving leaves
            // _ustawieniaZrodel exactly as loaded.
            var kopiaUstawienZrodel = SerializacjaXml.KlonujSerializujac(_ustawieniaZrodel);
            var viewModel = new ZarzadzanieZrodlamiWydanViewModel(_bazaUstawien, _windowService, _messageService, kopiaUstawienZrodel);
            _windowService.ShowWindow(viewModel, "Edycja źródeł");

            if (!viewModel.CzyZapisany)
                return false;

            // Only the Ustawienia list comes from the dialog; every other property of the settings
            // object keeps its loaded value before the whole object is written.
            _ustawieniaZrodel.Ustawienia = viewModel.WyswietloneUstawienia.ToList();
            ZapiszUstawienia();


            return true;
        }

     
        private void ZapiszUstawienia()
        {
            // The stored value is replaced with the full serialized object, not merged with it.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WydaniaZrodla, SerializacjaXml.SerializeObjectToString(_ustawieniaZrodel));
        }

     

        public AgregatZrodelDokumentowMagazynowych GetAgregat()
        {
            return AgregatZrodelWydaniaFactory.Get(_bazaUstawien);
        }
    }
}
