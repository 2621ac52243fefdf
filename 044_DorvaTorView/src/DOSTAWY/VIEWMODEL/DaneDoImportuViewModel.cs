/*
 * Fetches delivery rows from an external SQL source, turns them into import records and marks
 * those already stored, then lets the user add a selected record as a delivery. Connection
 * settings and the query come from two files loaded into _zrodlo, and OtworzKonfiguracje edits
 * them in a dialog. PobierzDane fills Zaimportowane, the grid's selection lands in WybranyRekord,
 * and DodajDostawe sends that record's processed delivery to the IBazaDostaw given at
 * construction.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DOSTAWY;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.POLACZENIA;

namespace DorvaTor.View.DOSTAWY.VIEWMODEL
{
  public class DaneDoImportuViewModel : INotifyPropertyChanged
  {

    #region  Private/Public Fields
    private static string NAZWA_PLIKU = "dostawy_ustawienia_importu.xml";
    private static string NAZWA_PLIKU_SELECT = "dostawy_ustawienia_importu_select.txt";

    private UstawieniaPolaczeniaInneZrodlo _zrodlo;
    private IBazaDostaw _historia;

    private ObservableCollection<RekordImportuDostawy> _zaimportowane;
    private RekordImportuDostawy _wybranyRekord;

    #endregion

    #region Constructors

    /// <summary>
    /// Only the collection is created here; the settings source and the delivery store are set by
    /// the other constructor.
    /// </summary>
    public DaneDoImportuViewModel()
    {
      Inicjalizacja();
    }
    public DaneDoImportuViewModel(IBazaDostaw historia)
    {
      Inicjalizacja();
      _zrodlo = UstawieniaPolaczeniaInneZrodlo.Odczytaj(NAZWA_PLIKU, NAZWA_PLIKU_SELECT);
      _historia = historia;
    }

    #endregion
    private void Inicjalizacja()
    {
      Zaimportowane = new ObservableCollection<RekordImportuDostawy>();
    }
    #region Public Properties

    public ObservableCollection<RekordImportuDostawy> Zaimportowane
    {
      get { return _zaimportowane; }
      set
      {
        if (Equals(_zaimportowane, value))
          return;
        _zaimportowane = value;
        // Command properties build a new RelayCommand on every get, so raising the command's name
        // makes bindings fetch a fresh instance.
        OnPropertyChanged(nameof(PobierzDane));
        OnPropertyChanged(nameof(Zaimportowane));
      }
    }

    public RekordImportuDostawy WybranyRekord
    {
      get { return _wybranyRekord; }
      set
      {
        if (Equals(_wybranyRekord, value))
          return;
        _wybranyRekord = value;
        // CanDodajDostaweExecute depends on the selection, so the add command is re-read whenever
        // the selection changes.
        OnPropertyChanged(nameof(DodajDostawe));
        OnPropertyChanged(nameof(WybranyRekord));
      }
    }

    #endregion

    #region Command Handlers
    public ICommand OtworzKonfiguracje => new RelayCommand(OtworzKonfiguracjeExecute, CanOtworzKonfiguracjeExecute);


    public bool CanOtworzKonfiguracjeExecute() => true;

    public void OtworzKonfiguracjeExecute()
    {
      var widok = new UstawieniaPolaczeniaView(new UstawieniaPolaczeniaViewModel(NAZWA_PLIKU, NAZWA_PLIKU_SELECT));
      widok.ShowDialog();
      // Settings are reloaded after the modal dialog closes, whatever its result, so the next
      // fetch uses the files as the dialog left them.
      _zrodlo = UstawieniaPolaczeniaInneZrodlo.Odczytaj(NAZWA_PLIKU, NAZWA_PLIKU_SELECT);
    }

    public ICommand PobierzDane => new RelayCommand(PobierzDaneExecute, CanPobierzDaneExecute);

    public bool CanPobierzDaneExecute() => true;

    public void PobierzDaneExecute()
    {
      // Country dictionary entries, passed to every row conversion.
      var sloownikiKraje = _historia.WartosciSlownikowe.Where(x=> x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SlownikKrajow).ToList();
      // The list is replaced rather than cleared, so bindings are notified of a new list before
      // any rows are added.
      Zaimportowane = new ObservableCollection<RekordImportuDostawy>();
      if (!string.IsNullOrWhiteSpace(_zrodlo.ZapytanieSql))
      {
        var dt = _zrodlo.UruchomQuery(_zrodlo.ZapytanieSql);
        if (dt != null && dt.Rows.Count > 0)
        {
          foreach (DataRow row in dt.Rows)
          {
            var dostawa = RekordImportuDostawy.Konwertuj(row, _zrodlo.NazwaBazy, sloownikiKraje);
            Zaimportowane.Add(dostawa);
          }

          // All source ids are looked up in one call, filtered to the Inne source and this
          // database, then matched by IdZrodla. For example, if ids 5 and 7 are fetched and only 7
          // is stored, just record 7 gets IstniejacaDostawa and record 5 is left unchanged. When
          // ids repeat, the first match is used.
          var idzrodel = Zaimportowane.Select(x => x.Id).ToList();
          var znalezione = _historia.WyszukajDostawy(idzrodel, Zrodlo.Inne, _zrodlo.NazwaBazy);
          foreach (var zaimportowany in Zaimportowane)
          {
            var znalezionaDostawa = znalezione.FirstOrDefault(x => x.IdZrodla == zaimportowany.Id);
            if (znalezionaDostawa != null)
            {
              zaimportowany.IstniejacaDostawa = znalezionaDostawa;
            }
          }
        }
        else
        {
          // A null table or a table with no rows still ends with a fresh empty list.
          Zaimportowane = new ObservableCollection<RekordImportuDostawy>();
        }
      }
      else
      {
        // A blank query is reported to the user and is not run.
        DevExpress.Xpf.Core.DXMessageBox.Show("Aby zaimportować dane musisz zdefiniować zapytanie (USTAWIENIA -> ZAPYTANIE SQL)", "Pobieranie dostaw", MessageBoxButton.OK,
          MessageBoxImage.Error);
      }
    }

    public ICommand DodajDostawe => new RelayCommand(DodajDostaweExecute, CanDodajDostaweExecute);

    public bool CanDodajDostaweExecute() => WybranyRekord != null;

    /// <summary>
    /// Wraps the selected record's processed delivery in a DostawaPelna and hands it to the store.
    /// CanDodajDostaweExecute allows this command only when a record is selected.
    /// </summary>
    public void DodajDostaweExecute()
    {
      var dostawa = new DostawaPelna()
      {
        DaneDostawy = WybranyRekord.PrzetworzonaDostawa
      };
      _historia.DodajDostawe(dostawa);
    }


    #endregion
    #region Events

    /// <summary>
    /// Keeps subscribed handlers out of any binary serialization of this object.
    /// </summary>
    [field: NonSerialized]
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged([CallerMemberName] string name = "") => PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));

    #endregion
  }
}
