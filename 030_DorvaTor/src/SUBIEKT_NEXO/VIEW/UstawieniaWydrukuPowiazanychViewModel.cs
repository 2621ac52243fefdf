/*
 * Settings page for printing related documents. It loads UstawieniaWydrukuPowiazanych for the
 * current profile when constructed and exposes the document types passed in as a bindable
 * collection. It writes the settings back as a serialized string when PrzedZapisem runs.
 */
using DevExpress.Mvvm.Native;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    [Serializable]
    public class UstawieniaWydrukuPowiazanychViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;

        public UstawieniaWydrukuPowiazanychViewModel(List<string> wszystkieTypy, IBazaUstawien bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            ObslugiwaneTypyDokumentow = wszystkieTypy.ToObservableCollection();

            // Settings are read only here; edits made through bindings stay in this object until
            // PrzedZapisem stores them.
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWydrukuPowiazanych>(RodzajUstawienia.SubiektNexoWydrukPowiazanych);
        }

        private UstawieniaWydrukuPowiazanych _Ustawienia;
        public UstawieniaWydrukuPowiazanych Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                if (Equals(_Ustawienia, value))
                {
                    return;
                }
                _Ustawienia = value;
                this.RaisePropertyChanged(() => Ustawienia);
            }
        }

        private ObservableCollection<string> _ObslugiwaneTypyDokumentow;
        public ObservableCollection<string> ObslugiwaneTypyDokumentow
        {
            get { return _ObslugiwaneTypyDokumentow; }
            set
            {
                if (Equals(_ObslugiwaneTypyDokumentow, value))
                {
                    return;
                }
                _ObslugiwaneTypyDokumentow = value;
                this.RaisePropertyChanged(() => ObslugiwaneTypyDokumentow);
            }
        }

        /// <summary>
        /// Serializes the whole Ustawienia object under SubiektNexoWydrukPowiazanych and returns
        /// true whatever AktualizujUstawieniaAktualnegoProfilu reports.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoWydrukPowiazanych, SerializacjaXml.SerializeObjectToString<UstawieniaWydrukuPowiazanych>(Ustawienia));
            return true;
        }
    }
}
