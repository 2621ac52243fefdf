/*
 * Models, for each warehouse completion status, which actions run on Subiekt GT documents, and
 * which product kinds are fetched for completion. UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych
 * holds one group per status. Its Dodaj finds or creates the group, and the group's Dodaj builds a
 * concrete action by type and gives it a fresh Guid. That Guid is the key Usun later uses to
 * delete an action across all groups, while Nadpisz replaces a status group as a whole. The action
 * classes share an abstract base and are listed in XmlElement attributes so that XML serialization
 * can handle the mixed list.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN
{
    /// <summary>
    ///     Ustawienia akcji - po statusie magazynowym
    /// </summary>
    [Serializable]
    public class UstawieniaAkcjiPoStatusieMagazynowym : System.ComponentModel.INotifyPropertyChanged
    {
        public UstawieniaAkcjiPoStatusieMagazynowym()
        {
            UstawieniaAkcji = new List<UstawienieAkcjiPoStatusieMagazynowymBase>();
        }

        #region PROP

        DorvaTor.ModelSTD.MAGAZYN.ENUMS.StanKompletacjiDokumentu statusMagazynowy;
        public DorvaTor.ModelSTD.MAGAZYN.ENUMS.StanKompletacjiDokumentu StatusMagazynowy { get { return statusMagazynowy; } set { if (statusMagazynowy != value) { statusMagazynowy = value; this.OnPropertyChanged(nameof(StatusMagazynowy)); } } }
        List<UstawienieAkcjiPoStatusieMagazynowymBase> ustawieniaAkcji;
        /// <summary>
        /// XmlSerializer cannot store items of the abstract base type alone, so each allowed
        /// concrete type is listed. Items are written as elements named after their class and read
        /// back into that class, and an action of an unlisted type cannot be serialized.
        /// </summary>
        [XmlElement(typeof(UstawieniaAkcjiZmianyKategoriiSubiektGt))]
        [XmlElement(typeof(UstawieniaAkcjiWydrukuDokumentuSubiektGt))]
        [XmlElement(typeof(SUBIEKT_GT.MODEL.MAGAZYN.UstawieniaAkcjiZmianyFlagiSubiektGt))]
        public List<UstawienieAkcjiPoStatusieMagazynowymBase> UstawieniaAkcji { get { return ustawieniaAkcji; } set { if (!object.Equals(ustawieniaAkcji, value)) { ustawieniaAkcji = value; this.OnPropertyChanged(nameof(UstawieniaAkcji)); } } }

        #endregion //PROP

        #region MET

        /// <summary>
        /// Builds a new action of the class that matches typAkcji. It gives the action a unique id,
        /// the chosen type and a placeholder name for the user to edit, then appends it to this
        /// status's list.
        /// </summary>
        public void Dodaj(TypAkcjiSubiektGtPoStatusieMagazynowym typAkcji)
        {
            UstawienieAkcjiPoStatusieMagazynowymBase ust = null;

            if(typAkcji == SUBIEKT_GT.ENUMS.TypAkcjiSubiektGtPoStatusieMagazynowym.ZmianaKategoriiDokumentu) { ust = new UstawieniaAkcjiZmianyKategoriiSubiektGt(); }
            else if(typAkcji == SUBIEKT_GT.ENUMS.TypAkcjiSubiektGtPoStatusieMagazynowym.WydrukDokumentu) { ust = new UstawieniaAkcjiWydrukuDokumentuSubiektGt(); }
            else if(typAkcji == SUBIEKT_GT.ENUMS.TypAkcjiSubiektGtPoStatusieMagazynowym.ZmianaFlagiDokumentu) { ust = new DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN.UstawieniaAkcjiZmianyFlagiSubiektGt(); }
            
            // Format "N" gives 32 hex digits without hyphens. Usun matches actions on this string.
            ust.Guid = Guid.NewGuid().ToString("N");
            ust.Typ = typAkcji;
            ust.NazwaWlasna = "Wpisz nazwę...";
            // Adding to the list changes its contents without raising PropertyChanged; only
            // reassigning UstawieniaAkcji does that.
            this.UstawieniaAkcji.Add(ust);
        }

        #endregion //MET

        #region IMPNOTIFYPROPERTYCHANGED

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) { if(PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); } }

        #endregion
    }

    /// <summary>
    ///     Ustawienia akcji wzglęwe statusu kompletacji dla SubiektGt
    /// </summary>
    [Serializable]
    public class UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych : System.ComponentModel.INotifyPropertyChanged
    {
        public UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych()
        {
            UstawieniaDlaStatusow = new List<UstawieniaAkcjiPoStatusieMagazynowym>();
        }

        #region PROP

        List<UstawieniaAkcjiPoStatusieMagazynowym> ustawieniaDlaStatusow;
        public List<UstawieniaAkcjiPoStatusieMagazynowym> UstawieniaDlaStatusow { get { return ustawieniaDlaStatusow; } set { if (!object.Equals(ustawieniaDlaStatusow, value)) { ustawieniaDlaStatusow = value; this.OnPropertyChanged(nameof(UstawieniaDlaStatusow)); } } }

        #endregion //PROP

        #region MET

        public void Dodaj(ModelSTD.MAGAZYN.ENUMS.StanKompletacjiDokumentu status, TypAkcjiSubiektGtPoStatusieMagazynowym typAkcji)
        {
            // Only the first group with this status receives the action. Both this method and
            // Nadpisz keep at most one group per status.
            var us = UstawieniaDlaStatusow.Where(x => x.StatusMagazynowy == status).FirstOrDefault();

            if (us != null)
            {
                us.Dodaj(typAkcji);
            }
            else
            {
                // When no group exists for the status yet, one is created, given its first action
                // and appended. Later calls for the same status then reuse it.
                UstawieniaAkcjiPoStatusieMagazynowym u = new UstawieniaAkcjiPoStatusieMagazynowym();
                u.StatusMagazynowy = status;
                u.Dodaj(typAkcji);
                UstawieniaDlaStatusow.Add(u);
            }
        }

        /// <summary>
        /// Scans every status group and deletes each action whose Guid equals the argument. Groups
        /// left empty stay in the list, and an unknown guid removes nothing.
        /// </summary>
        public void Usun(string guid)
        {
            for(int i = 0; i < UstawieniaDlaStatusow.Count; i++)
            {
                for(int j = 0; j < UstawieniaDlaStatusow[i].UstawieniaAkcji.Count; j++)
                {
                    if(UstawieniaDlaStatusow[i].UstawieniaAkcji[j].Guid == guid)
                    {
                        UstawieniaDlaStatusow[i].UstawieniaAkcji.RemoveAt(j);
                        // Stepping back keeps the element that shifted into index j from being
                        // skipped. For example, with matches at 2 and 3, removing 2 moves the old
                        // index 3 to 2, which is checked again.
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces whatever the status had with a single group holding ustawieniaAkcji. The
        /// caller's list object itself is stored, not a copy, so later changes to it show up here.
        /// </summary>
        public void Nadpisz(DorvaTor.ModelSTD.MAGAZYN.ENUMS.StanKompletacjiDokumentu status, List<UstawienieAkcjiPoStatusieMagazynowymBase> ustawieniaAkcji)
        {
            // ToList takes a snapshot first, because removing from UstawieniaDlaStatusow while
            // enumerating it directly would throw.
            foreach(var us in UstawieniaDlaStatusow.Where(x => x.StatusMagazynowy == status).ToList())
            {
                UstawieniaDlaStatusow.Remove(us);
            }

            // The new group is appended at the end, so the status can move to a different position
            // in the list.
            UstawieniaDlaStatusow.Add(new UstawieniaAkcjiPoStatusieMagazynowym { StatusMagazynowy = status, UstawieniaAkcji = ustawieniaAkcji });
        }

        #endregion //MET

        #region IMPNOTIFYPROPERTYCHANGED

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) { if(PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); } }

        #endregion
    }

    /// <summary>
    ///     Ustawienua akcji wydruku dokumentu
    /// </summary>
    [Serializable]
    public class UstawieniaAkcjiWydrukuDokumentuSubiektGt : UstawienieAkcjiPoStatusieMagazynowymBase, System.ComponentModel.INotifyPropertyChanged
    {
        #region PROP

        /// <summary>
        /// Besides the type, name and Guid from the base, a print action carries only this switch.
        /// </summary>
        bool drukujDokumentPrzetwarzanyWNowejInstancji;
        public bool DrukujDokumentPrzetwarzanyWNowejInstancji { get { return drukujDokumentPrzetwarzanyWNowejInstancji; } set { if (drukujDokumentPrzetwarzanyWNowejInstancji != value) { drukujDokumentPrzetwarzanyWNowejInstancji = value; this.OnPropertyChanged(nameof(DrukujDokumentPrzetwarzanyWNowejInstancji)); } } }

        #endregion //PROP

        #region IMPNOTIFYPROPERTYCHANGED

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) { if(PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); } }

        #endregion
    }

    /// <summary>
    ///     Ustawienia akcji zmiany kategorii
    /// </summary>
    [Serializable]
    public class UstawieniaAkcjiZmianyKategoriiSubiektGt : UstawienieAkcjiPoStatusieMagazynowymBase, System.ComponentModel.INotifyPropertyChanged
    {
        #region PROP

        /// <summary>
        /// Change detection uses object.Equals, so it follows whatever equality KategoriaSubiektGt
        /// defines, or reference identity if it defines none.
        /// </summary>
        KategoriaSubiektGt kategoriaDocelowa;
        public KategoriaSubiektGt KategoriaDocelowa { get { return kategoriaDocelowa; } set { if (!object.Equals(kategoriaDocelowa, value)) { kategoriaDocelowa = value; this.OnPropertyChanged(nameof(KategoriaDocelowa)); } } }

        #endregion //PROP

        #region IMPNOTIFYPROPERTYCHANGED

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) { if(PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); } }

        #endregion
    }

    /// <summary>
    ///     Ustawienia akacji podstawowe
    /// </summary>
    [Serializable]
    public abstract class UstawienieAkcjiPoStatusieMagazynowymBase
    {
        #region PROP

        /// <summary>
        /// These are plain auto-properties, so changing the type, name or Guid raises no
        /// PropertyChanged. The derived classes notify only for their own fields.
        /// </summary>
        public TypAkcjiSubiektGtPoStatusieMagazynowym Typ { get; set; }
        public string NazwaWlasna { get; set; }
        public string Guid { get; set; }

        #endregion //PROP
    }

    /// <summary>
    ///     Ustawienia pobierania produktów z magazynu SubiektGT
    /// </summary>
    [Serializable]
    public class UstawieniaPobieraniaProduktowDoMagazynuSubiektGt : ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        public UstawieniaPobieraniaProduktowDoMagazynuSubiektGt()
        {
            // Starts with an empty list of product kinds to fetch.
            PobieraneRodzajeTowaru = new List<RodzajTowaruSubiektGt>();
        }

        /// <summary>
        /// Returns the shared static name, which is the same for every instance.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #region PROP

        /// <summary>
        /// Because this field is static, XmlSerializer leaves it out of the saved file.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_ustawienia_pobierania_prod_do_kompletacji_z_magazynu.xml";

        List<RodzajTowaruSubiektGt> pobieraneRodzajeTowaru;
        public List<RodzajTowaruSubiektGt> PobieraneRodzajeTowaru { get { return pobieraneRodzajeTowaru; } set { if (!object.Equals(pobieraneRodzajeTowaru, value)) { pobieraneRodzajeTowaru = value; this.OnPropertyChanged(nameof(PobieraneRodzajeTowaru)); } } }

        #endregion //PROP

        #region IMPNOTIFYPROPERTYCHANGED

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) { if(PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); } }

        #endregion
    }
}
