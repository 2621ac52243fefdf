/*
 * User control that edits a list of DSV parties. A bound List is turned into an
 * ObservableCollection the grid can edit. Reading WyswietloneList copies that collection back into
 * a new List, so a caller sees edits only by reading the property again. Wyswietlone and Wybrany
 * are dependency properties held apart from that collection, and DodajPodmiot appends a blank
 * party to it.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    public partial class PodmiotyDsvView : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty WyswietloneProperty = DependencyProperty.Register(nameof(Wyswietlone), typeof(ObservableCollection<PodmiotDsv>), typeof(PodmiotyDsvView), new FrameworkPropertyMetadata());

        /// <summary>
        /// Only this property has a change callback; a binding that sets it replaces the internal
        /// collection.
        /// </summary>
        public static readonly DependencyProperty WyswietloneListProperty = DependencyProperty.Register(nameof(WyswietloneList), typeof(List<PodmiotDsv>), typeof(PodmiotyDsvView), new FrameworkPropertyMetadata(OnWyswietloneListPropertyChanged));

        private static void OnWyswietloneListPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null or non-list value leaves the current collection unchanged.
            if (e.NewValue is List<PodmiotDsv> lista)
            {
                ((PodmiotyDsvView)d)._wyswietlone = lista.ToObservableCollection();
            }
        }

        public static readonly DependencyProperty WybranyProperty = DependencyProperty.Register(nameof(Wybrany), typeof(PodmiotDsv), typeof(PodmiotyDsvView), new FrameworkPropertyMetadata());

        public event PropertyChangedEventHandler PropertyChanged;

        public PodmiotyDsvView()
        {
            InitializeComponent();
            // Party types for the type selector, built from the enum.
            DostepneTypy = EnumExtension.GetObservableCollection<TypPodmiotuDsvEnum>();
            _wyswietlone = new ObservableCollection<PodmiotDsv>();
            _wyswietlone.CollectionChanged += OnWyswietloneChanged;
        }

        private ObservableCollection<PodmiotDsv> wyswietlone;

        /// <summary>
        /// Holds the parties being edited; replacing it also notifies WyswietloneList and
        /// DodajPodmiot, so bindings reread both the list and the command.
        /// </summary>
        public ObservableCollection<PodmiotDsv> _wyswietlone
        {
            get => wyswietlone;
            set
            {
                if (Equals(wyswietlone, value))
                {
                    return;
                }

                wyswietlone = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietloneList)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajPodmiot)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(_wyswietlone)));
            }
        }

        private void OnWyswietloneChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private ObservableCollection<TypPodmiotuDsvEnum> dostepneTypy;

        public ObservableCollection<TypPodmiotuDsvEnum> DostepneTypy
        {
            get => dostepneTypy;
            set
            {
                if (Equals(dostepneTypy, value))
                {
                    return;
                }

                dostepneTypy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneTypy)));
            }
        }

        public ObservableCollection<PodmiotDsv> Wyswietlone
        {
            get
            {
                // Created on first read and stored, so the getter never returns null.
                var kolekcja = (ObservableCollection<PodmiotDsv>)GetValue(WyswietloneProperty);
                if (kolekcja == null)
                {
                    kolekcja = new ObservableCollection<PodmiotDsv>();
                    SetValue(WyswietloneProperty, kolekcja);
                }

                return kolekcja;
            }
            set
            {
                if (Equals(Wyswietlone, value))
                {
                    return;
                }

                SetValue(WyswietloneProperty, value);
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wyswietlone)));
            }
        }

        public List<PodmiotDsv> WyswietloneList
        {
            // Returns a new List on each read; changes made to that list do not reach the control.
            get => _wyswietlone.ToList();
            set
            {
                if (Equals(WyswietloneList, value))
                {
                    return;
                }

                // Setting through the CLR property replaces the collection without changing the
                // registered dependency property value.
                _wyswietlone = value.ToObservableCollection();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietloneList)));
            }
        }

        public PodmiotDsv Wybrany
        {
            get => (PodmiotDsv)GetValue(WybranyProperty);
            set
            {
                if (Equals(Wybrany, value))
                {
                    return;
                }

                SetValue(WybranyProperty, value);
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wybrany)));
            }
        }

        public ICommand DodajPodmiot
        {
            get
            {
                // A new command on every read; it can always execute and adds to whichever
                // collection is current when it runs.
                return new RelayCommand(() => _wyswietlone.Add(new PodmiotDsv()), () => true);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
