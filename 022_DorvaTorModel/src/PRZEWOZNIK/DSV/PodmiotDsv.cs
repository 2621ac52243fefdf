/*
 * Stores one party of a DSV account (Nazwa, Alias, Adres1–3, KodPocztowy, Miasto, KodKraju, Stan,
 * Instrukcje, OsobaKontaktowa, Email, Telefon and Typ) and formats it as text. Each setter raises
 * PropertyChanged only when the value changes, so bindings see one event per real edit.
 * GetAdresNaZestawienie produces a three-line block. GetAdres produces a single comma-separated
 * line that also carries Email and Telefon. A new instance starts with Typ set to
 * TypPodmiotuDsvEnum.SENDER.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    using MODEL = DorvaTor.ModelSTD.COMMON;
    using EXTMODEL = DorvaTor.ModelSTD.INTERFEJSY;

    [Serializable]
    public class PodmiotDsv : INotifyPropertyChanged
    {
        /// <summary>
        /// The explicit base() call only reaches object's constructor; Typ is then set so every new
        /// party starts as SENDER unless changed.
        /// </summary>
        public PodmiotDsv():base()
        {
            this.Typ = TypPodmiotuDsvEnum.SENDER;
        }

        private string _nazwa;
        public string Nazwa
        {
            get => this._nazwa;
            set
            {
                // string.Equals is ordinal and accepts nulls, so setting null twice or the same
                // text twice raises nothing; every string property below follows the same pattern.
                if (string.Equals(this._nazwa, value))
                    return;

                this._nazwa = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        private string _alias;
        public string Alias
        {
            get => this._alias;
            set
            {
                if (string.Equals(this._alias, value))
                    return;

                this._alias = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Alias)));
            }
        }

        private string _adres1;
        public string Adres1
        {
            get => this._adres1;
            set
            {
                if (string.Equals(this._adres1, value))
                    return;

                this._adres1 = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Adres1)));
            }
        }

        private string _adres2;
        public string Adres2
        {
            get => this._adres2;
            set
            {
                if (string.Equals(this._adres2, value))
                    return;

                this._adres2 = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Adres2)));
            }
        }

        private string _adres3;
        public string Adres3
        {
            get => this._adres3;
            set
            {
                if (string.Equals(this._adres3, value))
                    return;

                this._adres3 = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Adres3)));
            }
        }

        private string _kodPocztowy;
        public string KodPocztowy
        {
            get => this._kodPocztowy;
            set
            {
                if (string.Equals(this._kodPocztowy, value))
                    return;

                this._kodPocztowy = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        private string _miasto;
        public string Miasto
        {
            get => this._miasto;
            set
            {
                if (string.Equals(this._miasto, value))
                    return;

                this._miasto = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        private string _kodKraju;
        public string KodKraju
        {
            get => this._kodKraju;
            set
            {
                if (string.Equals(this._kodKraju, value))
                    return;

                this._kodKraju = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        private string _instrukcje;
        public string Instrukcje
        {
            get => this._instrukcje;
            set
            {
                if (string.Equals(this._instrukcje, value))
                    return;

                this._instrukcje = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Instrukcje)));
            }
        }

        private string _stan;
        public string Stan
        {
            get => this._stan;
            set
            {
                if (string.Equals(this._stan, value))
                    return;

                this._stan = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Stan)));
            }
        }

        private string _osobaKontaktowa;
        public string OsobaKontaktowa
        {
            get => this._osobaKontaktowa;
            set
            {
                if (string.Equals(this._osobaKontaktowa, value))
                    return;

                this._osobaKontaktowa = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(OsobaKontaktowa)));
            }
        }

        private string _email;
        public string Email
        {
            get => this._email;
            set
            {
                if (string.Equals(this._email, value))
                    return;

                this._email = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        private string _telefon;
        public string Telefon
        {
            get => this._telefon;
            set
            {
                if (string.Equals(this._telefon, value))
                    return;

                this._telefon = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }

        private TypPodmiotuDsvEnum _typ;
        public TypPodmiotuDsvEnum Typ
        {
            get => this._typ;
            set
            {
                // The constructor assignment goes through this setter, but no handler can be
                // attached yet, so it raises no visible event.
                if (this._typ == value)
                    return;

                this._typ = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        /// <summary>
        /// Builds three lines with AppendLine, so the result ends with a newline. The lines are
        /// Nazwa, then Adres1–3 joined by single spaces, then KodKraju, KodPocztowy and Miasto.
        /// Example: KodKraju "PL", KodPocztowy "12-345" and Miasto "X" give the third line "PL
        /// 12-345 X".
        /// </summary>
        public string GetAdresNaZestawienie()
        {
            var sbAdres = new StringBuilder();
            sbAdres.AppendLine(this.Nazwa);
            // Only this line goes through the helper while the others use fixed formatting, so
            // only this line depends on how Laczenie.ZlaczStringi treats empty parts.
            string adres = Laczenie.ZlaczStringi(new List<string> { this.Adres1, this.Adres2, this.Adres3 }, " ");
            sbAdres.AppendLine(adres);
            // Interpolation turns a null into an empty string and keeps the spaces, so a missing
            // KodKraju leaves a leading space, e.g. " 12-345 X".
            sbAdres.AppendLine($"{this.KodKraju} {this.KodPocztowy} {this.Miasto}");
            return sbAdres.ToString();
        }
        /// <summary>
        /// Joins nine fields in this fixed order with ", " through Laczenie.ZlaczStringi. Unlike
        /// GetAdresNaZestawienie, it includes Email and Telefon but leaves out Alias, Stan,
        /// Instrukcje and OsobaKontaktowa.
        /// </summary>
        public string GetAdres()
        {
            return Laczenie.ZlaczStringi(new List<string> { this.Nazwa, this.Adres1, this.Adres2, this.Adres3,
                                                            this.KodKraju, this.KodPocztowy, this.Miasto,
                                                            this.Email, this.Telefon }, ", ");
        }

        /// <summary>
        /// The event is kept out of binary serialization, so after deserialization it has no
        /// subscribers until they are attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter raises its event through this method, and the null-conditional call does
        /// nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
