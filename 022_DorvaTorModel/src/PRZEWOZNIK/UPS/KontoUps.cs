/*
 * Describes one UPS account: an authorization kind, login, password and API key values, a stored
 * token, sender data, per-country service mappings for courier and Access Point shipments, and two
 * price-fetch flags. Each property setter skips unchanged values and otherwise raises
 * PropertyChanged, so bound views refresh only on real changes. The two UslugaNaKraj lists have
 * the shape that KodUslugiUps uses for its country-then-fallback checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [Serializable]
    public class KontoUps : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with empty sender data and empty service lists so a new account needs no null
        /// checks; an empty list means no service restriction in KodUslugiUps.
        /// </summary>
        public KontoUps()
        {
            DaneNadawcy = new NadawcaUps();
            DostepneUslugi = new List<UslugaNaKraj>();
            DostepneUslugiAccessPoint = new List<UslugaNaKraj>();
        }

        public RodzajAutoryzacjiUps Autoryzacja
        {
            get { return autoryzacja; }
            set
            {
                // Enum values compare by value, so assigning the current kind again raises
                // nothing.
                if (autoryzacja == value)
                {
                    return;
                }
                autoryzacja = value;
                OnPropertyChanged(jq.Autoryzacja);
            }
        }
        public string Login
        {
            get { return login; }
            set
            {
                if (string.Equals(login, value, StringComparison.Ordinal))
                {
                    return;
                }
                login = value;
                OnPropertyChanged(jq.Login);
            }
        }
        public string Haslo
        {
            get { return haslo; }
            set
            {
                if (string.Equals(haslo, value, StringComparison.Ordinal))
                {
                    return;
                }
                haslo = value;
                OnPropertyChanged(jq.Haslo);
            }
        }

        public string KluczApi
        {
            get { return kluczApi; }
            set
            {
                if (string.Equals(kluczApi, value, StringComparison.Ordinal))
                {
                    return;
                }
                kluczApi = value;
                OnPropertyChanged(jq.KluczApi);
            }
        }

        public TokenUps Token
        {
            get { return token; }
            set
            {
                // Equals uses the equality that TokenUps defines, or reference equality if it
                // overrides none.
                if (Equals(token, value))
                {
                    return;
                }
                token = value;
                OnPropertyChanged(jq.Token);
            }
        }
        public NadawcaUps DaneNadawcy
        {
            get
            {
                return daneNadawcy;
            }
            set
            {
                if (object.Equals(daneNadawcy, value))
                {
                    return;
                }
                daneNadawcy = value;
                OnPropertyChanged(jq.DaneNadawcy);
            }
        }

        public List<UslugaNaKraj> DostepneUslugi
        {
            get
            {
                return this.dostepneuslugi;
            }
            set
            {
                // Compared by reference: edits to the current list raise nothing, and only
                // assigning a different list notifies.
                if (object.Equals(this.dostepneuslugi, value))
                {
                    return;
                }
                this.dostepneuslugi = value;
                OnPropertyChanged(jq.DostepneUslugi);
            }
        }

        public List<UslugaNaKraj> DostepneUslugiAccessPoint
        {
            get
            {
                return this.dostepneuslugiAccessPoint;
            }
            set
            {
                if (object.Equals(this.dostepneuslugiAccessPoint, value))
                {
                    return;
                }
                this.dostepneuslugiAccessPoint = value;
                OnPropertyChanged(jq.DostepneUslugiAccessPoint);
            }
        }

        /// <summary>
        /// Independent of PobierajCenęBrutto; nothing here stops both flags being true or both
        /// being false.
        /// </summary>
        public bool PobierajCeneNetto
        {
            get { return this.pobierajCeneNetto; }
            set
            {
                if (this.pobierajCeneNetto == value)
                {
                    return;
                }
                this.pobierajCeneNetto = value;
                OnPropertyChanged(jq.PobierajCeneNetto);
            }
        }

        public bool PobierajCenęBrutto
        {
            get { return this.pobierajCenęBrutto; }
            set
            {
                if (this.pobierajCenęBrutto == value)
                {
                    return;
                }
                this.pobierajCenęBrutto = value;
                OnPropertyChanged(jq.PobierajCenęBrutto);
            }
        }


        /// <summary>
        /// True only when a token object exists and its Token text holds a non-whitespace
        /// character; a null Token gives false instead of throwing.
        /// </summary>
        public bool CzyJestTokenRest()
        {
            return !string.IsNullOrWhiteSpace(Token?.Token);
        }

        /// <summary>
        /// Reads Token.Token directly, so Token must be set; CzyJestTokenRest is the check that
        /// tolerates a missing token.
        /// </summary>
        public string GetToken()
        {
            return Token.Token;
        }

        /// <summary>
        /// Kept out of serialization, like the other classes here, so subscribers are never written
        /// out with the account.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        private RodzajAutoryzacjiUps autoryzacja;
        private string login;
        private string haslo;
        private string kluczApi;
        private TokenUps token;
        private NadawcaUps daneNadawcy;
        private List<UslugaNaKraj> dostepneuslugi;
        private List<UslugaNaKraj> dostepneuslugiAccessPoint;
        private bool pobierajCeneNetto;
        private bool pobierajCenęBrutto;
    }
}
