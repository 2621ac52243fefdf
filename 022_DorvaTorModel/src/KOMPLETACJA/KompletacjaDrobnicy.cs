/*
 * Decides whether a scanned code is the configured bulk-item code for one document. When the
 * settings require it, the code must start with the document number and then the original number;
 * those are stripped and the remainder must equal Maska exactly. Null settings are replaced by a
 * default instance.
 */
using System;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class KompletacjaDrobnicy : IDrobnica
    {
        private UstawieniaSkanowaniaDrobnicy _ustawienia;
        private string _numerDokumentu;
        private string _numerOryginalu;

        public KompletacjaDrobnicy(UstawieniaSkanowaniaDrobnicy setKompletacjaUstawieniaDrobnicy, string numerDokumentu)
        {
            this._ustawienia = setKompletacjaUstawieniaDrobnicy ?? new UstawieniaSkanowaniaDrobnicy();
            this._numerDokumentu = numerDokumentu;
        }

        public KompletacjaDrobnicy(UstawieniaSkanowaniaDrobnicy setKompletacjaUstawieniaDrobnicy, string numerDokumentu, string numerOryginalu)
        {
            this._ustawienia = setKompletacjaUstawieniaDrobnicy ?? new UstawieniaSkanowaniaDrobnicy();
            this._numerDokumentu = numerDokumentu;
            this._numerOryginalu = numerOryginalu;
        }

        /// <summary>
        /// Returns false when the feature is off, the mask is blank, a required prefix is missing,
        /// or the remainder differs from Maska. The comparison is exact string equality, not a
        /// pattern. Example: document "ZK/1" with mask "X" turns scan "ZK/1X" into "X" and returns
        /// true.
        /// </summary>
        public bool SprawdzCzyKodDrobnicowy(string wprowadzonyKod)
        {
            if (this._ustawienia.Wlacz == true)
            {
                if (String.IsNullOrWhiteSpace(this._ustawienia.Maska) == true)
                {
                    return false;
                }
                else
                {
                    if(this._ustawienia.PrefiksKoduZNumeruDokumentu == true)
                    {
                        if(wprowadzonyKod.Length >= this._numerDokumentu.Length && this._numerDokumentu == wprowadzonyKod.Substring(0, this._numerDokumentu.Length))
                        {
                            // Replace removes every occurrence of the number, not only the prefix,
                            // so "ZK/1XZK/1" also reduces to "X".
                            wprowadzonyKod = wprowadzonyKod.Replace(this._numerDokumentu, "");
                        }
                        else
                        {
                            return false;
                        }
                      
                    }

                    // The document-number check runs first, so with both flags set the code must
                    // begin with the document number followed directly by the original number.
                    if (this._ustawienia.PrefiksKoduZNumeruOryginalu == true)
                    {
                        if (wprowadzonyKod.Length >= this._numerOryginalu.Length && this._numerOryginalu == wprowadzonyKod.Substring(0, this._numerOryginalu.Length))
                        {
                            wprowadzonyKod = wprowadzonyKod.Replace(this._numerOryginalu, "");
                        }
                        else
                        {
                            return false;
                        }
                    }

                    if (wprowadzonyKod == this._ustawienia.Maska)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
    }
}
