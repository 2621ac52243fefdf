/*
 * Exports one shipment to Raben and gathers its label printouts. Eksportuj picks the Raben account
 * and builds one SprawdzService, which both ListRabenEtykietaKonwerter and PobierzWydruki read
 * field values from. It then converts the source parameters into a ListRaben using the packaging,
 * Incoterms and goods-type dictionaries and saves it through the injected API. A successful save
 * is recorded in history, its messages are stored under the new history ID, and then the labels
 * are fetched. Any earlier failure returns a result instead of continuing.
 */
using System;
using System.Collections.Generic;

using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoRaben
    {
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _ustawienia;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly IZawartoscPola _pola;
        private readonly IRabenZEtykietatora _api;
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _sloKrajow;
        private readonly IWyborKonta _wyborKonta;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;
        /// <summary>
        /// The packaging dictionary and the Incoterms and goods-type lists are held here for the
        /// converter. The lists are stored by reference, so later changes the caller makes to them
        /// are seen by later exports.
        /// </summary>
        private readonly SlownikOpakowanRaben _rodzajeOpakowan;
        private readonly List<WartoscSlownikaNazwaOpis> _kodyIncoterms;
        private readonly List<WartoscSlownikaNazwaOpis> _typyTowaru;

        public DoRaben(
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien ustawienia,
            IHistoriaDodajList historiaListow,
            IZawartoscPola pola,
            IRabenZEtykietatora api,
            IWyborKonta wyborKonta,
            ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow sloKrajow,
            IZapisywanieDanychListu zapisywarka,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek,
            SlownikOpakowanRaben rodzajeOpakowan,
            List<WartoscSlownikaNazwaOpis> kodyIncoterms,
            List<WartoscSlownikaNazwaOpis> typyTowaru)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _pola = pola ?? throw new ArgumentNullException(nameof(pola));
            _historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
            _api = api ?? throw new ArgumentNullException(nameof(api));
            _wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
            _rodzajeOpakowan = rodzajeOpakowan ?? throw new ArgumentNullException(nameof(rodzajeOpakowan));
            _kodyIncoterms = kodyIncoterms ?? throw new ArgumentNullException(nameof(kodyIncoterms));
            _typyTowaru = typyTowaru ?? throw new ArgumentNullException(nameof(typyTowaru));
        }

        public COMON.StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (parametry == null)
            {
                throw new ArgumentNullException(nameof(parametry));
            }

            if (bledyPrzetwarzania == null)
            {
                throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            }

            // Loads the accounts stored for the Raben interface and lets the account chooser pick
            // the one that matches the carrier GUID.
            var bazaKont = new KontaPrzewoznikaService(_ustawienia, ModelSTD.COMON.MetodyEksportu.Instance).Pobierz(ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Raben);
            var kont = _wyborKonta.Wybierz(bazaKont, guidPrzewoznika);

            // An unknown GUID yields an error state naming the GUID and the export method, before
            // any conversion or API call.
            if (kont == null)
            {
                return COMON.StanPrzygotowaniaListuZEtykietami.DlaBledu(string.Format("Brak konta o guid '{0}' dla metody {1}", guidPrzewoznika, metoda));
            }

            // The cast assumes the chosen account is a KontoRaben; any other type throws
            // InvalidCastException.
            var konto = (KontoRaben)kont;
            // One SprawdzService is created here and reused by the converter and by
            // PobierzWydruki. Both therefore read field values for the same account, method and
            // error container.
            var sprawdz = new SprawdzService(_pola, konto, bledyPrzetwarzania, metoda);
            var konwerter = new ListRabenEtykietaKonwerter(konto, _mapowanieRodzajuPaczek, bledyPrzetwarzania, metoda, sprawdz, _rodzajeOpakowan, _kodyIncoterms, _typyTowaru);
            var list = konwerter.GetList(parametry);
            // The converter and the save receive the same error container, so problems recorded
            // while building the list can stop the save.
            var przygotowanieListu = _api.ZapiszList(list, konto, bledyPrzetwarzania);
            
            // Any status other than PrzygotowanoList ends the export before history, messages or
            // labels are touched.
            if (przygotowanieListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new COMON.StanPrzygotowaniaListuZEtykietami(przygotowanieListu);
            }

            // The waybill number and the local current time must be set before DodajList so the
            // history entry carries them. The returned ID then keys the stored messages and label
            // files, so ZapiszKomunikaty cannot move above DodajList.
            list.SetNadanie(przygotowanieListu.NumerListu, DateTime.Now);
            list.ID = _historiaListow.DodajList(list);            
            przygotowanieListu.IdListuHistoria = list.ID;
            przygotowanieListu.NadanyList = list;
            przygotowanieListu.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);

            _zapisywarka.ZapiszKomunikaty(list.ID, przygotowanieListu.GetStanKomunikacji());

            var pobieranieEtykiet = PobierzWydruki(metoda, bledyPrzetwarzania, konto, list.ID, przygotowanieListu.NumerListu, sprawdz);

            // The waybill already exists in history here, so a label failure returns the
            // preparation state with the combined download result and keeps the saved waybill.
            if(!pobieranieEtykiet.CzyPobrano())
            {
                return COMON.StanPrzygotowaniaListuZEtykietami.DlaBleduPobrania(przygotowanieListu, pobieranieEtykiet);
            }

            return COMON.StanPrzygotowaniaListuZEtykietami.DlaSukcesu(przygotowanieListu, pobieranieEtykiet);
        }

        /// <summary>
        /// Prints the main label in the RabenFormatEtykiety format. When
        /// RabenCzyWydrukDrugiejEtykiety is set, it also prints a second label in
        /// RabenFormatDrugiejEtykiety; both are printed by waybill number. Each response goes into
        /// the combined result whether or not it succeeded, but its file is stored under idListu
        /// only on success. For example, with the flag on and the first print failing, the result
        /// holds two partial responses and one saved label.
        /// </summary>
        private StanLaczonyOdpowiedziPobraniaPlikow PobierzWydruki(MetodaEksportuEnum metoda, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, KontoRaben kontoPelne, int idListu, string numerListu,
            SprawdzService sprawdz)
        {
            var wynik = new StanLaczonyOdpowiedziPobraniaPlikow();
            var format = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.RABEN.ENUMS.FormatEtykietyRaben>(IdPolaPrzewoznika.RabenFormatEtykiety);
            var wydruk = _api.Drukuj(numerListu, kontoPelne, format);

            wynik.DodajCzesciowa(wydruk);

            if (wydruk.CzyPobrano())
            {
                _zapisywarka.ZapiszEtykiete(idListu, wydruk.Plik);
            }

            if (sprawdz.WezBool(IdPolaPrzewoznika.RabenCzyWydrukDrugiejEtykiety))
            {
                var formatDrugiejEtykiety = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.RABEN.ENUMS.FormatEtykietyRaben>(IdPolaPrzewoznika.RabenFormatDrugiejEtykiety);
                var wydrukDrugiejEtykiety = _api.Drukuj(numerListu, kontoPelne, formatDrugiejEtykiety);

                wynik.DodajCzesciowa(wydrukDrugiejEtykiety);

                if (wydrukDrugiejEtykiety.CzyPobrano())
                {
                    _zapisywarka.ZapiszEtykiete(idListu, wydrukDrugiejEtykiety.Plik);
                }
            }

            return wynik;            
        }
    }
}
