/*
 * Edits a composite package built from simple packages, as a settings view model. The constructor
 * works on a copy of the given package, or on a new one of kind Zbiorcze when none is given. It
 * loads simple packages as choices and rebuilds the component list, looking up each component's
 * package in the store by id. The add and remove commands change only that displayed list.
 * PrzedZapisem copies the list back onto the copy and saves it through the store with the user id.
 */
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.OPAKOWANIA
{
public class ZbiorOpakowanViewModel : UstawieniaViewModelBase
{
private IBazaOpakowania _baza;
int _idUzytkownika;
public ZbiorOpakowanViewModel(ZbiorOpakowan opakowanie, IBazaOpakowania baza, int idUzytkownika)
{
_baza = baza;
_idUzytkownika = idUzytkownika;
if (opakowanie == null)
{
opakowanie = new ZbiorOpakowan() { Rodzaj = RodzajOpakowaniaEnum.Zbiorcze };
}
// Zbiorcze is the only kind offered for selection.
DostepneRodzaje = new ObservableCollection<RodzajOpakowaniaEnum>(new List<RodzajOpakowaniaEnum>() { RodzajOpakowaniaEnum.Zbiorcze });
// Later edits and the save go to this copy. The original argument is read only for its components
// below.
WyswietloneOpakowanie = Model.COMON.Serializacja.KlonujSerializujac<ZbiorOpakowan>(opakowanie);
DostepneOpakowania = _baza.GetOpakowania(new List<RodzajOpakowaniaEnum>() { RodzajOpakowaniaEnum.Proste }).ToObservableCollection();
// Distinct lets a package used by several components be requested once: components with ids 5, 5
// and 7 ask for ids 5 and 7.
var idOpakowan = opakowanie.Skladniki.Select(x => x.IdOpakowania).Distinct().ToList();
var opakowaniaWZbiorze = _baza.GetOpakowania(idOpakowan);
WyswietloneSkladniki = new ObservableCollection<SkladnikOpakowania>();
foreach (var skladnik in opakowanie.Skladniki)
{
// Each component is a new object, so removing or adding here does not alter the argument's own
// list.
SkladnikOpakowania skl = new SkladnikOpakowania()
{
Liczba = skladnik.Liczba,
IdOpakowania = skladnik.IdOpakowania,
Opakowanie = opakowaniaWZbiorze.FirstOrDefault(x => x.IdDefinicji == skladnik.IdOpakowania)
};
WyswietloneSkladniki.Add(skl);
}
}
private ZbiorOpakowan wyswietloneOpakowanie;
public ZbiorOpakowan WyswietloneOpakowanie
{
get { return wyswietloneOpakowanie; }
set { if (object.Equals(wyswietloneOpakowanie, value)) return; wyswietloneOpakowanie = value; RaisePropertyChanged(nameof(WyswietloneOpakowanie)); }
}
private ObservableCollection<SkladnikOpakowania> wyswietloneSkladniki;
public ObservableCollection<SkladnikOpakowania> WyswietloneSkladniki
{
get { return wyswietloneSkladniki; }
// Raising the command names makes bindings read the command properties again, and each read builds
// a new RelayCommand whose CanExecute reflects the current state.
set { if (object.Equals(wyswietloneSkladniki, value)) return; wyswietloneSkladniki = value; RaisePropertyChanged(nameof(DodajSkladnik), nameof(UsunSkladnik), nameof(WyswietloneSkladniki)); }
}
private SkladnikOpakowania wybranySkladnik;
public SkladnikOpakowania WybranySkladnik
{
get { return wybranySkladnik; }
set { if (object.Equals(wybranySkladnik, value)) return; wybranySkladnik = value; RaisePropertyChanged(nameof(UsunSkladnik), nameof(WybranySkladnik)); }
}
private ObservableCollection<RodzajOpakowaniaEnum> dostepneRodzaje;
public ObservableCollection<RodzajOpakowaniaEnum> DostepneRodzaje
{
get { return dostepneRodzaje; }
set { if (object.Equals(dostepneRodzaje, value)) return; dostepneRodzaje = value; RaisePropertyChanged(nameof(DostepneRodzaje)); }
}
private ObservableCollection<Opakowanie> dostepneOpakowania;
public ObservableCollection<Opakowanie> DostepneOpakowania
{
get { return dostepneOpakowania; }
set { if (object.Equals(dostepneOpakowania, value)) return; dostepneOpakowania = value; RaisePropertyChanged(nameof(DostepneOpakowania)); }
}
private Opakowanie wybraneOpakowanieDoDodania;
public Opakowanie WybraneOpakowanieDoDodania
{
get { return wybraneOpakowanieDoDodania; }
set { if (object.Equals(wybraneOpakowanieDoDodania, value)) return; wybraneOpakowanieDoDodania = value; RaisePropertyChanged(nameof(DodajSkladnik), nameof(WybraneOpakowanieDoDodania)); }
}
private int wpisanaLliczbaOpakowanDoDodania;
public int WpisanaLliczbaOpakowanDoDodania
{
get { return wpisanaLliczbaOpakowanDoDodania; }
set { if (wpisanaLliczbaOpakowanDoDodania == value) return; wpisanaLliczbaOpakowanDoDodania = value; RaisePropertyChanged(nameof(DodajSkladnik), nameof(WpisanaLliczbaOpakowanDoDodania)); }
}
public ICommand DodajSkladnik
{
get
{
// A fresh command is created on every get, paired with the Can method below.
return new RelayCommand(DodajSkladnikExecute, CanDodajSkladnikExecute);
}
}
public bool CanDodajSkladnikExecute()
{
// For example, a chosen package with a count of 0 leaves the command disabled, as does any count
// with no package chosen.
return WybraneOpakowanieDoDodania != null && WpisanaLliczbaOpakowanDoDodania > 0;
}
public void DodajSkladnikExecute()
{
// An entry is added even when the same package is already listed, so one package can appear in
// several rows.
WyswietloneSkladniki.Add(new SkladnikOpakowania()
{
Liczba = WpisanaLliczbaOpakowanDoDodania,
IdOpakowania = WybraneOpakowanieDoDodania.IdDefinicji,
Opakowanie = WybraneOpakowanieDoDodania
});
}
public ICommand UsunSkladnik
{
get
{
return new RelayCommand(UsunSkladnikExecute, CanUsunSkladnikExecute);
}
}
public bool CanUsunSkladnikExecute()
{
return WybranySkladnik != null;
}
public void UsunSkladnikExecute()
{
// The selection itself is not cleared here.
WyswietloneSkladniki.Remove(WybranySkladnik);
}
public override bool PrzedZapisem()
{
// The edited list must be copied onto the package before GetDoZapisu builds the record to save.
WyswietloneOpakowanie.Skladniki = WyswietloneSkladniki.ToList();
ZbiorOpakowanZapis opakowanieDoZapisu = WyswietloneOpakowanie.GetDoZapisu();
// An IdRekordu of 0 is treated as a new record and inserted. Any other value updates the existing
// record. The method returns true in both cases.
if (WyswietloneOpakowanie.IdRekordu == 0)
{
_baza.DodajOpakowanie(opakowanieDoZapisu, _idUzytkownika);
}
else
{
_baza.EdytujOpakowanie(opakowanieDoZapisu, _idUzytkownika);
}
return true;
}
}
}
