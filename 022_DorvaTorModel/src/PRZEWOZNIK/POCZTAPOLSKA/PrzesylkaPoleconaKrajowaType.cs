/*
 * Extends the registered-shipment base with domestic registered-mail options: an epo kind, poste
 * restante, number of return receipts, category, size class, weight, format and several boolean
 * service flags. Each setter skips equal values, otherwise stores the new one and raises
 * PropertyChanged through the inherited OnPropertyChanged with a shared argument object from
 * PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs. GetAdres exposes the inherited address to
 * code that works with the base type.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PrzesylkaPoleconaKrajowaType : PrzesylkaRejestrowanaType
    {
        #region **Właściwości

        private RodzajeEpoPoczty _epo;
        /// <summary>
        /// Enum values compare with ==, so only a different member raises the event.
        /// </summary>
        public RodzajeEpoPoczty epo { get => _epo; set { if (_epo == value) return; _epo = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.epo); } }

       
       
        private bool _posteRestante;
        public bool posteRestante { get => _posteRestante; set { if (_posteRestante == value) return; _posteRestante = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.posteRestante); } }

        
       
        private int _iloscPotwierdzenOdbioru;
        /// <summary>
        /// No range is checked, so zero or a negative count is stored as given.
        /// </summary>
        public int iloscPotwierdzenOdbioru { get => _iloscPotwierdzenOdbioru; set { if (_iloscPotwierdzenOdbioru == value) return; _iloscPotwierdzenOdbioru = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.iloscPotwierdzenOdbioru); } }

        
        private KategoriaType _kategoria;
        public KategoriaType kategoria { get => _kategoria; set { if (_kategoria == value) return; _kategoria = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.kategoria); } }


        private GabarytType _gabaryt;
        public GabarytType gabaryt { get => _gabaryt; set { if (_gabaryt == value) return; _gabaryt = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.gabaryt); } }

        private int _masa;
        /// <summary>
        /// Weight is a whole number here, so a fractional value must be converted before
        /// assignment.
        /// </summary>
        public int masa { get => _masa; set { if (_masa == value) return; _masa = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.masa); } }
        
        private bool _masaSpecified;
        /// <summary>
        /// masaSpecified is a separate flag: setting masa leaves it unchanged, so code relying on
        /// it must set it itself.
        /// </summary>
        public bool masaSpecified { get => _masaSpecified; set { if (_masaSpecified == value) return; _masaSpecified = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.masaSpecified); } }


        private bool _egzemplarzBiblioteczny;
        public bool egzemplarzBiblioteczny { get => _egzemplarzBiblioteczny; set { if (_egzemplarzBiblioteczny == value) return; _egzemplarzBiblioteczny = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.egzemplarzBiblioteczny); } }

        private bool _dlaOciemnialych;
        public bool dlaOciemnialych { get => _dlaOciemnialych; set { if (_dlaOciemnialych == value) return; _dlaOciemnialych = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.dlaOciemnialych); } }

        private bool _obszarMiasto;
        public bool obszarMiasto { get => _obszarMiasto; set { if (_obszarMiasto == value) return; _obszarMiasto = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.obszarMiasto); } }

        private bool _miejscowa;
        public bool miejscowa { get => _miejscowa; set { if (_miejscowa == value) return; _miejscowa = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.miejscowa); } }

        private FormatType _format;
        public FormatType Format { get => _format; set { if (_format == value) return; _format = value; OnPropertyChanged(PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs.Format); } }


        /// <summary>
        /// Returns the inherited adres member itself, so callers holding the base type reach this
        /// shipment's address without a cast.
        /// </summary>
        public override AdresPoczty GetAdres() => adres;

        #endregion ***
    }
}
