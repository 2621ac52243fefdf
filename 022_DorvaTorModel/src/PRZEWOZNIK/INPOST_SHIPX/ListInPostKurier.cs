/*
 * A shipment record that adds a set of extra services, created with the record and reported
 * through PropertyChanged when replaced. SetPaczki hands a package list to the inherited
 * Podpaczki.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class ListInPostKurier : ListInPostShipX
    {
        private UslugiDodatkoweShipX _uslugiDodatkowe;

        public ListInPostKurier()
        {
            UslugiDodatkowe = new UslugiDodatkoweShipX();
        }

        public UslugiDodatkoweShipX UslugiDodatkowe
        {
            get => _uslugiDodatkowe;
            set
            {
                if (object.Equals(_uslugiDodatkowe, value))
                {
                    return;
                }
                _uslugiDodatkowe = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(UslugiDodatkowe)));
            }
        }

        /// <summary>
        /// Passes the given list to the inherited Podpaczki with no checks of its own.
        /// </summary>
        public void SetPaczki(List<PodpaczkaInPostShipX> podpaczki)
        {
            Podpaczki = podpaczki;
        }
    }
}
