/*
 * Describes a custom notification field with optional conditions that decide whether it applies to
 * a given source object: allowed export methods, cash-on-delivery only, and pickup-point address
 * only. The property setters raise a change notification only when the value actually changes.
 * CzyPoleDoZastosowania reads the source data for an action from the notification context and
 * checks the conditions in turn; the first one that fails returns false.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.POWIADOMIENIA
{
    [Serializable]
    public class PoleWlasnePowiadomieniaDoListu : PoleWlasnePowiadomienia,ICloneable
    {
        /// <summary>
        /// Allowed export methods; the constructor starts it as an empty list, and an empty list
        /// means no restriction.
        /// </summary>
        private List<MetodaEksportuEnum> tylkoDlaMetod;
        /// <summary>
        /// When true, the field applies only to sources with a nonzero cash-on-delivery amount.
        /// </summary>
        private bool czyTylkoDlaPobraniowych;
        /// <summary>
        /// When true, the field applies only to sources that have a non-blank pickup-point address.
        /// </summary>
        private bool czyTylkoZAdresemPunktuOdbioru;

        public PoleWlasnePowiadomieniaDoListu()
        {
            this.TylkoDlaMetod = new List<MetodaEksportuEnum>();
        }

       
        /// <summary>
        /// Gets or sets the value of 'TylkoDlaMetod'.
        /// Jeżeli pole ma wartosc null lub Empty to zawsze się wyświetla
        /// </summary>
        public List<MetodaEksportuEnum> TylkoDlaMetod
        {
            get
            {
                return tylkoDlaMetod;
            }
            set
            {
                // object.Equals on lists compares references, so assigning a different list with
                // the same items still raises the notification, while adding to the current list
                // raises none.
                if (object.Equals(tylkoDlaMetod, value))
                {
                    return;
                }

                tylkoDlaMetod = value;
                OnPropertyChanged(CechyPowiadomieniaProperties.TylkoDlaMetod);
            }
        }

        /// <summary>
        /// Gets or sets the value of 'CzyTylkoDlaPobraniowych'.
        /// </summary>
        public bool CzyTylkoDlaPobraniowych
        {
            get
            {
                return czyTylkoDlaPobraniowych;
            }
            set
            {
                if (czyTylkoDlaPobraniowych == value)
                {
                    return;
                }

                czyTylkoDlaPobraniowych = value;
                OnPropertyChanged(CechyPowiadomieniaProperties.CzyTylkoDlaPobraniowych);
            }
        }

        /// <summary>
        /// Gets or sets the value of 'CzyTylkoZAdresemPunktuOdbioru'.
        /// </summary>
        public bool CzyTylkoZAdresemPunktuOdbioru
        {
            get
            {
                return czyTylkoZAdresemPunktuOdbioru;
            }
            set
            {
                if (czyTylkoZAdresemPunktuOdbioru == value)
                {
                    return;
                }

                czyTylkoZAdresemPunktuOdbioru = value;
                OnPropertyChanged(CechyPowiadomieniaProperties.CzyTylkoZAdresemPunktuOdbioru);
            }
        }
        /// <summary>
        /// Returns true only if every enabled condition passes; with no methods listed and both
        /// flags false, every source qualifies.
        /// </summary>
        public override bool CzyPoleDoZastosowania(DorvaTor.ModelSTD.INTERFEJSY.IDaneDoPowiadomien kontekst, AkcjaWywolaniaPowiadomienia akcja)
        {
            // All three checks below read from this one source-data object for the given action.
            ModelSTD.COMON.DaneObiektuZrodlowego danezrodla = kontekst.GetDaneZrodla(akcja);
            if(this.TylkoDlaMetod != null && this.TylkoDlaMetod.Any())
            {
                // Example: with the list holding one method and the source using another, the
                // field is rejected here.
                if (this.TylkoDlaMetod.Contains(danezrodla.MetodaEksportu) ==false)
                {
                    return false;
                }
            }
            if(this.CzyTylkoDlaPobraniowych==true)
            {
                // Only an amount of exactly zero fails; any other value, including a negative one,
                // passes.
                if(danezrodla.KwotaPobrania==0)
                {
                    return false;
                }
            }
            if (this.CzyTylkoZAdresemPunktuOdbioru == true)
            {
                // A null, empty or whitespace-only address counts as missing.
                if (string.IsNullOrWhiteSpace(danezrodla.AdresPunktuOdbioru))
                {
                    return false;
                }
            }

            return true;
        }

        public override string ToString()
        {
            // Returns the same fixed text for every instance, whatever its settings.
            return "Pole";
        }

        object ICloneable.Clone()
        {
            // The explicit interface member forwards to the public Clone so both routes give the
            // same copy.
            return this.Clone();
        }
    }

}
