/*
 * Extends an exclusion value with what a list view needs: the stored id, the country's name and
 * code, and whether the entry is active. GetKomunikat formats the entry as text for block and
 * warning messages. JakoWartoscDoEdycji copies the editable fields back into a plain base-class
 * value.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Text;

namespace DorvaTor.Model.SLOWNIKI
{
    [Serializable]
    public class WyswietlanaWartoscSlownikaWykluczenKodowPocztowych : WartoscSlownikaWykluczenKodowPocztowych
    {
        private int id;
        private string nazwaKraju;
        private string kodKraju;
        private bool czyAktywna;
        private List<MetodaEksportuEnum> dopuszczalneMetody;

        public WyswietlanaWartoscSlownikaWykluczenKodowPocztowych()
        {
            DopuszczalneMetody = new List<MetodaEksportuEnum>();
        }

        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                NotifyPropertyChanged();
            }
        }

        public string NazwaKraju
        {
            get => nazwaKraju;
            set
            {
                if (string.Equals(nazwaKraju, value, StringComparison.Ordinal)) return;
                nazwaKraju = value;
                NotifyPropertyChanged();
            }
        }

        public string KodKraju
        {
            get => kodKraju;
            set
            {
                if (string.Equals(kodKraju, value, StringComparison.Ordinal)) return;
                kodKraju = value;
                NotifyPropertyChanged();
            }
        }

        public bool CzyAktywna
        {
            get => czyAktywna;
            set
            {
                if (czyAktywna == value) return;
                czyAktywna = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The new modifier hides the base property behind a separate field. Code holding this
        /// object through a WartoscSlownikaWykluczenKodowPocztowych reference therefore reads the
        /// base list, which the base constructor left empty, and not this one.
        /// </summary>
        public new List<MetodaEksportuEnum> DopuszczalneMetody
        {
            get => dopuszczalneMetody;
            set
            {
                if (Equals(dopuszczalneMetody, value)) return;
                dopuszczalneMetody = value;
                NotifyPropertyChanged();
            }
        }


        /// <summary>
        /// Builds three lines: the name, then the country code with the range, then the user text,
        /// or an empty line when that text is null. For example, the range line reads "PL
        /// 00-100-00-199".
        /// </summary>
        public string GetKomunikat()
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine($"Wartość słownika: {Nazwa}");
            b.AppendLine($"{KodKraju} {KodOd}-{KodDo}");
            b.AppendLine(TrescDlaUzytkownika ?? "");
            return b.ToString();
        }

        /// <summary>
        /// The methods list goes through SerializacjaXml.KlonujSerializujac instead of direct
        /// assignment. Id, NazwaKraju, KodKraju and CzyAktywna have no counterpart in the result.
        /// </summary>
        public WartoscSlownikaWykluczenKodowPocztowych JakoWartoscDoEdycji()
        {
            return new WartoscSlownikaWykluczenKodowPocztowych()
            {
                Nazwa = Nazwa,
                IdKraju = IdKraju,
                Operacja = Operacja,
                TrescDlaUzytkownika = TrescDlaUzytkownika,
                KodOd = KodOd,
                KodDo = KodDo,
                DopuszczalneMetody = SerializacjaXml.KlonujSerializujac(DopuszczalneMetody)
            };
        }


    }
}
