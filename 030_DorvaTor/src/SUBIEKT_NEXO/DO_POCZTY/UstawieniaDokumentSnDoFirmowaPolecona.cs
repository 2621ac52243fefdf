/*
 * Stores a set of flags, a default weight and a fixed description for one document-conversion
 * option. Static Odczytaj loads the object from the file NAZWA_PLIKU in the settings location, and
 * Zapisz writes it back. Each property setter ignores unchanged values; otherwise it stores the
 * new value and raises PropertyChanged with a ready-made argument object from ArgumentyZmian.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;

using DorvaTor.Model;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    [Serializable]
    public class UstawieniaDokumentSnDoFirmowaPolecona
        : INotifyPropertyChanged
    {
        /// <summary>
        /// Changing this name makes Odczytaj stop finding previously saved settings, so it falls
        /// back to defaults.
        /// </summary>
        private static string NAZWA_PLIKU = "subiekt_nexo_poczta_firmowa_polecona_ustawienia.xml";

        /// <summary>
        /// Nothing in this class keeps the three mass flags exclusive; any combination is stored
        /// and saved exactly as set.
        /// </summary>
        private bool wstawiajMaseZDokumentu;
        private bool wstawiajMaseDomyslna;
        /// <summary>
        /// No range check is applied, so any int is accepted; a new instance holds 0.
        /// </summary>
        private int domyslnaWaga;
        private bool nieWstawiajMasy;

        private bool zaznaczajMiejscowa;
        private bool zaznaczajPosteRestante;
        private string stalyOpisZawartosci;
        private bool wstawiajNumerDokumentuDoOpisu;
        private bool dodajNumerOryginaluDoZawartosci;

        public UstawieniaDokumentSnDoFirmowaPolecona()
        {

        }

        public bool WstawiajMaseZDokumentu
        {
            get => wstawiajMaseZDokumentu; set
            {
                // The equality guard stops redundant notifications: setting true over an existing
                // true raises no event.
                if (wstawiajMaseZDokumentu == value) return;

                wstawiajMaseZDokumentu = value; OnPropertyChanged(ArgumentyZmian.WstawiajMaseZDokumentu);
            }
        }

        public bool WstawiajMaseDomyslna
        {
            get => wstawiajMaseDomyslna; set
            {
                if (wstawiajMaseDomyslna == value) return;

                wstawiajMaseDomyslna = value; OnPropertyChanged(ArgumentyZmian.WstawiajMaseDomyslna);
            }
        }

        public int DomyslnaWaga { get => domyslnaWaga; set {
                if (domyslnaWaga == value) return;

                domyslnaWaga = value; OnPropertyChanged(ArgumentyZmian.DomyslnaWaga);
            } }
        public bool NieWstawiajMasy { get => nieWstawiajMasy; set {
                if (nieWstawiajMasy == value) return;

                nieWstawiajMasy = value; OnPropertyChanged(ArgumentyZmian.NieWstawiajMasy);
            } }

        public bool ZaznaczajMiejscowa { get => zaznaczajMiejscowa; set {
                if (zaznaczajMiejscowa == value) return;

                zaznaczajMiejscowa = value; OnPropertyChanged(ArgumentyZmian.ZaznaczajMiejscowa);
            } }
        public bool ZaznaczajPosteRestante { get => zaznaczajPosteRestante; set {
                if (zaznaczajPosteRestante == value) return;

                zaznaczajPosteRestante = value; OnPropertyChanged(ArgumentyZmian.ZaznaczajPosteRestante);
            } }
        public string StalyOpisZawartosci { get => stalyOpisZawartosci; set {
                // String equality compares content, but null and an empty string differ, so
                // changing null to "" still raises the event.
                if (stalyOpisZawartosci == value) return;

                stalyOpisZawartosci = value; OnPropertyChanged(ArgumentyZmian.StalyOpisZawartosci);
            } }
        public bool WstawiajNumerDokumentuDoOpisu { get => wstawiajNumerDokumentuDoOpisu; set 
            {
                if (wstawiajNumerDokumentuDoOpisu == value) return;

                wstawiajNumerDokumentuDoOpisu = value; OnPropertyChanged(ArgumentyZmian.WstawiajNumerDokumentuDoOpisu);
            }
        }

        public bool DodajNumerOryginaluDoZawartosci { get => dodajNumerOryginaluDoZawartosci; set {
                if (dodajNumerOryginaluDoZawartosci == value) return;

                dodajNumerOryginaluDoZawartosci = value; OnPropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoZawartosci);
            } }

        public static UstawieniaDokumentSnDoFirmowaPolecona Odczytaj()
        {
            // If deserialization yields null, the caller gets a fresh instance with every flag
            // false, weight 0 and description null.
            return Serializacja.DeSerializeObject<UstawieniaDokumentSnDoFirmowaPolecona>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaDokumentSnDoFirmowaPolecona();
        }



        public void Zapisz()
        {
            // Writes the whole current state, replacing whatever settings were saved before.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The attribute targets the event's backing field, so handlers are never saved and a
        /// loaded instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }

       
    }


}
