using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using DorvaTor.Model.SubiektNexo.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// The actions run in Subiekt nexo when a document reaches a warehouse (picking) state, one
    /// group of actions per state.
    /// </summary>
    [Serializable]
    public class UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowych : INotifyPropertyChanged
    {
        public UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowych()
        {
            UstawieniaDlaStatusow = new List<UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym>();
        }

        public List<UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym> UstawieniaDlaStatusow { get; set; }

        /// <summary>
        /// Adds the action to the first group of this state; a group is created only when the state
        /// has none.
        /// </summary>
        public void Dodaj(StanKompletacjiDokumentu status, TypAkcjiSubiektNexoPoStatusieMagazynowym typAkcji)
        {
            var us = UstawieniaDlaStatusow.FirstOrDefault(x => x.StatusMagazynowy == status);
            if (us != null)
            {
                us.Dodaj(typAkcji);
            }
            else
            {
                var u = new UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym();
                u.StatusMagazynowy = status;
                u.Dodaj(typAkcji);
                UstawieniaDlaStatusow.Add(u);
            }
        }

        /// <summary>
        /// Removes every action with this Guid from all states.
        /// </summary>
        public void Usun(string guid)
        {
            foreach (var u in UstawieniaDlaStatusow)
            {
                u.UstawieniaAkcji.RemoveAll(x => x.Guid == guid);
            }
        }

        /// <summary>
        /// Replaces the state's groups with one group holding the given actions, in their order.
        /// </summary>
        public void Nadpisz(StanKompletacjiDokumentu status, List<UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase> ustawieniaAkcji)
        {
            UstawieniaDlaStatusow.RemoveAll(x => x.StatusMagazynowy == status);
            UstawieniaDlaStatusow.Add(new UstawieniaAkcjiSubiektNexoPoStatusieMagazynowym { StatusMagazynowy = status, UstawieniaAkcji = ustawieniaAkcji });
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
