/*
 * Keeps a list of KontoSuus accounts and answers IKontoDostepowe lookups on it: all accounts, the
 * accounts whose Id is in a given set, the default account, or one account by Id. The default is
 * chosen from the CzyDomyslne flag, which SetDomyslne rewrites across the whole list. When the
 * list holds exactly one account, that account is returned as the default whatever its flag.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [System.Serializable]
    public class UstawieniaSuus : INotifyPropertyChanged, IKontaDostepowe
    {
        #region CONST


        public const string NAZWA_PLIKU = "suus_ustawienia.xml";

        #endregion
        #region CZLONKOWIE

        List<KontoSuus> _Konta;

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region KONSTRUKTORY

        public UstawieniaSuus()
        {
            // Starts with an empty list rather than null. This assignment goes through the setter,
            // but no handler can be subscribed yet.
            Konta = new List<KontoSuus>();

        }

        #endregion
        #region WLASCIWOSCI

        public List<KontoSuus> Konta
        {
            get { return _Konta; }
            set
            {
                // The list is compared by reference, so adding or removing items raises no event;
                // only assigning another list does.
                if (object.Equals(_Konta, value))
                    return;
                _Konta = value;


                this.NotifyPropertyChanged(jq.Konta);
            }
        }

        #endregion
        #region METODY

        public List<IKontoDostepowe> GetDaneKonta()
        {
            // Returns a new list holding the same account objects. Adding or removing items in the
            // result leaves Konta unchanged, while edits to an account are shared.
            return new List<IKontoDostepowe>(Konta);
        }


        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // Null or empty input yields an empty list, not all accounts. Matches keep the order
            // they have in Konta.
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
            {
                List<KontoSuus> konta = Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList();
                return konta.ToList<IKontoDostepowe>();
            }
            else
            {
                return new List<IKontoDostepowe>();
            }

        }

        public IKontoDostepowe GetDomyslneKonto()
        {



            // Example: with three accounts and none flagged the result is null. With two flagged,
            // the earlier one in Konta is returned. With a single account, it is returned even if
            // unflagged.
            if (Count() > 1)
            {
                return Konta.Where(k => k.CzyDomyslne).FirstOrDefault();

            }
            else if (Count() == 1)
            {
                return Konta[0];
            }

            return null;

        }


        public int Count()
        {
            if (Konta != null)
                return Konta.Count;

            return 0;
        }


        public void SetDomyslne(string guid)
        {
            // Flags every account whose Id equals guid and clears the rest, so an unknown guid
            // leaves no default. Unlike Count, this assumes Konta is not null.
            for (int i = 0; i < Konta.Count; i++)
                Konta[i].CzyDomyslne = (Konta[i].Id == guid);

        }

        public KontoSuus GetKonto(string id)
        {
            // Returns the first account with an equal Id, or null when none matches.
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }


        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }


        #endregion
    }

}
