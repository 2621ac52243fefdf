/*
 * Builds one editable mapping row per condition group, prefilled from the setting stored for the
 * current profile under the given setting kind. On save it writes the rows that have a value back,
 * as XML, under that same kind. The dictionary values offered for choice are the list passed in.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// Przypisanie wartości słownika do każdej grupy warunków. Mapowanie jest zapisywane w ustawieniach
    /// profilu jako GuidNaWartoscSlownikaUstawienia (guid grupy -> wartość słownika); grupy bez wartości
    /// nie są zapisywane.
    /// </summary>
    public class GrupaWarunkowNaWartoscSlownikaViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawien _baza;
        private readonly RodzajUstawienia _rodzaj;

        public GrupaWarunkowNaWartoscSlownikaViewModel(List<IGrupaWarunkow> grupy, List<WartoscSlownikaNazwa> wartosci, IBazaUstawien baza,
            RodzajUstawienia rodzaj, IMessageBoxService messageService)
        {
            _baza = baza;
            _rodzaj = rodzaj;
            DostepneWartosci = new ObservableCollection<WartoscSlownikaNazwa>(wartosci);
            // Read only once here. The stored mappings serve just to prefill the rows and are not
            // kept.
            var zapisane = _baza.PobierzUstawienieAktualnegoProfilu<GuidNaWartoscSlownikaUstawienia>(_rodzaj);
            Mapowania = new ObservableCollection<MapowanieGrupyWarunkowNaWartoscSlownika>(grupy.Select(grupa =>
            {
                // The saved value is found by group guid and then matched by ID against the passed
                // values. A group with no saved entry starts empty, as does a saved value whose ID
                // is not offered: saved ID 7 with no offered value of ID 7 gives null.
                var zapisana = zapisane.Mapowania.FirstOrDefault(x => x.Guid == grupa.GuidGrupy)?.Wartosc;
                return new MapowanieGrupyWarunkowNaWartoscSlownika(grupa)
                {
                    Wartosc = zapisana == null ? null : wartosci.FirstOrDefault(x => x.ID == zapisana.ID)
                };
            }));
        }

        public ObservableCollection<WartoscSlownikaNazwa> DostepneWartosci { get; }
        public ObservableCollection<MapowanieGrupyWarunkowNaWartoscSlownika> Mapowania { get; }

        public override bool PrzedZapisem()
        {
            // Rows with no value are dropped, so a group whose value was cleared is absent from
            // what gets written.
            var ustawienia = new GuidNaWartoscSlownikaUstawienia
            {
                Mapowania = Mapowania.Where(x => x.Wartosc != null)
                                     .Select(x => new GuidNaWartoscSlownika(x.Grupa.GuidGrupy, x.Wartosc))
                                     .ToList()
            };
            _baza.AktualizujUstawieniaAktualnegoProfilu(_rodzaj, SerializacjaXml.SerializeObjectToString(ustawienia));
            // Reports success with no validation of the rows.
            return true;
        }
    }
}
